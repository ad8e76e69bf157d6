/*
 * Shows the files in ../YX_UpFile/Images as a paged thumbnail grid with delete links and
 * checkboxes, and removes files named in the query string. On each request Page_Load checks the
 * admin login and runs any batch (delname) or single (id) delete. Only then does it read the
 * folder, so the count excludes just-deleted files. The requested ano/bno range is clamped to
 * valid indices and handed to showpic, which renders the grid, the client selection script and the
 * paging links. GetUploadFilePath guards every delete by rejecting paths that resolve outside the
 * folder.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
public partial class Admin_ManageImage4 : System.Web.UI.Page
{
    /// <summary>
    /// Inclusive last index of the visible range. It is rewritten on every load from bno, or set to
    /// 17 when bno is missing.
    /// </summary>
    int bno1 = 17;
    protected void Page_Load(object sender, EventArgs e)
    {

        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../admin/index.aspx';</script>");
            Response.End();
        }

        if (Request.Params["delname"] != null)
        {
            // getva sends the selection as ",a,b". Removing the first character before
            // DeleteFileIds splits on commas avoids an empty leading path.
            string txtstr = Request.Params["delname"].ToString();
            int ll = txtstr.Length;
            txtstr = txtstr.Substring(1, ll - 1);
            DeleteFileIds(txtstr);

        }

        if (Request.QueryString["id"] != null)
        {
            DeleteFileId(Request.QueryString["id"].ToString());
        }


        // Reading the folder after the deletes keeps the grid and the count in step with what
        // remains on disk.
        DirectoryInfo info = new DirectoryInfo(Server.MapPath(dirpath));
        FileInfo[] fi = info.GetFiles();
        int y = info.GetFiles().Length;

        if (Request.QueryString["ano"] != null)
        {
            ano1 = System.Convert.ToInt32(Request.QueryString["ano"].ToString());
        }
        else
        {
            ano1 = 0;

        }

        if (Request.QueryString["bno"] != null)
        {
            bno1 = System.Convert.ToInt32(Request.QueryString["bno"].ToString());
        }
        else
        {
            bno1 = 17;
        }
        // An out-of-range ano becomes 0 and an out-of-range bno becomes y - 1. For an empty folder
        // bno ends at -1, so no cells are drawn.
        if (ano1 < 0 || ano1 > y - 1)
        {
            ano1 = 0;
        }
        if (bno1 > y - 1 || bno1 < 0)
        {
            bno1 = y - 1;
        }

        int kk;
        int bs;
        // kk becomes the first-page end index: the last index when fewer than 17 files exist,
        // otherwise 17.
        if (y < perpagenum)
        {
            kk = y - 1;
        }
        else
        {
            kk = perpagenum;
        }
        // The last index, passed on for the next and last page links.
        bs = y - 1;
        showpic(ano1, bno1, fi, kk, bs);
        // With 25 files this prints 18 per page and 25 / 17 + 1 = 2 pages, using integer division.
        Response.Write("一共有:" + y + "张图片信息,每页显示" + (perpagenum + 1) + "张,一共" + (y / perpagenum + 1) + "页，当前是第" + (ano1 + 1) + "张至第" + (bno1 + 1) + "张");
        Response.Write("<br><font color=red><b>请不要随意的删除这些图片！否则，造成前台页面的调用图片无法正常显示！</b></font>");

    }


    /// <summary> 
    /// 删除文件 
    /// </summary> 
    /// <param name="path">文件路径</param> 
    private void DeleteFileId(string path)
    {
        try
        {

            // A path outside the folder throws ArgumentException, which is caught and reported the
            // same way as a failed File.Delete.
            File.Delete(GetUploadFilePath(path));
        }
        catch (Exception vg)
        {

            Response.Write("<font color=red><b>删除文件失败！</b>删除" + HttpUtility.HtmlEncode(path) + "文件时出错!</font>" + HttpUtility.HtmlEncode(vg.Message) + "<br>解决方法：请你检查文件名的书写是否合法！　");
        }

    }
    private void DeleteFileIds(string path)
    {
        String strrecord = path;
        String[] strArray;

        // Each entry gets its own try block, so a bad path does not prevent deleting the others.
        strArray = strrecord.Split(',');
        for (int i = 0; i < strArray.Length; i++)
        {
            try
            {
                File.Delete(GetUploadFilePath(strArray[i].ToString()));
            }
            catch (Exception v)
            {
                Response.Write("<font color=red><b>删除文件失败！</b>删除" + HttpUtility.HtmlEncode(strArray[i].ToString()) + "文件时出错!</font>" + HttpUtility.HtmlEncode(v.Message) + "<br>解决方法：请你检查文件名的书写是否合法！　");
            }
        }

    }

    private string GetUploadFilePath(string path)
    {
        // The forced single trailing separator stops a folder such as Images2 from matching the
        // Images prefix. The case-insensitive comparison matches Windows paths.
        string baseDir = Path.GetFullPath(Server.MapPath(dirpath)).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        // GetFullPath resolves a relative path against the process's current directory. The values
        // this page emits are absolute FullName paths.
        string fullPath = Path.GetFullPath(path);
        if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
        {
            throw new ArgumentException("文件不在上传目录中", "path");
        }
        return fullPath;
    }

    #region 分页显示图片文件

    /// <summary>
    /// h..k is the inclusive index range to draw, shouno is the end index for the first-page link,
    /// and weiyeno is the index of the last file.
    /// </summary>
    private void showpic(int h, int k, FileInfo[] fi, int shouno, int weiyeno)
    {
        int a = 1;
        String str = "<table border=0 cellpadding=0 cellspacing=0 width=100% ><tr><td height=30 bgcolor=#006600> <b><font style='font-size:14px;' color=white>&nbsp;上传的图片文件管理：</font></b><a href=ManageImage.aspx><font color=white>商品上传图片文件管理</font></a>&nbsp;&nbsp;<a href=ManageImage2.aspx><font color=red>超连接上传图片文件管理</font></a>&nbsp;&nbsp;<a href=ManageImage3.aspx><font color=white>新闻上传图片文件管理</font></a>&nbsp;&nbsp;<a href=ManageImage4.aspx><font color=white>上传文件管理４</font></a></td></tr><tr><td height=20> </td></tr></table>";
        str += "<script>function deltrue(){var dt=confirm('你确定要删除吗?');if(dt){getva();}else{return false;}} function getva(){var a = document.getElementsByName('delname');var fname = document.getElementsByName('filenamevalue');var n = a.length;var str='';for (var i=0; i<n; i++) {if(a[i].checked){ str+=','+a[i].value;}}if(str!=''){location.href='?delname='+str;}else{alert('请选择要删除的图片！');} }function senoall(){var a = document.getElementsByName('delname');var n = a.length;for (var i=0; i<n; i++) {if(a[i].checked){ a[i].checked=false;}else{a[i].checked=true;}} } function seall(){var a = document.getElementsByName('delname');var n = a.length;for (var i=0; i<n; i++) a[i].checked = true; }function sss(){var ii=confirm('你确定要删除吗?');if(ii){return true;}else{return false;}}</script>";
        str += "<table border=0 cellpadding=0 cellspacing=0 align=center><tr>";

        // Both ends are included, so 0..17 draws 18 thumbnails.
        for (int i = h; i <= k; i++)
        {
            str += "<td><table border=0 cellpadding=0 cellspacing=0 >";
            // The thumbnail src is the relative ../YX_UpFile/Images/name. The delete link requests
            // ano = k - 18, bno = k - 1, for example 16..33 when k = 34, and Page_Load clamps a
            // negative start to 0.
            str += "<tr><td align=center><a href=" + dirpath + "/" + fi[i].Name + " target=_blanck><img src='../YX_UpFile/" + CutPicUrl(fi[i].FullName, "Images") + "' width=80 height=80 border=0/> </a><a href=?&ano=" + (k - perpagenum - 1) + "&bno=" + (k - 1) + "&id=" + fi[i].FullName + " onclick='return sss();'>删除</a></td></tr><tr><td align=center><input type=checkbox name=delname value=" + fi[i].FullName + ">" + fi[i].Name.ToString() + "</td></tr><tr><td colspan=2 height=10> </td></tr></table>";
            str += "<td width=15  ></td>";
            //每次循环到一行记录的时候，要增加新行。
            if (a % perrownum == 0)
            {
                str += "</tr><tr>";
            }
            a++;
        }
        str += "</tr></table>";

        Response.Write(str);
        Response.Write("<input type=button  name=seall onclick='seall()' value=全选> &nbsp;<input type=button name=senoall onclick='senoall()' value=反选>&nbsp;&nbsp;&nbsp;<input type=button name=getva onclick='deltrue()' value=删除所选项> <br>");
        Response.Write("<a href=?ano=0&bno=" + shouno + ">首页</a>&nbsp;");
        // Shown only when stepping back 17 keeps the start at or above 0.
        if (h - perpagenum >= 0)
        {
            Response.Write("<a href=?ano=" + (h - perpagenum) + "&bno=" + (k - perpagenum) + ">上一页</a>&nbsp;");
        }
        // With 40 files and the page 0..17, 17 + 17 = 34 < 39, so the link requests 17..34.
        // Adjacent pages overlap by one index.
        if (k + perpagenum < weiyeno)
        {
            Response.Write("<a href=?ano=" + (h + perpagenum) + "&bno=" + (k + perpagenum) + ">下一页</a>&nbsp;");
        }
        // Requests the final 18 indices, for example 7..24 for 25 files. It is shown only when the
        // folder has more than 18 files.
        if (weiyeno - perpagenum > 0)
        {
            Response.Write("<a href=?ano=" + (weiyeno - perpagenum) + "&bno=" + weiyeno + ">尾页</a>");
        }

    }


    private string CutPicUrl(string PicUrl, string infoname)
    {
        string indexpagename = "";
        // LastIndexOf returns -1 when there is no separator, so npos becomes 0 and the whole
        // string is kept. The result is infoname + "/" + file name.
        int npos = PicUrl.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1;
        indexpagename = infoname + "/" + PicUrl.Substring(npos);
        return indexpagename;
    }
    #endregion
    int ano1;
    /// <summary>
    /// Page starts move by 17, while each inclusive page shows 18 files.
    /// </summary>
    int perpagenum = 17;
    int perrownum = 6;

    /// <summary>
    /// Relative path used both for MapPath and for the links to the full-size files.
    /// </summary>
    string dirpath = "../YX_UpFile/Images";

}
