/*
 * Builds HTML table fragments for property listings read from SQL Server: recommended sale
 * listings with photos, estates ranked by how many active sale listings they have, personal sale
 * listings and personal wanted-to-buy requests. Every public method follows the same path: it
 * builds a TOP-n query whose ORDER BY depends on orderBy, opens its own connection from
 * YXSQL.SQLConnString, streams rows through a SqlDataReader into a StringBuilder, and closes the
 * reader and connection in a finally block. Values read from rows pass through Enc before they
 * enter markup or link query strings. Layout numbers and caller-supplied colour and logo strings
 * are inserted as given. The methods keep no shared state between calls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;
using CylaRex.InterfaseHtml;

public partial class CylaRexCMS : IHtmlTag
{
    /// <summary>
    /// Turns any value into HTML-encoded text via Convert.ToString, which yields an empty string
    /// for null and DBNull. Apostrophes are also replaced with &amp;#39; because the generated
    /// attributes, such as href='...' and src='...', are single-quoted. For example, O'Neil
    /// &lt;b&gt; becomes O&amp;#39;Neil &amp;lt;b&amp;gt;. The result is HTML-encoded, not
    /// URL-encoded, even where it lands inside a query string.
    /// </summary>
    private static string Enc(object value)
    {
        return HttpUtility.HtmlEncode(Convert.ToString(value)).Replace("'", "&#39;");
    }

    #region 推荐出售房源

    //推荐出售房源
    public static string Hope_TuiJianCS(int total, int tableHeight, int tableWidth, int imgWidth, int imgHeight, int orderBy, int showZiShu, int brNum, int bigBorder, int border, string bigBorderColor, string borderColor)
    {
        StringBuilder sb = new StringBuilder();
        // Pairs each checked, still-released, recommended sale row with its image rows whose
        // TP_IsDefault is 1. A house therefore appears once for each default image it has, and not
        // at all without one. The value of total is placed directly into the TOP clause.
        string sqlQuery = "SELECT TOP " + total + " * FROM YX_ChuShou AS A INNER JOIN YX_TuPian B on A.House_BianHao=B.TP_BianHao WHERE A.House_IsCheck=1 and A.House_ReleaseDay>0 and A.House_IsCommend=1 and B.TP_IsDefault=1";
        // No DESC is added in any branch, so results come out in ascending order. orderBy 1 lists
        // the lowest hit counts first, 2 the fewest comments, and any other value the oldest
        // publish dates.
        if (orderBy == 1)
        {
            sqlQuery = sqlQuery + "  ORDER BY A.House_Hit";
        }
        else if (orderBy == 2)
        {
            sqlQuery = sqlQuery + " ORDER BY A.House_CommentNum";
        }
        else
        {
            sqlQuery = sqlQuery + " ORDER BY A.House_PublishDate";
        }
        // The connection is opened separately from the reading loop. An Open failure is reported
        // through ShowMsg.Show_Msg with the exception message, and execution then carries on to
        // ExecuteReader.
        SqlConnection myConnection = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            myConnection.Open();
        }
        catch (Exception myException)
        {
            ShowMsg.Show_Msg("数据库连接出错！详细信息：" + myException.Message.ToString() + "");
        }
        string Price, myPhoto;
        string size;
        SqlCommand myCommand = new SqlCommand(sqlQuery, myConnection);
        int i = 1;
        SqlDataReader myReader = myCommand.ExecuteReader();
        // The outer table uses the caller's big border width and colour. Each listing becomes one
        // <td> holding its own inner table, and cells are placed side by side in rows of brNum.
        sb.Append(@"<table cellpadding=""0"" cellspacing=""0"" bordercolor='" + bigBorderColor + "' style=\"border-collapse:collapse\" border='" + bigBorder + "'>");
        sb.Append("<tr>");
        try
        {
            while (myReader.Read())
            {
                // An empty price, which includes a database null because DBNull's string form is
                // empty, shows the fixed negotiable-price text. Otherwise the unit 万元 is appended,
                // so 85 becomes 85万元.
                if (myReader["House_InputPrice"].ToString().Length == 0)
                {
                    Price = "售价另议";
                }
                else
                {
                    Price = myReader["House_InputPrice"].ToString() + "万元";
                }
                // When a house has no image file name, the shared default.gif is used instead.
                // Both names are resolved under the UpLoad/ folder in the img src.
                if (myReader["TP_Name"].ToString().Length == 0)
                {
                    myPhoto = "default.gif";
                }
                else
                {
                    myPhoto = myReader["TP_Name"].ToString();
                }
                // The area is shown with the ㎡ unit appended; an empty House_Size1 shows as just
                // ㎡.
                size = myReader["House_Size1"].ToString() + "㎡";

                // Addresses longer than showZiShu characters are cut to their first showZiShu
                // characters and followed by "...". With showZiShu 4, a 6-character address shows
                // 4 characters plus the dots, while a 4-character address shows whole. The image
                // link always carries the full address in its mz parameter.
                if (myReader["House_Addrinfo"].ToString().Length > showZiShu)
                {
                    sb.Append("<td><table border=" + border + " bordercolor='" + borderColor + "' width='" + tableWidth + "' height='" + tableHeight
                      + "' border=\"1\" cellpadding=\"0\" cellspacing=\"0\">");
                    sb.Append("<tr><td width=\"10\" bordercolor=\"#FF9900\"></td>");
                    // The picture links to the detail page with both the house number and the
                    // address. The caption link below it passes only the house number.
                    sb.Append("<td width=\"10\"><a href='DetailChuShou.aspx?House_BianHao=" + Enc(myReader["House_BianHao"]) + "&mz=" + Enc(myReader["House_Addrinfo"]) + "'  target=_blank><img src='UpLoad/" + Enc(myPhoto) + "' width='" + imgWidth
                        + "' height='" + imgHeight + "'  border='0'/></a></td><td width=\"10\"></td></tr>");
                    sb.Append("<tr><td  align=\"center\" colspan=\"3\" ><a href='DetailChuShou.aspx?House_BianHao=" + Enc(myReader["House_BianHao"]) + "'  target=_blank>"
                        + Enc(myReader["House_Addrinfo"].ToString().Substring(0, showZiShu)) + "...<br></a></td></tr><tr><td align=\"center\" colspan=\"3\">" + Enc(Price) + "&nbsp;&nbsp;&nbsp;&nbsp;" + Enc(size) + "</td></tr>");
                    sb.Append("</table></td>");

                }
                else
                {
                    // The untruncated branch builds the same card, except that the #FF9900 spacer
                    // cell is on the right rather than the left.
                    sb.Append("<td><table border=" + border + " bordercolor='" + borderColor + "' width='" + tableWidth + "' height='" + tableHeight
                        + "' border=\"1\" cellpadding=\"0\" cellspacing=\"0\">");
                    sb.Append("<tr><td width=\"10\"></td>");
                    sb.Append("<td width=\"10\"><a href='DetailChuShou.aspx?House_BianHao=" + Enc(myReader["House_BianHao"]) + "&mz=" + Enc(myReader["House_Addrinfo"]) + "'  target=_blank><img src='UpLoad/" + Enc(myPhoto) + "' width='" + imgWidth
                        + "' height='" + imgHeight + "' border='0' /></a></td><td width=\"10\" bordercolor=\"#FF9900\"></td></tr>");
                    sb.Append("<tr><td  align=\"center\" colspan=\"3\" ><a href='DetailChuShou.aspx?House_BianHao=" + Enc(myReader["House_BianHao"]) + "'  target=_blank>"
                        + Enc(myReader["House_Addrinfo"]) + "<br></a></td></tr><tr><td align=\"center\" colspan=\"3\">" + Enc(Price) + "&nbsp;&nbsp;&nbsp;&nbsp;" + Enc(size) + "</td></tr>");
                    sb.Append("</table></td>");

                }
                // i counts items from 1, and a new row starts when i equals brNum, after which i
                // starts again, so each row holds brNum items.
                if (i == brNum)
                {
                    // Because i starts at 1 and only ever resets to 1, a brNum of 0 or less never
                    // matches. In that case every listing stays in one row. With brNum 3 and seven
                    // listings, the rows hold 3, 3 and 1 cards.
                    sb.Append("</tr>" + "<tr>");
                    i = 0;
                }
                i = i + 1;
            }
        }
        catch
        {
        }
        finally
        {
            // Any exception while reading is swallowed by the empty catch, so the method returns
            // whatever markup was built up to the failing row. Either way, this block releases the
            // reader and then the connection.
            myReader.Close();
            myConnection.Close();
            myConnection.Dispose();
        }

        // Closes whatever row is open, including one that was just opened after a brNum-th item.
        sb.Append("</tr>");
        sb.Append("</table>");
        return (sb.ToString());
    }

    #endregion

    #region 精品小区   出售

    //精品小区
    public static string Hope_JingPinXiaoQuESF(int total, int dizhiZiShu, int orderBy, int XQmingchengWidth, int taoshuWidth, int xiangxiWidth, int border, int height, string borderColor, string bgColor, string xiaoquLogo)
    {
        StringBuilder sb = new StringBuilder();
        // Counts active, checked sale rows per address and keeps the top total addresses by count,
        // largest first. The orderBy value only decides how ties on the count are broken. For
        // example, two addresses with 5 listings each are sorted by name ascending when orderBy is
        // 1, and descending for any other value.
        string sqlQuery = "SELECT TOP " + total + " COUNT(*) AS Total,House_Addrinfo  FROM YX_ChuShou where  House_ReleaseDay>0 AND House_IsCheck=1 GROUP BY House_Addrinfo ORDER BY Total DESC,";
        if (orderBy == 1)
        {
            sqlQuery = sqlQuery + "House_Addrinfo ASC";
        }
        else
        {
            sqlQuery = sqlQuery + "House_Addrinfo DESC";
        }
        SqlConnection myConnection = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            myConnection.Open();
        }
        catch (Exception myException)
        {
            ShowMsg.Show_Msg("查询数据库中的房屋出租信息失败！详细信息：" + myException.Message.ToString() + "");
        }
        SqlCommand myCommand = new SqlCommand(sqlQuery, myConnection);
        SqlDataReader myReader = myCommand.ExecuteReader();
        // The heading sits in its own table, separate from the body table below. Each label group
        // appears twice because the body places two estates on each row.
        sb.Append("<table  border=" + border + " cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed;border-collapse:collapse\" class=\"hei1\">");

        sb.Append("<tr><td width=" + XQmingchengWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong>小区名称</strong></td>");
        sb.Append("<td width=" + taoshuWidth + " align=\"left\" valign=\"middle\"><strong>套数</strong></td>");
        sb.Append("<td width=" + xiangxiWidth + " align=\"left\" valign=\"middle\"><strong>详细</strong></td>");

        sb.Append("<td width=" + XQmingchengWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong>小区名称</strong></td>");
        sb.Append("<td width=" + taoshuWidth + " align=\"left\" valign=\"middle\"><strong>套数</strong></td>");
        sb.Append("<td width=" + xiangxiWidth + " align=\"left\" valign=\"middle\"><strong>详细</strong></td>");
        sb.Append("</tr></table>");


        // The body table opens a single row here. Later rows are closed by the every-second-estate
        // check in the loop.
        sb.Append("<table border=" + border + " cellspacing=\"0\" style=\"border-collapse:collapse\"><tr>");
        // i counts estates from 1 so that the check below fires after the 2nd, 4th, 6th estate and
        // so on.
        int i = 1;
        try
        {
            while (myReader.Read())
            {
                // Names longer than dizhiZiShu characters are cut to that length plus "...". Both
                // links always pass the full, encoded address to the estate page. xiaoquLogo is
                // placed in front of the name exactly as supplied.
                if (myReader["House_Addrinfo"].ToString().Length > dizhiZiShu)
                {
                    sb.Append("<td width=" + XQmingchengWidth + " height=\"24\" align=\"left\" valign=\"middle\">" + xiaoquLogo + "<a href='JingPinXiaoQuCS.aspx?House_Addrinfo=" + Enc(myReader["House_Addrinfo"]) + "' target=_blank>" + Enc(myReader["House_Addrinfo"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");
                    // Total is the per-address COUNT(*) from the query, shown with the unit 套
                    // (sets).
                    sb.Append("<td width=" + taoshuWidth + " align=\"left\" valign=\"middle\">" + Enc(myReader["Total"]) + "套</td>");
                    sb.Append("<td width=" + xiangxiWidth + " align=\"left\" valign=\"middle\"><a href='JingPinXiaoQuCS.aspx?House_Addrinfo=" + Enc(myReader["House_Addrinfo"]) + "' target=_blank>详细</a></td>");

                }
                else
                {
                    sb.Append("<td width=" + XQmingchengWidth + " height=\"24\" align=\"left\" valign=\"middle\">" + xiaoquLogo + "<a href='JingPinXiaoQuCS.aspx?House_Addrinfo=" + Enc(myReader["House_Addrinfo"]) + "' target=_blank>" + Enc(myReader["House_Addrinfo"]) + "</a></td>");
                    sb.Append("<td width=" + taoshuWidth + " align=\"left\" valign=\"middle\">" + Enc(myReader["Total"]) + "套</td>");
                    sb.Append("<td width=" + xiangxiWidth + " align=\"left\" valign=\"middle\"><a href='JingPinXiaoQuCS.aspx?House_Addrinfo=" + Enc(myReader["House_Addrinfo"]) + "' target=_blank>详细</a></td>");

                }
                // With five estates, a row end is written after the 2nd and 4th estates. The 5th
                // estate is closed by the final </tr></table>.
                if (i % 2 == 0)
                    sb.Append("</tr>");
                i = i + 1;

            }
        }
        catch
        {
        }
        finally
        {
            // Row-level exceptions are swallowed by the empty catch above, so a partial list is
            // returned. The reader and connection are released here in both cases.
            myReader.Close();
            myReader.Dispose();
            myConnection.Close();
            myConnection.Dispose();
        }
        sb.Append("</tr></table>");
        return (sb.ToString());
    }

    #endregion

    #region 个人出售

    //个人出售
    public static string Hope_GeRenCS(int quyuWidrh, int dizhiWidth, int mianjiWidth, int shoujiaWidth, int guishuWidth, int dizhiZiShu, int orderBy, int height, int total, int border, string quyuLogo, string dizhiLogo, string borderColor, string bgcolor)
    {
        StringBuilder sb = new StringBuilder();
        // Lists only checked, still-released sale rows typed 个人出售 (personal sale). They are joined
        // to YX_QuYu so each row can show its Area_Name. A listing whose Area_ID has no matching
        // area row is dropped by the inner join.
        string sqlQuery = "SELECT top " + total + " *  FROM YX_ChuShou AS A  inner join YX_QuYu AS B on A.Area_ID=B.Area_ID WHERE A.House_IsCheck=1 and A.House_ReleaseDay>0 and A.House_Type='个人出售'";
        // Unlike the recommended list, every order here is descending. orderBy 1 gives the newest
        // first, 2 the most hits, and any other value the most comments.
        if (orderBy == 1)
        {
            sqlQuery = sqlQuery + " ORDER BY A.House_PublishDate DESC";
        }
        else if (orderBy == 2)
        {
            sqlQuery = sqlQuery + " ORDER BY A.House_Hit DESC";
        }
        else
        {
            sqlQuery = sqlQuery + " ORDER BY A.House_CommentNum DESC";
        }
        SqlConnection myConnection = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            myConnection.Open();
        }
        catch (Exception myException)
        {
            ShowMsg.Show_Msg("查询数据库中的房屋出售信息失败！详细信息：" + myException.Message.ToString() + "");
        }
        SqlCommand myCommand = new SqlCommand(sqlQuery, myConnection);
        SqlDataReader myReader = myCommand.ExecuteReader();
        // The heading table uses a fixed height of 24, while the body rows use the caller's
        // height. The column widths are shared so that the two tables line up.
        sb.Append("<table  border=" + border + " cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed; border-collapse:collapse\" class=\"hei1\">");
        sb.Append("<tr><td width=" + quyuWidrh + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 区域</strong></td>");
        sb.Append("<td width=" + dizhiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 地址</strong></td>");
        sb.Append("<td width=" + mianjiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 面积</strong></td>");
        sb.Append("<td width=" + shoujiaWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 售价</strong></td>");
        sb.Append("<td width=" + guishuWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 归属</strong></td></tr></table>");

        sb.Append("<table border=" + border + " cellspacing=\"0\" style=\"border-collapse:collapse\" bordercolor=" + borderColor + ">");
        try
        {
            while (myReader.Read())
            {
                // Each listing gets a whole row of five cells: area, address, size, price and the
                // owner label. This differs from the two-per-row layout of the estate list.
                sb.Append("<tr>");
                // Addresses longer than dizhiZiShu characters are cut to that length plus "...".
                // Every cell other than the area links to the same detail page by house number.
                if (myReader["House_Addrinfo"].ToString().Length > dizhiZiShu)
                {
                    sb.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + Enc(myReader["Area_Name"]) + "</td>");
                    sb.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailChuShou.aspx?House_BianHao=" + Enc(myReader["House_BianHao"]) + "' target=_blank>" + Enc(myReader["House_Addrinfo"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");
                    // Size and price are shown raw with the units 平米 and 万元. An empty price
                    // therefore renders as just 万元, unlike the negotiable text in the recommended
                    // list.
                    sb.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuShou.aspx?House_BianHao=" + Enc(myReader["House_BianHao"]) + "' target=_blank>" + Enc(myReader["House_Size1"]) + "平米</a></td>");
                    sb.Append("<td width=" + shoujiaWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuShou.aspx?House_BianHao=" + Enc(myReader["House_BianHao"]) + "' target=_blank>" + Enc(myReader["House_InputPrice"]) + "万元</a></td>");
                    // The owner column always shows the fixed 个人用户 (individual user) label,
                    // matching the type filter in the query.
                    sb.Append("<td width=" + guishuWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuShou.aspx?House_BianHao=" + Enc(myReader["House_BianHao"]) + "' target=_blank>个人用户</a></td>");

                }
                else
                {
                    sb.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + Enc(myReader["Area_Name"]) + "</td>");
                    sb.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailChuShou.aspx?House_BianHao=" + Enc(myReader["House_BianHao"]) + "' target=_blank>" + Enc(myReader["House_Addrinfo"]) + "</a></td>");
                    sb.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuShou.aspx?House_BianHao=" + Enc(myReader["House_BianHao"]) + "' target=_blank>" + Enc(myReader["House_Size1"]) + "平米</a></td>");
                    sb.Append("<td width=" + shoujiaWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuShou.aspx?House_BianHao=" + Enc(myReader["House_BianHao"]) + "' target=_blank>" + Enc(myReader["House_InputPrice"]) + "万元</a></td>");
                    sb.Append("<td width=" + guishuWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuShou.aspx?House_BianHao=" + Enc(myReader["House_BianHao"]) + "' target=_blank>个人用户</a></td>");

                }

                sb.Append("</tr>");

            }
        }
        catch
        {
        }
        finally
        {
            // Any error during reading ends the loop through the empty catch, returning the rows
            // built so far. The reader and connection are released regardless.
            myReader.Close();
            myReader.Dispose();
            myConnection.Close();
            myConnection.Dispose();
        }

        sb.Append("</table>");
        return (sb.ToString());
    }


    //个人求购
    public static string Hope_GeRenQG(int quyuWidrh, int dizhiWidth, int mianjiWidth, int shoujiaWidth, int guishuWidth, int dizhiZiShu, int orderBy, int height, int total, int border, string quyuLogo, string dizhiLogo, string borderColor, string bgcolor)
    {
        StringBuilder sb = new StringBuilder();
        // Works like the personal sale list but reads wanted-to-buy requests from YX_QiuGou,
        // filtered to checked, still-published rows typed 个人求购 (personal wanted-to-buy). Its
        // columns carry the CS_ prefix.
        string sqlQuery = "SELECT top " + total + " *  FROM YX_QiuGou AS A  inner join YX_QuYu AS B on A.Area_ID=B.Area_ID WHERE A.CS_IsCheck=1 and A.CS_PublishDay>0 and A.CS_Type='个人求购'";
        // orderBy 1 sorts by newest publish date, 2 by most hits, and any other value by the
        // highest CS_YuYueNum, all descending.
        if (orderBy == 1)
        {
            sqlQuery = sqlQuery + " ORDER BY A.CS_PublishDate DESC";
        }
        else if (orderBy == 2)
        {
            sqlQuery = sqlQuery + " ORDER BY A.CS_Hit DESC";
        }
        else
        {
            sqlQuery = sqlQuery + " ORDER BY A.CS_YuYueNum DESC";
        }
        SqlConnection myConnection = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            myConnection.Open();
        }
        catch (Exception myException)
        {
            ShowMsg.Show_Msg("查询数据库中的房屋求购信息失败！详细信息：" + myException.Message.ToString() + "");
        }
        SqlCommand myCommand = new SqlCommand(sqlQuery, myConnection);
        SqlDataReader myReader = myCommand.ExecuteReader();
        // The heading labels are the same five titles used by the sale list, so the price column
        // header is 售价 here as well.
        sb.Append("<table  border=" + border + " cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed; border-collapse:collapse\" class=\"hei1\">");
        sb.Append("<tr><td width=" + quyuWidrh + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 区域</strong></td>");
        sb.Append("<td width=" + dizhiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 地址</strong></td>");
        sb.Append("<td width=" + mianjiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 面积</strong></td>");
        sb.Append("<td width=" + shoujiaWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 售价</strong></td>");
        sb.Append("<td width=" + guishuWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 归属</strong></td></tr></table>");

        sb.Append("<table border=" + border + " cellspacing=\"0\" style=\"border-collapse:collapse\" bordercolor=" + borderColor + ">");
        try
        {
            while (myReader.Read())
            {
                // Buyers give ranges, so size and price are built from their min and max columns.
                // For example, 80 and 120 become 80-120平米. If both ends are null, the text is just
                // -平米.
                string size = myReader["CS_SizeMin"].ToString() + "-" + myReader["CS_SizeMax"].ToString() + "平米";
                string Price = myReader["CS_PriceMin"].ToString() + "-" + myReader["CS_PriceMax"].ToString() + "万元";

                sb.Append("<tr>");
                // Truncation is based on the wanted estate address CS_XiaoQuDZ with the same
                // dizhiZiShu rule. Links go to DetailQiuGou.aspx keyed by CS_BianHao.
                if (myReader["CS_XiaoQuDZ"].ToString().Length > dizhiZiShu)
                {
                    sb.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + Enc(myReader["Area_Name"]) + "</td>");
                    sb.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailQiuGou.aspx?CS_BianHao=" + Enc(myReader["CS_BianHao"]) + "' target=_blank>" + Enc(myReader["CS_XiaoQuDZ"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");
                    sb.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuGou.aspx?CS_BianHao=" + Enc(myReader["CS_BianHao"]) + "' target=_blank>" + Enc(size) + "</a></td>");
                    sb.Append("<td width=" + shoujiaWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuGou.aspx?CS_BianHao=" + Enc(myReader["CS_BianHao"]) + "' target=_blank>" + Enc(Price) + "</a></td>");
                    sb.Append("<td width=" + guishuWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuGou.aspx?CS_BianHao=" + Enc(myReader["CS_BianHao"]) + "' target=_blank>个人用户</a></td>");

                }
                else
                {
                    sb.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + Enc(myReader["Area_Name"]) + "</td>");
                    sb.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailQiuGou.aspx?CS_BianHao=" + Enc(myReader["CS_BianHao"]) + "' target=_blank>" + Enc(myReader["CS_XiaoQuDZ"]) + "</a></td>");
                    sb.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuGou.aspx?CS_BianHao=" + Enc(myReader["CS_BianHao"]) + "' target=_blank>" + Enc(size) + "</a></td>");
                    sb.Append("<td width=" + shoujiaWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuGou.aspx?CS_BianHao=" + Enc(myReader["CS_BianHao"]) + "' target=_blank>" + Enc(Price) + "</a></td>");
                    sb.Append("<td width=" + guishuWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuGou.aspx?CS_BianHao=" + Enc(myReader["CS_BianHao"]) + "' target=_blank>个人用户</a></td>");

                }

                sb.Append("</tr>");

            }
        }
        catch
        {
        }
        finally
        {
            // Reading errors are swallowed by the empty catch, so a partial table may be returned.
            // The reader and connection are closed and disposed here in every case.
            myReader.Close();
            myReader.Dispose();
            myConnection.Close();
            myConnection.Dispose();
        }

        sb.Append("</table>");
        return (sb.ToString());
    }
    #endregion
}
