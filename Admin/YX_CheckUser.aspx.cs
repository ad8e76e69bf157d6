/*
 * Admin page that flips a personal user's U_IsCheck flag: user_status gives the current state,
 * user_id the row, and after the update the request is handed to the member list page by
 * Server.Transfer.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_YX_CheckUser : System.Web.UI.Page
{
    private YXSQL Exsql = new YXSQL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Redirect("../admin/index.aspx");
        }
        string Sql = "";
        int _isCheck = System.Convert.ToInt32(Request.QueryString["user_status"].ToString());
        int userId;
        // A non-numeric user_id leaves userId at 0, so the update then targets U_ID=0.
        int.TryParse(Request.QueryString["user_id"].ToString(), out userId);
        // Status 1 becomes 0; any other number, such as 0 or 2, becomes 1.
        if (_isCheck == 1)
        {
            Sql = "update YX_GeRenYH set U_IsCheck=0 where U_ID=" + userId;
        }
        else
        {
            Sql = "update YX_GeRenYH set U_IsCheck=1 where U_ID=" + userId;
        }
        Exsql.YX_ExecSql(Sql);
        Server.Transfer("Personal_member_controls/Personal_member_controls.aspx");
    }

}
