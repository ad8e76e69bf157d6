/*
 * Guards the announcement publishing page: a failed "YX_Admin" login check replaces the output
 * with a script that moves the parent window to the admin index.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;


public partial class admin_publishAnnouncement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        //防止非正常请求
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            // Redirects window.parent, not this page, because this page loads inside a frame.
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            // Halts the request immediately after the redirect script.
            Response.End();
        }
    }
}
