/*
 * Flips the BU_isRecommendation flag of one YX_Building row named by the request, then redirects
 * to ManagerHouseComments.aspx.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_Admin_House_LouPanIsTuiJian : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {

        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            // Returning leaves Page_Load before any database work, so a request without a login
            // changes nothing.
            return;
        }
        
        string bID = Request["id"].ToString();    //获得楼盘编号
        string tuijian = Request["tuijian"].ToString();  //当前推荐状态 1：已推荐（改为取消推荐） 其他：未推荐（改为推荐）

        
        string str = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection con = new SqlConnection(str);
        con.Open();
        string sql = "";
        // The new value is the opposite of the one passed: tuijian "1" writes '0', while "0" or
        // any other value writes '1'.
        if (tuijian == "1")
        {
            sql = "update YX_Building set BU_isRecommendation='0' where BU_ID=@id";
        }
        else
        {
            sql = "update YX_Building set BU_isRecommendation='1' where BU_ID=@id";
        }
        SqlCommand cmd = new SqlCommand(sql, con);
        // The id is bound as a parameter rather than joined into the SQL text.
        cmd.Parameters.AddWithValue("@id", bID);
        cmd.ExecuteNonQuery();
        con.Close();
        Response.Redirect("ManagerHouseComments.aspx");
    }
}
