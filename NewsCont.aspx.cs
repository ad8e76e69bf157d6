/*
 * Stores an optional comment on the news item named by id, then writes every comment stored for
 * that id. The insert and the listing use separate connections in that order, so a comment posted
 * in this request already appears in its own output. Each comment is written as a pair of styled
 * div blocks with its text HTML-encoded.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class NewsCont : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string connectionString = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(connectionString);
        conn.Open();
        // A comment is inserted before listing only when name or cont is supplied.
        // An absent one of the two is stored as an empty string.
        string sql = "insert into NewsPingLun(Pname,NeiRong,SiJian,GuanLian) values(@name,@cont,@time,@id)";
        SqlCommand cmd = new SqlCommand(sql, conn);
        cmd.Parameters.AddWithValue("@name", Request["name"] ?? string.Empty);
        cmd.Parameters.AddWithValue("@cont", Request["cont"] ?? string.Empty);
        // The time is stored as text in the server's current culture format, not as a date value.
        cmd.Parameters.AddWithValue("@time", DateTime.Now.ToString());
        // A missing id converts to 0; a non-numeric id throws FormatException before anything is
        // inserted or written.
        cmd.Parameters.AddWithValue("@id", Convert.ToInt32(Request["id"]));
        if (Request["name"] != null || Request["cont"] != null)
            cmd.ExecuteNonQuery();
        conn.Close();
        conn.Dispose();

        string connectionString2 = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn2 = new SqlConnection(connectionString2);
        conn2.Open();
        // The id is converted to an int before concatenation, so only a number reaches the SQL
        // text.
        string sql2 = "select * from NewsPingLun where GuanLian=" + Convert.ToInt32(Request["id"]) + "";
        SqlCommand cmd2 = new SqlCommand(sql2, conn2);
        // There is no ORDER BY, so comments come in whatever order the server returns.
        SqlDataReader sdr2 = cmd2.ExecuteReader();
        while (sdr2.Read())
        {
            // Only NeiRong is output; a NULL value becomes an empty string through
            // Convert.ToString.
            Response.Write("<div style='background-color:#F3F3F3; padding:2px'>" + HttpUtility.HtmlEncode(Convert.ToString(sdr2["NeiRong"])) + "</div><div style='background-color:#FFFFFF; padding:1px'></div>");
        }
        sdr2.Close();
        conn2.Close();
        conn2.Dispose();
    }
}
