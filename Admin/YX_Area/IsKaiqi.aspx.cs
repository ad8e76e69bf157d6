/*
 * Flips the YX_Key flag of one YX_QuYu row between 0 and 1 for a logged-in YX_Admin user. It then
 * sends the browser back to ZhiJiYeMian.aspx for the parent group given by YX_AreaBig.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_YX_Area_IsKaiqi : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Convert.ToInt32 turns a missing query value into 0 and throws on non-numeric text, so
        // any of these three reads can fail before the login check runs.
        int Bid=Convert.ToInt32(Request.QueryString["YX_AreaBig"]);
        int Area_ID = Convert.ToInt32(Request.QueryString["YX_ID"]);
        int Key = Convert.ToInt32(Request.QueryString["YX_Key"]);
        
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            return;
        }
        string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
        thisConnection.Open();
        string sql = "";
        // Any Key other than 1, including a missing one that became 0, switches the flag on.
        if (Key == 1)
        {
            sql = "update YX_QuYu set YX_Key=0 where Area_ID=" + Area_ID + "";

        }
        else
        {
            sql = "update YX_QuYu set YX_Key=1 where Area_ID=" + Area_ID + "";
        }
        Response.Write(sql);
        System.Data.SqlClient.SqlCommand thisCommand = new System.Data.SqlClient.SqlCommand(sql, thisConnection);
        thisCommand.ExecuteNonQuery();
        thisConnection.Close();
        // Bid carries the parent group id back, so the list page reloads that group's areas with
        // the new flag.
        Response.Redirect("ZhiJiYeMian.aspx?Bid="+Bid+"");

    }
}
