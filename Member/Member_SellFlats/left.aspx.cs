/*
 * Page-load guard for this frame: a request whose session lacks the "admin" entry is sent two
 * folders up to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Member_Member_SellFlats_left : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["admin"] == null || Session["adminid"].ToString() == null)
        {
            Response.Redirect("../../logion.aspx");
        }
    }
}
