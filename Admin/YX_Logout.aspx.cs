/*
 * Logs the admin out by clearing the YX_Admin session entry that index.aspx sets at login, then
 * sends the parent window to the site's Index page; other entries such as YX_Diction stay in the
 * session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class YX_Logout : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["YX_Admin"]= null;

        Response.Write("<script language='javascript'>window.parent.location.href='../Index.aspx'</script>");
    }
}
