/*
 * On each load, a non-empty type query value first sets U_Type for the user named by the
 * Gerenadmin session value; then the NeiRong text of the Pay_GuanLi row with Pay_ID 1 is read into
 * a public field.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Member_AgencyCompany_handleMemberComp : System.Web.UI.Page
{

    #region Fields

    /// <summary>
    /// Stays empty when no Pay_GuanLi row has Pay_ID 1.
    /// </summary>
    public string NeiRong = "";

    #endregion

    #region Override Methods

    protected void Page_Load(object sender, EventArgs e)
    {
        //个人用户升级
        if (!string.IsNullOrEmpty(Request.QueryString["type"]))
        {
            string test = "update YX_GeRenYH set U_Type='个人收费会员' where U_name=@Name";
            // Convert.ToString turns a missing session value into an empty string, so the update
            // then only touches rows whose U_name is empty.
            sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, test, new SqlParameter[] { new SqlParameter("@Name", Convert.ToString(Session["Gerenadmin"])) });
        }
        //显示服务条款
        string cnString = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection myconn = new SqlConnection(cnString);
        myconn.Open();
        string sql = "select * from Pay_GuanLi where Pay_ID=1";
        SqlCommand myCom = new SqlCommand(sql, myconn);
        SqlDataReader dr = myCom.ExecuteReader();
        // If several rows match, each one overwrites the field, so the last row read wins.
        while (dr.Read())
        {
            NeiRong = dr["NeiRong"].ToString();
        }
        dr.Close();
        myconn.Close();
    }

    #endregion
}
