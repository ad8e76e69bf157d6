/*
 * Deletes one admin account on request. After the login check it validates the YX_MId query value,
 * runs a parameterised delete on yx_admins and transfers back to the admin list. Any exception in
 * the try block is discarded by the empty catch, so a failed delete shows no message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_YX_DelMaster : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../Admin/index.aspx';</script>");
            Response.End();
        }
        try
        {
            if (Request.QueryString["YX_MId"] == "")
            {
                Server.Transfer("YX_SystemMaster.aspx", false);
                Response.End();
            }
            // Validation runs before the connection opens, so a rejected id writes an alert and
            // ends the response without touching the database.
            if (CleanString.RteNum(Request.QueryString["YX_MId"]) == false)
            {
                Response.Write("<script>alert('有非法字符！');history.back();</script>");
                Response.End();
            }
            using (SqlConnection YX_SqlCommand = new SqlConnection(YXSQL.SQLConnString))
            {
                YX_SqlCommand.Open();
                SqlCommand YX_adds = new SqlCommand("delete yx_admins where id=@id", YX_SqlCommand);
                YX_adds.Parameters.AddWithValue("@id", (object)Request.QueryString["YX_MID"] ?? DBNull.Value);
                YX_adds.ExecuteNonQuery();
                YX_SqlCommand.Close();
            }
            Server.Transfer("YX_SystemMaster.aspx");
        }
        catch (Exception) { }

    }
}
