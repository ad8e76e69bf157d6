/*
 * Takes an image or SWF file uploaded by an administrator and saves it under YX_UpFile\Big with a
 * time-based name. It then puts the file's address, prefixed with the value of
 * SysInfo.System_Http, into the T1 field of the parent form. Page_Load runs the admin check first
 * and redirects the parent window when it fails.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_YX_Product_YX_UpFile2 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //检查是否登录管理员，如果没有，就跳转到首页
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (FileUpload1.PostedFile != null)
        {
            //保存路径    
            string strpath = "YX_UpFile/Big/";
            string str1 = FileUpload1.FileName;
            string str2;
            int indexOfPoint = str1.LastIndexOf(".");
            // The extension is lowercased first, so "Photo.GIF" is accepted as "gif". Anything
            // outside gif, jpg, jpeg, bmp and swf is refused.
            str2 = str1.Substring(indexOfPoint + 1).ToLower();
            if (str2 != "gif" && str2 != "jpg" && str2 != "jpeg" && str2 != "bmp" && str2 != "swf")
            {
                // Response.End halts the handler, so nothing is saved for a refused extension.
                Response.Write("<script>alert('图片只支持－－－gif|jpg|jpeg|bmp|swf');location.href='YX_Upfile2.aspx';</script>"); Response.End();              
            }
            string str3 = sjname() + "." + str2;  //按时间生成文件名
            string strfile = Server.MapPath("~") + "\\YX_UpFile\\Big\\" + str3;
            // The site address is placed in front of the relative strpath so that T1 receives the
            // full address of the saved file.
            string a2 = SysInfo.System_Http();//网站地址
            FileUpload1.PostedFile.SaveAs(strfile);//上传到服务器目录
            // Plain assignment means each new upload replaces the previous value in T1 rather than
            // adding to it.
            Response.Write("<script>parent.document.form1.T1.value='" + a2 + strpath + str3 + "';</script>");
        } 
    }
    public string sjname()   //按当前时间生成文件名
    {
        string s1 = null;
        s1 = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.TimeOfDay.Hours.ToString() + DateTime.Now.TimeOfDay.Minutes.ToString() + DateTime.Now.TimeOfDay.Milliseconds.ToString();
        return s1;
    }  
}
