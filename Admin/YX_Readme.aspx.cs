/*
 * Admin readme page that checks the YX_Admin login on every request, postbacks included.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_YX_Readme : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../Admin/index.aspx';</script>");
            // Response.End stops the page after the script, so the page content is not sent to a
            // visitor who is not logged in.
            Response.End();
        }
    }
}
