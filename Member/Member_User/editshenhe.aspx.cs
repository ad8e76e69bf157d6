/*
 * Toggles the TE_Check flag of one YX_QiuZu record chosen by the id query value, for admins only.
 * It reads the current flag, writes back its opposite, then redirects to the management page.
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

public partial class Member_Member_User_editshenhe : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            // Ending the response here stops non-admins before any database code runs.
            Response.End();
        }
        int se = 0;
        string connString = ConfigurationManager.ConnectionStrings["YXSQLCONNSTRING"].ConnectionString;
        SqlConnection conn = new SqlConnection(connString);
        conn.Open();
        string queryString = "select * from YX_QiuZu where TE_ID=@id";
        SqlCommand dcmd = new SqlCommand(queryString, conn);
        dcmd.Parameters.AddWithValue("@id", (object)Request.QueryString["id"] ?? string.Empty);

        SqlDataReader dr = dcmd.ExecuteReader();
        while (dr.Read())
        {
            // A flag of 0 becomes 1, and any other value, such as 1 or 2, becomes 0.
            if (Convert.ToInt32(dr["TE_Check"]) == 0)
            {
                se = 1;
            }
            else
            {
                se = 0;
            }
        }
        dr.Close();
        string InsertString = "update YX_QiuZu set TE_Check=" + se + " where TE_ID=@id";
        // Reusing dcmd keeps @id bound, so the update targets the row just read.
        dcmd.CommandText = InsertString;
        dcmd.Connection = conn;
        dcmd.ExecuteNonQuery();
        conn.Close();

        Response.Redirect("YX_ManagerBrothel.aspx");
 
    }
}
