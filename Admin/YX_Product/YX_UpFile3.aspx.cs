/*
 * Receives one image from a framed admin page and stores it in YX_UpFile\Small. A YX_Admin login
 * is required both when the page first loads and when the upload button posts back. Only gif, jpg,
 * jpeg or bmp extensions pass, and the file is renamed by sjname from the current time. A script
 * then sets the parent form's imgUrl2 field to the saved relative path.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_YX_Product_YX_UpFile3 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Without a login, the parent window is sent to the admin index page. This runs only
            // on the first request.
            if (!DenyFunction.IsCheckedLogin("YX_Admin"))
            {
                Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
                return;
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            return;
        }
        if (FileUpload1.PostedFile != null)
        {
            string ImageUrl = "YX_UpFile/Small/";

            string FileName = FileUpload1.FileName;

            string filepath, name;

            // Takes the part after the final dot and lowercases it. "Pic.Jpeg" gives "jpeg", while
            // a name with no dot is used as is.
            int p = FileName.LastIndexOf(".");
            filepath = FileName.Substring(p + 1);
            filepath = filepath.ToLower();

            if ((filepath != "gif") && (filepath != "jpg") && (filepath != "jpeg") && (filepath != "bmp"))
            {
                Response.Write("<script>alert('图片只支持－－－gif|jpg|jpeg|bmp');location.href='YX_Upfile3.aspx';</script>");
                // Ending the response here keeps the file from being saved when its extension is
                // not allowed.
                Response.End();
            }

            name = sjname() + "." + filepath;

            string AllPath = Server.MapPath("~") + @"\YX_UpFile\Small\" + name;
            long i = FileUpload1.FileContent.Length;

            FileUpload1.PostedFile.SaveAs(AllPath);

            // The value goes into imgUrl2 of the parent's form1, with the path built from the
            // Small folder.
            Response.Write("<script>parent.document.form1.imgUrl2.value='" + ImageUrl + name + "';</script>");
        }
    }


    /// <summary>
    /// Builds a numeric name from year, month, day, hour, minute and millisecond, each unpadded.
    /// For example, hour 8, minute 0 and millisecond 123 give "80123".
    /// </summary>
    public string sjname()
    {
        string name = null;


        name = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() +
        DateTime.Now.TimeOfDay.Hours.ToString() + DateTime.Now.TimeOfDay.Minutes.ToString() + DateTime.Now.TimeOfDay.Milliseconds.ToString();

        return name;
    }
}
