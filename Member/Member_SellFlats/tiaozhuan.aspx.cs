/*
 * Logs the member out by clearing both session keys the member pages check, then sends the browser
 * to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Member_Member_SellFlats_tiaozhuan : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["admin"] = null;
        Session["adminid"] = null;



        Response.Write(Session["admin"]);

        // -1 marks the response as already expired, so the browser does not cache it.
        Response.Expires = -1;
        Response.Redirect("../../logion.aspx");
    }
}
