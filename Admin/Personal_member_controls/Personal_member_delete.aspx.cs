/*
 * Deletes the personal member whose U_ID is given in the YX_MId query string, then transfers to
 * the member list page. Callers without an admin login get only the redirect script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_Personal_member_controls_Personal_member_delete : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            return;
        }

        YXSQL se = new YXSQL();
        int memberId;
        // TryParse lets only an integer reach the SQL text, and a missing or non-numeric id skips
        // the delete but still returns to the list.
        if (int.TryParse(Request.QueryString["YX_MId"], out memberId))
        {
            se.YX_ExecSql("delete YX_GeRenYH where U_ID=" + memberId);
        }
        Server.Transfer("Personal_member_controls.aspx");
    }
}
