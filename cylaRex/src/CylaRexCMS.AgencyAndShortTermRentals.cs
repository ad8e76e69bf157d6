/*
 * Builds HTML table fragments that list rental housing records read from SQL Server, for a page to
 * embed. Each of the two static methods composes a SELECT limited to `total` rows with an ORDER BY
 * picked by `orderBy`, opens a connection from YXSQL.SQLConnString, and writes a header table
 * followed by a body table with one row per record. The reader and connection are closed in a
 * finally block before the markup is returned as a string. Hope_ZhongJieCZ reads YX_ZhongJieCZ and
 * shows six columns, including a shop name. Hope_DuanQiCZ joins YX_ChuZu to YX_QuYu, keeps checked
 * listings whose short-hire period falls in a set chosen by `chuzuJieXian`, and shows five
 * columns.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Text;
using System.Data.SqlClient;
using CylaRex.InterfaseHtml;



public partial class CylaRexCMS:IHtmlTag
{
    
	/// <summary>
	/// Returns the markup for the YX_ZhongJieCZ listing. The width arguments size each column, and
	/// `dizhiZiShu` and `guishuZiShu` are the character counts above which the address and shop
	/// name are cut. `quyuLogo`, `dizhiLogo`, `border` and `borderColor` are written into the
	/// markup as given, without encoding.
	/// </summary>
	public static string Hope_ZhongJieCZ(int quyuWidrh, int dizhiWidth, int huxingWidth, int mianjiWidth, int zujinWidth, int guishuWidth, int dizhiZiShu, int guishuZiShu, int orderBy, int height, int total, int border,string quyuLogo,string dizhiLogo, string borderColor, string bgcolor)
	{
        StringBuilder s = new StringBuilder();
        // `total` is an int, so only a number can reach the TOP clause. For example, total=10 with
        // orderBy=1 gives "SELECT top 10 * FROM YX_ZhongJieCZ ORDER BY HR_PublishDate DESC".
        String sql = "SELECT top " + total + " *  FROM YX_ZhongJieCZ";
        // orderBy 1 sorts newest first and 2 sorts by hit count. Any other value, including 0 or
        // negative, sorts by comment count.
        if (orderBy == 1)
        { sql += " ORDER BY HR_PublishDate DESC"; }
        else if (orderBy == 2)
        {
            sql += " ORDER BY HR_Hit DESC";
        }
        else { sql += " ORDER BY HR_CommentNum DESC"; }

        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            // When Open throws, the catch reports the message through ShowMsg.Show_Msg and does
            // not return, so the method goes on to the command below.
            conn.Open();
        }
        catch (Exception ex)
        {
            ShowMsg.Show_Msg("查询数据库中的房屋出租信息失败！详细信息：" + ex.Message.ToString() + "");
        }
        String strShi;
        String strPrice;
        // The command is bound to `conn`, so it runs only on that connection, whatever state Open
        // left it in.
        SqlCommand myCommand = new SqlCommand(sql, conn);
        // The reader and connection are closed in the finally block at the end of the method,
        // including when reading rows throws.
        SqlDataReader dr = null;
        try
        {
        // This is inside the try so that the finally block closes the connection even when
        // ExecuteReader throws; `dr` then stays null.
        dr= myCommand.ExecuteReader();
        /*******拼接表格头********/
        s.Append("<table  border="+border+" cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed; border-collapse:collapse\" class=\"hei1\">");
        s.Append("<tr><td width="+quyuWidrh+" height=\"24\" align=\"left\" valign=\"middle\"><strong> 区域</strong></td>");
        s.Append("<td width="+dizhiWidth+" height=\"24\" align=\"left\" valign=\"middle\"><strong> 地址</strong></td>");
        s.Append("<td width="+huxingWidth+" height=\"24\" align=\"left\" valign=\"middle\"><strong> 户型</strong></td>");
        s.Append("<td width="+mianjiWidth+" height=\"24\" align=\"left\" valign=\"middle\"><strong> 面积</strong></td>");
        s.Append("<td width="+zujinWidth+" height=\"24\" align=\"left\" valign=\"middle\"><strong> 租金</strong></td>");
        s.Append("<td width=" + guishuWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong>归属</strong></td></tr></table>");
        s.Append("<table border=" + border + " cellspacing=\"0\" style=\"border-collapse:collapse\" bordercolor=" + borderColor + ">");
        // Each Read produces one tr with six cells. With no rows, the result is the header table
        // plus an empty body table.
        while (dr.Read())
        {
            // For example, HR_Household 2 and HR_HouseOffice 1 give "2室1厅".
            strShi = dr["HR_Household"].ToString() + "室" + dr["HR_HouseOffice"].ToString() + "厅";
            // Price and unit are joined with no separator, so 1500 and "元/月" give "1500元/月".
            strPrice = dr["HR_HouseHirePrice"].ToString() + dr["HR_HouseHirePriceUnit"].ToString();
            s.Append("<tr>");
            
            string strArea = HttpUtility.HtmlEncode(dr["Area_Name"].ToString());
            string strSize = HttpUtility.HtmlEncode(dr["HR_HouseSize"].ToString());
            // The key is URL-encoded so it fits in the query string, then HTML-encoded because it
            // is placed inside a single-quoted href attribute.
            string strBianHao = HttpUtility.HtmlEncode(HttpUtility.UrlEncode(dr["HR_BianHao"].ToString()));
            string strShiHtml = HttpUtility.HtmlEncode(strShi);
            string strPriceHtml = HttpUtility.HtmlEncode(strPrice);
            // Four branches cover whether the address is longer than dizhiZiShu and whether the
            // shop name is longer than guishuZiShu. Only the two cell texts differ between them.
            // With dizhiZiShu=8, a 12-character address shows its first 8 characters plus "...",
            // while an 8-character address shows in full. Cutting happens before HTML encoding, so
            // the count is of raw characters.
            if (dr["HR_XiaoQuDZ"].ToString().Length > dizhiZiShu)
            {
                if (dr["AC_ShopName"].ToString().Length > guishuZiShu)
                {
                    s.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + strArea + "</td>");
                    // Only the address cell gets the area-side logo and a trailing "..." when cut.
                    s.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(dr["HR_XiaoQuDZ"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");
                    // In this method every column except the area links to DetailChuZu.aspx by
                    // HR_BianHao, opened in a new window.
                    s.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + strShiHtml + "</a></td>");
                    s.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + strSize + "平米</a></td>");
                    s.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + strPriceHtml + "</a></td>");
                    // The shop name is cut to guishuZiShu characters with no ellipsis added,
                    // unlike the address.
                    s.Append("<td width=" + guishuWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(dr["AC_ShopName"].ToString().Substring(0, guishuZiShu)) + "</a></td>");
                }
                else
                {
                    s.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + strArea + "</td>");
                    s.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(dr["HR_XiaoQuDZ"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");
                    s.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + strShiHtml + "</a></td>");
                    s.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + strSize + "平米</a></td>");
                    s.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + strPriceHtml + "</a></td>");
                    s.Append("<td width=" + guishuWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(dr["AC_ShopName"].ToString()) + "</a></td>");
                }
            }
            else
            {
                if (dr["AC_ShopName"].ToString().Length > guishuZiShu)
                {
                    s.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + strArea + "</td>");
                    // Here the address is within the limit and is shown whole, and only the shop
                    // name is cut.
                    s.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(dr["HR_XiaoQuDZ"].ToString()) + "</a></td>");
                    s.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + strShiHtml + "</a></td>");
                    s.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + strSize + "平米</a></td>");
                    s.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + strPriceHtml + "</a></td>");
                    s.Append("<td width=" + guishuWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(dr["AC_ShopName"].ToString().Substring(0, guishuZiShu)) + "</a></td>");
                }
                else
                {
                    s.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + strArea + "</td>");
                    s.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(dr["HR_XiaoQuDZ"].ToString()) + "</a></td>");
                    s.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + strShiHtml + "</a></td>");
                    s.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + strSize + "平米</a></td>");
                    s.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + strPriceHtml + "</a></td>");
                    s.Append("<td width=" + guishuWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(dr["AC_ShopName"].ToString()) + "</a></td>");
                }
            }
            // The row closes after whichever branch ran, so each record yields exactly one tr.
            s.Append("</tr>");
        }
        }
        finally
        {
            // `dr` is null when ExecuteReader threw, so it is closed only if it was created. The
            // connection is closed in either case.
            if (dr != null) dr.Close();
            conn.Close();
        }
        /**拼接表格尾******/
        s.Append("</table>");
        // The closing tag is appended after the finally block, so it is reached only when reading
        // finished without an exception.
        return s.ToString();
	}

   
    //短期出租
    public static string Hope_DuanQiCZ(int chuzuJieXian,int quyuWidrh, int dizhiWidth, int huxingWidth, int mianjiWidth, int zujinWidth, int dizhiZiShu, int orderBy, int height, int total, int border, string quyuLogo, string dizhiLogo, string borderColor, string bgcolor)
    {
        StringBuilder s = new StringBuilder();
        // Only rows with HR_IsCheck=1 and a positive HR_PublishPeriod are listed. The join to
        // YX_QuYu supplies Area_Name, so a listing with no matching Area_ID is dropped.
        String sql = "SELECT top " + total + " *  FROM YX_ChuZu AS A  inner join YX_QuYu AS B on A.Area_ID=B.Area_ID WHERE A.HR_IsCheck=1 and A.HR_PublishPeriod>0 ";
        // The three choices widen the allowed short-hire periods. Value 1 allows "within one
        // month", 2 adds "three months", and any other value also adds "half a year".
        if (chuzuJieXian == 1)
        {
            sql += " and A.HR_HouseShortHireTime='一个月以内'";
        }
        else if (chuzuJieXian == 2)
        {
            sql += " and (A.HR_HouseShortHireTime='一个月以内' or A.HR_HouseShortHireTime='三个月')";
        }
        else
        {
            sql += " and (A.HR_HouseShortHireTime='一个月以内' or A.HR_HouseShortHireTime='三个月' or A.HR_HouseShortHireTime='半年')";
        }
        // This uses the same ordering rule as Hope_ZhongJieCZ, with columns qualified by alias A
        // because of the join.
        if (orderBy == 1)
        { sql += " ORDER BY A.HR_PublishDate DESC"; }
        else if (orderBy == 2)
        {
            sql += " ORDER BY A.HR_Hit DESC";
        }
        else { sql += " ORDER BY A.HR_CommentNum DESC"; }

        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (Exception ex)
        {
            // As in the other method, the failure is reported and execution continues to the
            // command.
            ShowMsg.Show_Msg("查询数据库中的房屋出租信息失败！详细信息：" + ex.Message.ToString() + "");
        }
        String strShi;
        String strPrice;
        SqlCommand myCommand = new SqlCommand(sql, conn);
        SqlDataReader dr = null;
        try
        {
        dr = myCommand.ExecuteReader();
        /*******拼接表格头********/
        s.Append("<table  border=" + border + " cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed; border-collapse:collapse\" class=\"hei1\">");
        // This header has five columns and no shop-name column, matching the five cells written
        // per row below.
        s.Append("<tr><td width=" + quyuWidrh + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 区域</strong></td>");
        s.Append("<td width=" + dizhiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 地址</strong></td>");
        s.Append("<td width=" + huxingWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 户型</strong></td>");
        s.Append("<td width=" + mianjiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 面积</strong></td>");
        s.Append("<td width=" + zujinWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 租金</strong></td></tr></table>");
        s.Append("<table border=" + border + " cellspacing=\"0\" style=\"border-collapse:collapse\" bordercolor=" + borderColor + ">");
        while (dr.Read())
        {
            strShi = dr["HR_Household"].ToString() + "室" + dr["HR_HouseOffice"].ToString() + "厅";
            strPrice = dr["HR_HouseHirePrice"].ToString() + dr["HR_HouseHirePriceUnit"].ToString();
            s.Append("<tr>");
            string strArea = HttpUtility.HtmlEncode(dr["Area_Name"].ToString());
            string strSize = HttpUtility.HtmlEncode(dr["HR_HouseSize"].ToString());
            string strBianHao = HttpUtility.HtmlEncode(HttpUtility.UrlEncode(dr["HR_BianHao"].ToString()));
            // HR_ID is encoded the same way as the key and passed as the `id` parameter alongside
            // HR_BianHao.
            string strId = HttpUtility.HtmlEncode(HttpUtility.UrlEncode(dr["HR_ID"].ToString()));
            string strShiHtml = HttpUtility.HtmlEncode(strShi);
            string strPriceHtml = HttpUtility.HtmlEncode(strPrice);
            // Only the address can be cut here. With dizhiZiShu=6, a 10-character address shows 6
            // characters plus "...".
            if (dr["HR_XiaoQuDZ"].ToString().Length > dizhiZiShu)
            {
                s.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + strArea + "</td>");
                // The address is the only link in the row, and it carries both HR_BianHao and id.
                s.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "&id=" + strId + "' target=_blank>" + HttpUtility.HtmlEncode(dr["HR_XiaoQuDZ"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");
                // Room layout, size and price are plain text in this method, not links.
                s.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\">" + strShiHtml + "</td>");
                s.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + strSize + "平米</td>");
                s.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\">" + strPriceHtml + "</td>");
            }
            else
            {
                s.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + strArea + "</td>");
                s.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailChuZu.aspx?HR_BianHao=" + strBianHao + "&id=" + strId + "' target=_blank>" + HttpUtility.HtmlEncode(dr["HR_XiaoQuDZ"].ToString()) + "</a></td>");
                s.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\">" + strShiHtml + "</td>");
                s.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + strSize + "平米</td>");
                s.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\">" + strPriceHtml + "</td>");
            }
            s.Append("</tr>");
        }
        }
        finally
        {
            // The reader and connection are closed here whether or not reading succeeded.
            if (dr != null) dr.Close();
            conn.Close();
        }
        /**拼接表格尾******/
        s.Append("</table>");
        // The result is the header table plus a body table with one row per matched listing, up to
        // `total` rows.
        return s.ToString();

    }
}
