/*
 * On each load, optionally changes the member type of the user named in session Gerenadmin, then
 * reads the Pay_ID 1 row of Pay_GuanLi into a public field for the page to render.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Member_Member_AgentPepole_handleMember : System.Web.UI.Page
{
    /// <summary>
    /// Public so the page markup can read it; stays empty when no Pay_ID 1 row exists.
    /// </summary>
    public string NeiRong ="";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any non-empty type value triggers the update, whatever its content.
        if (!(string.IsNullOrEmpty(Request.QueryString["type"])))
        {
            string sql = "update YX_GeRenYH set U_Type='个人收费会员' where U_name=@name";

            sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@name", Convert.ToString(Session["Gerenadmin"])) });
        }

        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(connectionString);
        conn.Open();
        string sql2 = "select * from Pay_GuanLi where Pay_ID=1";
        SqlCommand assc = new SqlCommand(sql2, conn);
        SqlDataReader dr = assc.ExecuteReader();//在这里得到相应数据信息
        // If several rows match, the last row's NeiRong is kept.
        while (dr.Read())
        {
            NeiRong = dr["NeiRong"].ToString();
        }
        dr.Close();
        conn.Close();//关闭数据库
    }
}
