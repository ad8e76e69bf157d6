/*
 * Flips a personal member's U_IsCheck flag: User_ID picks the row, user_status carries its current
 * state, and control then transfers back to the member list page. Callers without an admin login
 * get only the redirect script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_Personal_member_controls_Personal_member_ischeck : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            return;
        }

        YXSQL se = new YXSQL();
        string cond = null;
        int userId;
        // A missing or non-integer id skips the update and goes straight back to the list.
        if (!int.TryParse(Request.QueryString["User_ID"], out userId))
        {
            Server.Transfer("Personal_member_controls.aspx");
            return;
        }
        // Only the exact value "False" sets the flag to 1; any other value, including a missing
        // parameter, sets it to 0, so the link must pass the member's current state.
        switch (Request.QueryString["user_status"])
        {
            case "False":

                cond = "update YX_GeRenYH set U_IsCheck=1 where U_ID=" + userId;
                break;
            default:
                cond = "update YX_GeRenYH set U_IsCheck=0 where U_ID=" + userId;
                break;
        }

        se.YX_ExecSql(cond);
        Server.Transfer("Personal_member_controls.aspx");
    }
}
