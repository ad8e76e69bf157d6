/*
 * Builds HTML fragments from database rows: a grid of building pictures, a table of friendly
 * links, and script tags that fill a dropdown with area options. Each method opens its own
 * connection, reads rows with a data reader, appends markup for each row, and closes the
 * connection before returning the string. Two private helpers encode the values placed into
 * onclick handlers and link hrefs.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using  CylaRex.InterfaseHtml;

/// <summary>
/// CylaRexCMS 的摘要说明
/// </summary>
public partial class CylaRexCMS:IHtmlTag
{
    /// <summary>
    /// URL-encodes the id for the query string, JavaScript-encodes it for the quoted literal, then
    /// HTML-encodes the whole script and wraps it in double quotes, so the result is a complete
    /// attribute value that follows onclick= directly.
    /// </summary>
    private static string ShowLpInfoOnClick(object buId)
    {
        string script = "window.open('ShowLpInfo.aspx?BU_ID=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(Convert.ToString(buId))) + "')";
        return "\"" + HttpUtility.HtmlEncode(script) + "\"";
    }

    private static string LinkHref(object url)
    {
        string value = Convert.ToString(url).Trim();
        Uri uri;
        // Only absolute http or https URLs keep their scheme. Any other value containing a colon,
        // such as "mailto:a", becomes "#". A relative path like "links/a.html" has no colon and is
        // returned HTML-encoded.
        bool isWebUrl = Uri.TryCreate(value, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        if (!isWebUrl && value.IndexOf(':') >= 0)
        {
            return "#";
        }
        return HttpUtility.HtmlEncode(value);
    }
    public string XiaXunLouPanPic(int brNum)
    {
        string strconn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection myconn = new SqlConnection(strconn);
        myconn.Open();
        // Only household rows with Hou_Isdefault=1 and hou_type=1 are joined to their building, so
        // a building with several such rows appears once per row.
        string strSql = "select a.hou_pic,b.bu_name,b.bu_id from YX_Building_Household  a inner join YX_Building  b on a.bu_id=b.bu_id where a.Hou_Isdefault=1 and a.hou_type=1";
        StringBuilder strLis = new StringBuilder();
        SqlCommand myCom = new SqlCommand(strSql, myconn);
        SqlDataReader myreader = myCom.ExecuteReader();
 
        // i counts cells from 1, and after every cell whose count is a multiple of brNum the row
        // is closed. For example, brNum 4 closes rows after cells 4, 8 and 12. If brNum is 0, the
        // modulo throws after the first cell and the empty catch swallows it.
        int i = 1;
        strLis.Append("<table width='93%' border='0' cellspacing='0' cellpadding='0'>");
        strLis.Append("<tr>");
        try
        {
            while (myreader.Read())
            {
                strLis.Append("<td>");
                strLis.Append("<table width='100%' border='0' cellspacing='0' style='font-family:宋体; font-size:12px'>");
                strLis.Append("<tr>");
                strLis.Append("<td width='32%' height='22' align='center' valign='middle' bgcolor='#FFFFFF'  ><div style='width:198px;height:100px'><a href='#' onclick=" + ShowLpInfoOnClick(myreader["bu_id"]) + " style='text-decoration:none'><img src='UpLoad/" + HttpUtility.HtmlEncode(Convert.ToString(myreader["hou_pic"])) + "' width='198' height='100' border='0'/></a></div></td>");
                strLis.Append(" </tr>");
                strLis.Append("<tr>");
                strLis.Append("<td height='24' align='center' valign='middle' bgcolor='#F3F7F8' style='border-bottom:#CCCCCC 1px dashed' ><a href='#' onclick=" + ShowLpInfoOnClick(myreader["bu_id"]) + " style='text-decoration:none'>" + HttpUtility.HtmlEncode(Convert.ToString(myreader["bu_name"])) + "</a></td>");
                strLis.Append(" </tr>");
                strLis.Append(" <tr>");
                strLis.Append("<td height='10' align='left' valign='top' bgcolor='#FFFFFF' ></td>");
                strLis.Append(" </tr>");
                strLis.Append("</table>");
                strLis.Append("</td>");
                if (i % brNum == 0)
                {
                    strLis.Append("</tr><tr>");
                }
                i++;
            }
 
        }
        catch
        {
        }
        finally
        {
            // 重要：一旦使用完datareader(数据阅读器)要及时关闭，否则会出错
            myreader.Close();
            myreader.Dispose();
            myconn.Close();
            myconn.Dispose();
        }

      
        // The closing tags come after the finally block, so the table is closed even when no rows
        // or only some rows were read. When the row count is a multiple of brNum, the last row is
        // an empty pair of tr tags.
        strLis.Append(" </tr>");
        strLis.Append("</table>");

        return strLis.ToString(); 

    }
    #region 首页友情链接
    public string ShouYeYouQingLianjie(int total)
    {
        StringBuilder strLis = new StringBuilder();
        // total is an int, so only a number is placed after top. The newest links come first
        // because yx_id is sorted in descending order.
        string sql = "select top " + total + " * from YX_Link ORDER BY yx_id DESC";
        string strconn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection myconn = new SqlConnection(strconn);
        myconn.Open();

        SqlCommand myCom = new SqlCommand(sql, myconn);

        SqlDataReader myreader = myCom.ExecuteReader();

        int i = 1;
        strLis.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
        strLis.Append("<tr>");
        try
        {
            while (myreader.Read())
            {
                strLis.Append("<td>");
                strLis.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px;'>");
                strLis.Append("<tr>");
                // The trailing "|" after each link separates it from the next one.
                strLis.Append("<td><a href='" + LinkHref(myreader["yx_url"]) + "' style='text-decoration:none' target='_blank'>" + HttpUtility.HtmlEncode(Convert.ToString(myreader["yx_webname"])) + "</a>|</td>");
                strLis.Append("</tr>");
                strLis.Append("</table>");
                strLis.Append("</td>");
                // Rows are fixed at 17 links, independent of the total requested.
                if (i % 17 == 0)
                {
                    strLis.Append("</tr><tr>");
                }

                i++;
            }
        }
        catch
        {

        }
        finally
        {
            // 重要：一旦使用完datareader(数据阅读器)要及时关闭，否则会出错
            myreader.Close();
            myreader.Dispose();
            myconn.Close();
            myconn.Dispose();
        }

        strLis.Append("</tr>");
        strLis.Append("</table>");

        return strLis.ToString();
    }
    #endregion

    #region 区域绑定
    protected string Fillarea(string tableName, string controlId)
    {
        string strDown = "";
        // The table name is concatenated into the SQL rather than passed as a parameter. A null or
        // empty name, or one with characters other than letters, digits, underscores and dots,
        // returns an empty string.
        if (string.IsNullOrEmpty(tableName) || !Regex.IsMatch(tableName, @"^[A-Za-z0-9_\.]+$"))
        {
            return strDown;
        }
        using(SqlConnection strConn = new SqlConnection(YXSQL.SQLConnString))
        {
            SqlCommand mGuestbookCommand = new SqlCommand("select area_id,area_name from " + tableName, strConn);
             
            try
            {
                strConn.Open();
                SqlDataReader mDataReader;
                mDataReader = mGuestbookCommand.ExecuteReader(CommandBehavior.CloseConnection);
                while (mDataReader.Read())
                {
                    // Each row becomes its own script tag that adds an option, with area_name
                    // (column 1) as the text and area_id (column 0) as the value. The tag runs
                    // when parsed, so the element named by controlId must already be in the page.
                    strDown += "<script>document.getElementById('" + HttpUtility.JavaScriptStringEncode(controlId) + "').add(new Option('" + HttpUtility.JavaScriptStringEncode(mDataReader[1].ToString()) + "','" + HttpUtility.JavaScriptStringEncode(mDataReader[0].ToString()) + "'))</script>";
                }
            }
            catch (Exception e)
            {
                // Only the message is kept; the original exception type and stack trace are lost.
                throw new Exception(e.Message);
            }
            finally
            {
                strConn.Close();
            }
        }
        return strDown;
    }
    #endregion 

}
