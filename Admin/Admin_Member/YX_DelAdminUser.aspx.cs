/*
 * Deletes the YX_GeRenYH row whose U_ID matches the YX_MId query value, then transfers to the
 * personal member control page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_Admin_Member_YX_DelAdminUser : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //如果没有登录，提示操作无权限
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../Admin/index.aspx';</script>");
            // Returns rather than ending the response, so the rest of Page_Load is skipped.
            return;
        }


        int userId;
        // Only text that parses as an integer reaches the SQL. A missing or non-numeric YX_MId
        // skips the delete but still transfers.
        if (int.TryParse(Request.QueryString["YX_MId"], out userId))
        {
            YXSQL yxSQL = new YXSQL();
            yxSQL.YX_ExecSql("delete from YX_GeRenYH where U_ID=" + userId.ToString());
        }
        Server.Transfer("../Personal_member_controls/Personal_member_controls.aspx");
    }
}
