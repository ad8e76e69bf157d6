/*
 * Shows files in the ../YX_UpFile/Big folder as thumbnails for a logged-in admin, one window of
 * file indexes at a time, and deletes files named in the request. Page_Load first checks login,
 * then handles a comma-separated delname list or a single id path, so deleted files drop out of
 * the listing read afterwards. It clamps the ano and bno bounds against the file count and hands
 * them to showpic, which writes the grid, a selection script and paging links whose URLs carry new
 * bounds. Each deletion passes through IsInImageDir.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_ManageImage : System.Web.UI.Page
{
    private int bno1 = 17;
    /// <summary>
    /// A window spans ano to bno inclusive, so the default 0 to 17 shows 18 files, which is why the
    /// summary prints perpagenum + 1.
    /// </summary>
    private int perpagenum = 17;
    private int perrownum = 6;
    /// <summary>
    /// Relative to this page; mapped with Server.MapPath for disk access and used as-is in
    /// thumbnail hrefs.
    /// </summary>
    private string dirpath = "../YX_UpFile/Big";
    private int ano1;
    protected Admin_YX_CheckLogin chk1;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a YX_Admin login, a script sends the parent frame to the admin index and the
        // method returns before any file is deleted or listed.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            this.Response.Write("<script language='javascript'>window.parent.location.href='../admin/index.aspx';</script>");
            return;
        }
        if (Request.Params["delname"] != null)
        {

            string delname1 = Request.Params["delname"].ToString();
            int delno = delname1.Length;
            // The client script builds the value as ",a,b", so the leading comma is dropped before
            // splitting.
            delname1 = delname1.Substring(1, delno - 1);
            DeleteFileIds(delname1);
        }
        if (Request.QueryString["id"] != null)
        {
            DeleteFileId(Request.QueryString["id"].ToString());
        }
        // Read after the deletions so removed files are not listed; files are addressed by their
        // index in this array.
        System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Server.MapPath(dirpath));
        System.IO.FileInfo[] files = dir.GetFiles();
        int weiyeno = dir.GetFiles().Length;
        if ((Request.QueryString["ano"] != null))
            ano1 = Convert.ToInt32(Request.QueryString["ano"].ToString());
        else
            ano1 = 0;
        if ((Request.QueryString["bno"] != null))
            bno1 = Convert.ToInt32(Request.QueryString["bno"].ToString());
        else
            bno1 = perpagenum;
        // Out-of-range bounds fall back: with 10 files the default bno 17 becomes 9. With no files
        // bno becomes -1 and showpic's loop runs zero times.
        if (ano1 < 0 || ano1 > weiyeno - 1)
            ano1 = 0;
        if (bno1 > weiyeno - 1 || bno1 < 0)
            bno1 = weiyeno - 1;
        // shouno is the bno for the first-page link: perpagenum, or the last index when there are
        // fewer files. lastno, the last index, reaches showpic as its weiyeno parameter.
        int shouno = perpagenum;
        int lastno = weiyeno - 1;
        if (weiyeno < perpagenum)
        {
            shouno = weiyeno - 1;
        }
        showpic(ano1, bno1, files, shouno, lastno);
        this.Response.Write("一共有:" + weiyeno + "张图片信息,每页显示" + (perpagenum + 1) + "张,一共" + (weiyeno / perpagenum + 1) + "页，当前是第" + (ano1 + 1) + "张至第" + (bno1 + 1) + "张");
        Response.Write("<br><font color=red><b>请不要随意的删除这些图片！否则，造成前台页面的调用图片无法正常显示！</b></font>");
    }
    private void DeleteFileId(string path)
    {
        try
        {
            // Only a path resolving inside the image folder is deleted; any error is written
            // HTML-encoded to the page and the listing still follows.
            if (IsInImageDir(path))
                System.IO.File.Delete(path);
        }
        catch (Exception r)
        {
            this.Response.Write("<font color=red><b>删除文件失败！</b>删除" + HttpUtility.HtmlEncode(path) + "文件时出错!</font>" + HttpUtility.HtmlEncode(r.Message) + "<br>解决方法：请你检查文件名的书写是否合法！　");
        }
    }
    private bool IsInImageDir(string path)
    {
        // The trailing separator makes a sibling folder whose name merely starts with the same
        // letters fail the prefix test; GetFullPath collapses ".." segments before the
        // case-insensitive comparison.
        string root = System.IO.Path.GetFullPath(Server.MapPath(dirpath)).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
        string full = System.IO.Path.GetFullPath(path);
        return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }
    private void DeleteFileIds(string path)
    {
        string delname1 = path;
        string[] arrUrl = delname1.Split(',');
        // Each entry is checked and deleted on its own, so a failure is reported and the loop
        // continues with the rest.
        for (int i = 0; i < arrUrl.Length; i++)
        {
            try
            {
                if (IsInImageDir(arrUrl[i].ToString()))
                    System.IO.File.Delete(arrUrl[i].ToString());
            }
            catch (Exception r)
            {
                this.Response.Write("<font color=red><b>删除文件失败！</b>删除" + HttpUtility.HtmlEncode(arrUrl[i].ToString()) + "文件时出错!</font>" + HttpUtility.HtmlEncode(r.Message) + "<br>解决方法：请你检查文件名的书写是否合法！　");


            }
        }

    }


    private void showpic(int h, int k, System.IO.FileInfo[] fi, int shouno, int weiyeno)
    {
        int pagenum1 = 1;
        string javascriptstr = "<table border=0 cellpadding=0 cellspacing=0 width=100% ><tr><td height=30 bgcolor=#6591BE> <b><font style='font-size:14px;' color=white>&nbsp;上传的图片文件管理：</font></b><a href=ManageImage.aspx><font color=red>商品上传图片文件管理</font></a>&nbsp;&nbsp;<a href=ManageImage2.aspx><font color=white>超连接上传图片文件管理</font></a>&nbsp;&nbsp;<a href=ManageImage3.aspx><font color=white>新闻上传图片文件管理</font></a>&nbsp;&nbsp;<a href=ManageImage4.aspx><font color=white>上传文件管理４</font></a></td></tr><tr><td height=20> </td></tr></table>";
        // getva joins the checked delname values, each a full file path, into ",path,path" and
        // navigates with it as delname; senoall inverts every checkbox and seall checks them all.
        javascriptstr += "<script>function deltrue(){var dt=confirm('你确定要删除吗?');if(dt){getva();}else{return false;}} function getva(){var a = document.getElementsByName('delname');var fname = document.getElementsByName('filenamevalue');var n = a.length;var str='';for (var i=0; i<n; i++) {if(a[i].checked){ str+=','+a[i].value;}}if(str!=''){location.href='?delname='+str;}else{alert('请选择要删除的图片！');} }function senoall(){var a = document.getElementsByName('delname');var n = a.length;for (var i=0; i<n; i++) {if(a[i].checked){ a[i].checked=false;}else{a[i].checked=true;}} } function seall(){var a = document.getElementsByName('delname');var n = a.length;for (var i=0; i<n; i++) a[i].checked = true; }function sss(){var ii=confirm('你确定要删除吗?');if(ii){return true;}else{return false;}}</script><table border=0 cellpadding=0 cellspacing=0 align=center><tr>";
        for (int ii = h; ii <= k; ii++)
        {
            // Each cell links to the file under dirpath, shows it through SysInfo.Weburl plus
            // "YX_UpFile/" and CutPicUrl's "Big/name", and offers a single delete link carrying
            // the full path as id.
            javascriptstr += "<td><table border=0 cellpadding=0 cellspacing=0 ><tr><td align=center><a href=" + dirpath + "/" + fi[ii].Name + " target=_blanck><img src=" + SysInfo.Weburl + "YX_UpFile/" + CutPicUrl(fi[ii].FullName, "Big") + " width=80 height=80 border=0> </a><a href=?&ano=" + (k - perpagenum - 1) + "&bno=" + (k - 1) + "&id=" + fi[ii].FullName + " onclick='return sss();'>删除</a></td></tr><tr><td align=center><input type=checkbox name=delname value=" + fi[ii].FullName + ">" + fi[ii].Name.ToString() + "</td></tr><tr><td colspan=2 height=10> </td></tr></table><td width=15  ></td>";
            if ((pagenum1 % perrownum == 0))
            {
                javascriptstr += "</tr><tr>";
            }
            pagenum1 += 1;
        }
        javascriptstr += "</tr></table>";
        this.Response.Write(javascriptstr);
        Response.Write("<input type=button  name=seall onclick='seall()' value=全选> &nbsp;<input type=button name=senoall onclick='senoall()' value=反选>&nbsp;&nbsp;&nbsp;<input type=button name=getva onclick='deltrue()' value=删除所选项> <br>");
        this.Response.Write("<a href=?ano=0&bno=" + shouno + ">首页</a>&nbsp;");
        // With 40 files (last index 39) on window 0 to 17: no previous link since 0 - 17 < 0, next
        // goes to 17 to 34 because 34 < 39, and last goes to 22 to 39.
        if ((h - perpagenum >= 0))
        {
            this.Response.Write("<a href=?ano=" + (h - perpagenum) + "&bno=" + (k - perpagenum) + ">上一页</a>&nbsp;");
        }
        if ((k + perpagenum < weiyeno))
        {
            this.Response.Write("<a href=?ano=" + (h + perpagenum) + "&bno=" + (k + perpagenum) + ">下一页</a>&nbsp;");
        }
        if ((weiyeno - perpagenum > 0))
        {
            this.Response.Write("<a href=?ano=" + (weiyeno - perpagenum) + "&bno=" + weiyeno + ">尾页</a>");
        }
    }
    private string CutPicUrl(string PicUrl, string infoname)
    {
        string t = "";
        // Keeps the text after the last directory separator, so a path ending in a.jpg with
        // infoname "Big" gives "Big/a.jpg"; with no separator, LastIndexOf gives -1 and the whole
        // string is kept.
        int insertpaths = PicUrl.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1;
        t = infoname + "/" + PicUrl.Substring(insertpaths);
        return t;
    }
}
