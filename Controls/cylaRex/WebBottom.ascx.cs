/*
 * Builds the footer's link block. It reads the newest rows of the YX_Link table and renders them
 * as an HTML table of anchors. The markup is returned as a string for the page to emit.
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
using System.Text;

public partial class Controls_cylaRex_WebBottom : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
 
    /// <summary>
    /// Returns at most total links, ordered by yx_id descending. With no rows it still returns the
    /// outer table with one empty row.
    /// </summary>
    public string ShouYeYouQingLianjie(int total)
    {
        StringBuilder s = new StringBuilder();
        string sql = "select top " + total + " * from YX_Link ORDER BY yx_id DESC";
        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(connectionString);
        conn.Open();
        SqlCommand cmdb = new SqlCommand(sql, conn);
        SqlDataReader drLink = cmdb.ExecuteReader();
        // nub counts the cells written and starts at 1, so a row break follows every 17th link.
        int nub = 1;
        s.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
        s.Append("<tr>");
        while (drLink.Read())
        {
            s.Append("<td>");
            s.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px;'>");
            s.Append("<tr>");
            // The URL is attribute-encoded and the site name is HTML-encoded before output. Each
            // link is followed by a separator bar.
            s.Append("<td><a href='" + HttpUtility.HtmlAttributeEncode(Convert.ToString(drLink["yx_url"])) + "' style='text-decoration:none' target='_blank'>" + HttpUtility.HtmlEncode(Convert.ToString(drLink["yx_webname"])) + "</a>|</td>");
            s.Append("</tr>");
            s.Append("</table>");
            s.Append("</td>");
            // With 20 links, the first row gets 17 cells and the second gets 3. When the count is
            // an exact multiple of 17, an empty row is left before the closing tag.
            if (nub % 17 == 0)
            {
                s.Append("</tr><tr>");
            }
            nub++;
        }
        // The reader is closed before the connection it reads from.
        drLink.Close();
        conn.Close();
        s.Append("</tr>");
        s.Append("</table>");
        return s.ToString();
    }
}
