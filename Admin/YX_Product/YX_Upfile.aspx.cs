/*
 * Uploads a link image for a logged-in YX_Admin user and saves it under YX_UpFile\LinkPic. Both
 * Page_Load and Button1_Click end the response outright when the login check fails. The extension
 * is read from after the first dot and must be gif, jpg, jpeg or bmp. The saved file gets a
 * time-based name from sjname. The parent form's imgUrl field receives SysInfo.System_Http()
 * followed by the relative path.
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
        if (!IsPostBack)
        {
            if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
            {
                Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
                // Response.End halts the whole request, so nothing else on the page renders for a
                // user who is not logged in.
                Response.End();
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            // Because the response ends here, the upload code below runs only for a logged-in
            // user.
            Response.End();
        }
        if (FileUpload1.PostedFile != null)
        {
            string strURL = "YX_UpFile/LinkPic/";
            string strFileName, strFileType, saveFileName;
            string allowType = "gif|jpg|jpeg|bmp";
            strFileName = FileUpload1.FileName;
            int fdian;
            // IndexOf finds the first dot, not the last, so "a.b.jpg" yields "b.jpg" and is
            // rejected. A name with no dot is compared whole.
            fdian = strFileName.IndexOf(".");
            strFileType = strFileName.Substring(fdian + 1).ToLower();
            if (strFileType != "gif" && strFileType != "jpg" && strFileType != "jpeg" && strFileType != "bmp")
            {
                // The alert lists allowType, though the check above compares against its four
                // values directly.
                Response.Write("<script>alert('图片只支持－－－" + allowType + "');location.href='YX_Upfile.aspx';</script>");
                Response.End();
            }
            saveFileName = sjname() + "." + strFileType;
            string serverpath = Server.MapPath("~") + "\\YX_UpFile\\LinkPic\\" + saveFileName;
            long allowsize = FileUpload1.FileContent.Length;
            string mysize = allowsize.ToString();
            FileUpload1.PostedFile.SaveAs(serverpath);
            // The URL passed to the parent is the return value of SysInfo.System_Http() joined
            // with "YX_UpFile/LinkPic/" and the saved name.
            Response.Write("<script>parent.document.form1.imgUrl.value='" + SysInfo.System_Http() + strURL + saveFileName + "';</script>");
        }

    }
    /// <summary>
    /// Returns year, month, day, hour, minute and millisecond joined without padding. Hour 9,
    /// minute 5 and millisecond 42 end the name in "9542".
    /// </summary>
    public string sjname()
    {
        string myname = null;
        myname = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString() + System.DateTime.Now.TimeOfDay.Hours.ToString() + System.DateTime.Now.TimeOfDay.Minutes.ToString() + System.DateTime.Now.TimeOfDay.Milliseconds.ToString();
        return myname;
    }

}
