/*
 * Takes an image or SWF file uploaded by an administrator and saves it under YX_Image\Ad with a
 * name built from the current time. It then writes the file's relative path into the imgUrl field
 * of the parent page's form. Page_Load runs the admin check before any upload is handled.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_YX_Product_YX_Upfile : System.Web.UI.Page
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
            string strpath = "YX_Image/Ad/";
            string str1,str2,str3;
            string str4 = "gif|jpg|jpeg|bmp|swf";
            //保存文件名
            str1 = FileUpload1.FileName;
            // With no dot in the name, LastIndexOf returns -1 and Substring(0) makes the whole
            // lowercased name the extension, which is then refused unless it equals a listed type;
            // "Logo.JPG" yields "jpg".
            int indexOfPoint = str1.LastIndexOf(".");
            str2 = str1.Substring(indexOfPoint + 1).ToLower();
            if (str2 != "gif" && str2 != "jpg" && str2 != "jpeg" && str2 != "bmp" && str2 != "swf")
            {
                // Response.End stops the handler here, so a refused file is never saved and the
                // browser is sent back to the upload page.
                Response.Write("<script>alert('图片只支持－－－" + str4 + "');location.href='YX_Upfile.aspx';</script>"); Response.End();              
            }
            str3 = sjname() + "." + str2;  //按时间生成文件名
            string strfile = Server.MapPath("~") + "\\YX_Image\\Ad\\" + str3;
            FileUpload1.PostedFile.SaveAs(strfile);
            // The path is assigned rather than appended, so each upload replaces the previous
            // value in imgUrl.
            Response.Write("<script>parent.document.form1.imgUrl.value='" + strpath + str3 + "';</script>");
        } 
    }
    public string sjname()   //按当前时间生成文件名
    {
        string s1 = null;
        s1 = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.TimeOfDay.Hours.ToString() + DateTime.Now.TimeOfDay.Minutes.ToString() + DateTime.Now.TimeOfDay.Milliseconds.ToString();
        return s1;
    }  
}
