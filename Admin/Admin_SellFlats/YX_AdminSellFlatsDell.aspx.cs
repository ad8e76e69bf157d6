/*
 * Deletes the yx_building row named by the YX_MId query value for a logged-in admin, then hands
 * the request to the sell-flats list page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class Admin_Admin_SellFlats_YX_AdminSellFlatsDell : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            // Passing true ends the response, so no delete runs for callers who are not logged in.
            Response.Redirect("../Building_verification.aspx", true);
            return;
        }


        YXSQL sys = new YXSQL();

        int buId;
        // A missing or non-integer id skips the delete but still transfers. Parsing to int keeps
        // the SQL text numeric.
        if (int.TryParse(Request.QueryString["YX_MId"], out buId))
        {
            sys.YX_ExecSql("delete yx_building where bu_id=" + buId);
        }
        Server.Transfer("YX_SellFlatsAdmin.aspx");      

        
    }
}
