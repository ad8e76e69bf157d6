/*
 * Deletes one agency shop row, taking its id from the query string and the owner's user name from
 * the "admin" session value. The subquery means the row is removed only if it belongs to an agency
 * registered under that user name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data;

public partial class Member_AgencyCompany_ShowShop_delete : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // A missing id is sent as DBNull, so no row matches and the result is zero.
        int result = sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "delete from YX_AgencyCompanyShop where ACS_ID=@id and ACS_Agencyid in (select AC_ACID from YX_AgencyCompanyRegInfo where AC_UserName=@name)", new SqlParameter[] { new SqlParameter("@id", (object)Request.QueryString["id"] ?? DBNull.Value), new SqlParameter("@name", Convert.ToString(Session["admin"])) });
        // When no row is deleted, the page shows no message.
        if (result > 0) { ShowMsg.Show_Msg("你己经关闭了店铺", "YX_ShopMange.aspx"); } //删除成功时提示

    }
}
