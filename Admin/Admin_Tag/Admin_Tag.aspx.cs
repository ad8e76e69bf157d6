/*
 * On each load, checks the login against "YX_Admin" and, if it fails, sends the parent window to
 * the admin index page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Admin_Tag_Admin_Tag : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            // Ending the response here keeps the rest of the page from rendering after the
            // redirect script.
            Response.End();
        }
    }
}
