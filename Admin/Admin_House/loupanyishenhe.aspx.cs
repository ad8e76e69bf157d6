/*
 * Sends visitors without a "YX_Admin" login to the admin index in the parent frame; otherwise it
 * does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Admin_House_loupanyishenhe : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            // Ending the response stops any later page processing for such visitors.
            Response.End();
        }
        if (!this.IsPostBack)
        {
        }
    }
}
