/*
 * Lists and deletes the agents of the signed-in company. Each load checks the "admin" login, then
 * binds GridView1 to agents joined with their shop, the company registration and the district.
 * Rows are filtered by matching the profile's CompanyName against AC_ShopName. Deleting a row
 * removes the agent by its grid data key and binds the grid again with the same query.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Member_AgencyCompany_YX_ManagerAgentPeople : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("admin"))
        {
            Response.Write("<script language='javascript'>parent.location.href='../../../Login.aspx';</script>");
            // Response.End stops the page here, so the data query below never runs for a visitor
            // who fails the check.
            Response.End();
        }
        // Binding runs on postbacks too. Single quotes in the company name are doubled before it
        // goes into the SQL literal, and a null name becomes empty, matching only rows whose
        // AC_ShopName is empty.
        GridView1.DataSource = sqlHelper.ExecuteDataSet(sqlHelper.ConnectionStringLocalTransaction, string.Format("select * from YX_JingJiRen inner join YX_AgencyCompanyShop on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId inner join YX_AgencyCompanyRegInfo on YX_AgencyCompanyShop.ACS_Agencyid=YX_AgencyCompanyRegInfo.AC_ACID inner join yx_quyu on YX_JingJiRen.area_id=yx_quyu.area_id where YX_AgencyCompanyRegInfo.AC_ShopName='{0}'", (Profile.CompanyName ?? string.Empty).Replace("'", "''"))); GridView1.DataBind();
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The row's grid data key is used as U_ID, and a null key is sent as an empty string.
        sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "delete  from  YX_JingJiRen where U_ID=@U_ID", new SqlParameter[] { new SqlParameter("@U_ID", GridView1.DataKeys[e.RowIndex].Value ?? string.Empty) });
        // Binding again after the delete drops the removed agent from this response.
        GridView1.DataSource = sqlHelper.ExecuteDataSet(sqlHelper.ConnectionStringLocalTransaction, string.Format("select * from YX_JingJiRen inner join YX_AgencyCompanyShop on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId inner join YX_AgencyCompanyRegInfo on YX_AgencyCompanyShop.ACS_Agencyid=YX_AgencyCompanyRegInfo.AC_ACID inner join yx_quyu on YX_JingJiRen.area_id=yx_quyu.area_id where YX_AgencyCompanyRegInfo.AC_ShopName='{0}'", (Profile.CompanyName ?? string.Empty).Replace("'", "''"))); GridView1.DataBind();
    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
