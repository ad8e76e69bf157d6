/*
 * Builds HTML fragments that list rental records from SQL Server so pages can embed them. Each of
 * the three static methods builds a SELECT from its arguments, opens its own connection from
 * YXSQL.SQLConnString and reads the rows once with a SqlDataReader. For each row it appends table
 * markup to a StringBuilder and returns the result as a string. Text read from the database goes
 * through HttpUtility.HtmlEncode, while logo, color and size arguments are concatenated as given.
 * The methods share no state, and each closes its reader and connection before returning.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;

public partial class CylaRexCMS : CylaRex.InterfaseHtml.IHtmlTag
{
    //推荐出租
    public static string Hope_TuiJianCZ(int total, int tableHeight, int tableWidth, int imgWidth, int imgHeight, int orderBy, int showZiShu, int brNum, int bigBorder, int border, string bigBorderColor, string borderColor)
    {
        // Builds a grid of recommended listings, one inner table per query row, showing the
        // default picture, the community name and a rooms-and-price line, each linked to
        // DetailChuZu.aspx by HR_BianHao.
        StringBuilder sb = new StringBuilder();
        string query;
        // Only checked rows with a positive HR_PublishPeriod, flagged HR_IsCommend, and joined to
        // a picture with TP_IsDefault=1 qualify. The total argument goes straight after TOP, so
        // total 8 yields at most 8 cells.
        query = "SELECT top " + total + " *  FROM YX_ChuZu AS A  inner join YX_TuPian AS B on A.HR_BianHao=B.TP_BianHao WHERE A.HR_IsCheck=1 and A.HR_PublishPeriod>0 and A.HR_IsCommend=1 and B.TP_IsDefault=1";
        // None of the branches adds DESC, so every order here is ascending. Any orderBy other than
        // 1 or 2 sorts by HR_PublishDate.
        if (orderBy == 1)
        {
            //按点击率排序
            query = query + "  ORDER BY A.HR_Hit";
        }
        else if (orderBy == 2)
        {
            //按评论次数排序
            query = query + " ORDER BY A.HR_CommentNum";
        }
        else
        {
            //按更新时间排序
            query = query + " ORDER BY A.HR_PublishDate";
        }

        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);


        //数据库连接出错时
        try
        {
            conn.Open();   //连接数据库
        }
        catch (System.Exception ex)   //如果数据库连接失败
        {
            // After reporting through ShowMsg.Show_Msg, execution carries on to ExecuteReader with
            // the same connection object.
            ShowMsg.Show_Msg("数据库连接出错！详细信息：" + ex.Message.ToString() + "");
        }
        string MyAddress, MyPrice, ImgID;
        SqlCommand oCmd = new SqlCommand(query, conn);
        //输出检索出的推荐信息
        System.Data.SqlClient.SqlDataReader reader;
        // currentPage counts the cells already placed in the current grid row, starting at 1 for
        // the first cell.
        int currentPage = 1;
        reader = oCmd.ExecuteReader();
        // The outer table takes bigBorder and bigBorderColor. Each listing's inner table takes
        // border and borderColor.
        sb.Append("<table cellpadding=\"0\" cellspacing=\"0\" bordercolor='" + bigBorderColor + "' style=\"border-collapse:collapse\" border='" + bigBorder + "'>");
        sb.Append("<tr>");
        try
        {
            while (reader.Read())
            {
                // An empty price column is replaced by the fixed placeholder text, so the price
                // line is never blank.
                if (reader["HR_HouseHirePrice"].ToString().Length == 0)
                {
                    MyPrice = "售价待定";
                }
                else
                {
                    MyPrice = reader["HR_HouseHirePrice"].ToString();

                }
                // When the row has no picture name, the image falls back to UpLoad/default.gif.
                if (reader["TP_Name"].ToString().Length == 0)
                {
                    ImgID = "default.gif";
                }
                else
                {
                    ImgID = reader["TP_Name"].ToString();
                }
                // Builds the room text from two columns: HR_Household 3 and HR_HouseOffice 2 give
                // "3室2厅".
                MyAddress = reader["HR_Household"].ToString() + "室" + reader["HR_HouseOffice"].ToString() + "厅";
                // Names longer than showZiShu are cut. A 10-character name with showZiShu 6 shows
                // its first 6 characters plus "...". Names of showZiShu characters or fewer are
                // shown whole by the else branch. A negative showZiShu makes Substring throw, and
                // the empty catch below then ends the loop.
                if (reader["HR_XiaoQuDZ"].ToString().Length > showZiShu)//只显示部分名称
                {
                    sb.Append("<td><table border=" + border + " bordercolor='"+ borderColor + "' width='" + tableWidth + "' height='" + tableHeight + "' border=\"1\" cellpadding=\"0\" cellspacing=\"0\">");
                    sb.Append("<tr><td width=\"10\" bordercolor=\"#FF9900\"></td>");
                    sb.Append("<td width=\"10\"><a href='DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(reader["HR_BianHao"].ToString()) + "'  target=_blank><img src='UpLoad/" + HttpUtility.HtmlEncode(ImgID) + "' width='" + imgWidth + "' height='" + imgHeight + "' border='0' /></a></td><td width=\"10\"></td></tr>");
                    sb.Append("<tr><td  align=\"center\" colspan=\"3\" style=\"border-bottom:#333333 1px dashed\"><a href='DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(reader["HR_BianHao"].ToString()) + "'  target=_blank>" + HttpUtility.HtmlEncode(reader["HR_XiaoQuDZ"].ToString().Substring(0, showZiShu)) + "...<br></a></td></tr><tr><td align=\"center\" colspan=\"3\">" + HttpUtility.HtmlEncode(MyAddress) + "&nbsp;&nbsp;" + HttpUtility.HtmlEncode(MyPrice) + HttpUtility.HtmlEncode(reader["HR_HouseHirePriceUnit"].ToString()) + "</td></tr>");
                    sb.Append("</table></td>");
                }
                else
                {
                    // This branch differs from the one above only in the untruncated name and in
                    // which spacer cell carries the orange bordercolor.
                    sb.Append("<td><table border=" + border + " bordercolor='" + borderColor + "' width='" + tableWidth + "' height='" + tableHeight + "' border=\"1\" cellpadding=\"0\" cellspacing=\"0\">");
                    sb.Append("<tr><td width=\"10\"></td>");
                    sb.Append("<td width=\"10\"><a href='DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(reader["HR_BianHao"].ToString()) + "'  target=_blank><img src='UpLoad/" + HttpUtility.HtmlEncode(ImgID) + "' width='" + imgWidth + "' height='" + imgHeight + "' border='0' /></td><td width=\"10\" bordercolor=\"#FF9900\"></a></td></tr>");
                    sb.Append("<tr><td  align=\"center\" colspan=\"3\" style=\"border-bottom:#333333 1px dashed\"><a href='DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(reader["HR_BianHao"].ToString()) + "'  target=_blank>" + HttpUtility.HtmlEncode(reader["HR_XiaoQuDZ"].ToString()) + "<br></a></td></tr><tr><td align=\"center\" colspan=\"3\">" + HttpUtility.HtmlEncode(MyAddress) + "&nbsp;&nbsp;" + HttpUtility.HtmlEncode(MyPrice) + HttpUtility.HtmlEncode(reader["HR_HouseHirePriceUnit"].ToString()) + "</td></tr>");
                    sb.Append("</table></td>");
                }
                //换行
                if (currentPage == brNum)
                {
                    
                    // Closes the grid row after brNum cells. With brNum 3 the counter runs 1, 2,
                    // 3, the row breaks, and the counter resets to 0 and is incremented back to 1.
                    // A brNum of 0 or less is never matched, so all cells stay in one row. When
                    // the row count is a multiple of brNum, the output ends with an empty row.
                    sb.Append("</tr><tr>");
                    currentPage = 0;
                }

                currentPage++;
            }
        }
        catch
        {
        }
        finally
        {
            // The finally block runs whether the loop ends normally or its exception is swallowed.
            // Either way the reader and connection are released, and the cells appended so far are
            // still closed off by the line after it.
            reader.Close();
            reader.Dispose();

            conn.Close();
            conn.Dispose();  //关闭数据库连接
        }
        sb.Append("</tr></table>");
        return sb.ToString();
    }

    //精品小区出租
    public static string Hope_JingPinXiaoQuCZ(int total, int dizhiZiShu, int orderBy, int XQmingchengWidth, int taoshuWidth, int xiangxiWidth, int border, int height, string borderColor, string bgColor, string xiaoquLogo)
    {
        // Lists communities by how many qualifying listings each has, two communities per table
        // row, each linked to JingPinXiaoQuCZ.aspx with the community name in the query string.
        StringBuilder sb = new StringBuilder();
       
        //查询数据库记录
        string query;
	    // GROUP BY counts the listings per HR_XiaoQuDZ as Total, and TOP applies to the groups.
	    // With total 10 the method returns at most 10 communities, those with the most listings
	    // first.
	    query = "SELECT top "+total+" COUNT(*) AS Total,HR_XiaoQuDZ FROM YX_ChuZu where HR_PublishPeriod>0 and HR_IsCheck=1 GROUP BY HR_XiaoQuDZ  ORDER BY Total DESC,";
        // orderBy only settles ties between equal counts: 1 sorts those names ascending, and any
        // other value sorts them descending.
        if (orderBy == 1)
        {
            query = query+"HR_XiaoQuDZ ASC";
        }
        else
        {
            query = query+"HR_XiaoQuDZ DESC";
        }

        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        //数据库连接出错时
        try
        {
            conn.Open();
        }
        catch (System.Exception ex)
        {
            ShowMsg.Show_Msg("查询数据库中的房屋出租信息失败！详细信息：" + ex.Message.ToString() + "");
        }
        SqlCommand oCmd = new SqlCommand(query, conn);
        //输出检索出的出租信息
        System.Data.SqlClient.SqlDataReader reader;
	    int currentPage=1;
        reader = oCmd.ExecuteReader();
        // The header is a separate table that repeats the three titles twice. Its columns line up
        // with the data table only because both use the same width arguments.
        sb.Append("<table  border=" + border + " cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed;border-collapse:collapse\" class=\"hei1\">");
        sb.Append("<tr><td width=" + XQmingchengWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong>小区名称</strong></td>");
        sb.Append("<td width=" + taoshuWidth + " align=\"left\" valign=\"middle\"><strong>套数</strong></td>");
        sb.Append("<td width=" + xiangxiWidth + " align=\"left\" valign=\"middle\"><strong>详细</strong></td>");
        sb.Append("<td width=" + XQmingchengWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong>小区名称</strong></td>");
        sb.Append("<td width=" + taoshuWidth + " align=\"left\" valign=\"middle\"><strong>套数</strong></td>");
        sb.Append("<td width=" + xiangxiWidth + " align=\"left\" valign=\"middle\"><strong>详细</strong></td>");
        sb.Append("</tr></table>");
        sb.Append("<table border=" + border + " cellspacing=\"0\" style=\"border-collapse:collapse\">");
        sb.Append("<tr>");
        
        // Each community adds three cells: name, count followed by "套", and a "详细" link.
        while (reader.Read())
        {
            // Names longer than dizhiZiShu are cut to that many characters plus "..."; shorter or
            // equal names appear whole.
            if (reader["HR_XiaoQuDZ"].ToString().Length > dizhiZiShu)//地址只显示部分地址
            {
                // The name is URL-encoded for the query string and then HTML-encoded for the
                // attribute. xiaoquLogo is inserted as raw markup in front of the link.
                sb.Append("<td width=" + XQmingchengWidth + " height=\"24\" align=\"left\" valign=\"middle\">" + xiaoquLogo + "<a href='JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=" + HttpUtility.HtmlEncode(HttpContext.Current.Server.UrlEncode(reader["HR_XiaoQuDZ"].ToString())) + "' target=_blank >" + HttpUtility.HtmlEncode(reader["HR_XiaoQuDZ"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");
                sb.Append("<td width=" + taoshuWidth + " align=\"left\" valign=\"middle\">" + HttpUtility.HtmlEncode(reader["Total"].ToString()) + "套</td>");
                sb.Append("<td width=" + xiangxiWidth + " align=\"left\" valign=\"middle\"><a href='JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=" + HttpUtility.HtmlEncode(HttpContext.Current.Server.UrlEncode(reader["HR_XiaoQuDZ"].ToString())) + "' target=_blank>详细</a></td>");
            }
            else
            {
                sb.Append("<td width=" + XQmingchengWidth +" height=\"24\" align=\"left\" valign=\"middle\">"+xiaoquLogo+"<a href='JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=" + HttpUtility.HtmlEncode(HttpContext.Current.Server.UrlEncode(reader["HR_XiaoQuDZ"].ToString())) + "' target=_blank >" + HttpUtility.HtmlEncode(reader["HR_XiaoQuDZ"].ToString()) + "</a></td>");
                sb.Append("<td width=" + taoshuWidth + " align=\"left\" valign=\"middle\">" + HttpUtility.HtmlEncode(reader["Total"].ToString()) + "套</td>");
                sb.Append("<td width=" + xiangxiWidth + " align=\"left\" valign=\"middle\"><a href='JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=" + HttpUtility.HtmlEncode(HttpContext.Current.Server.UrlEncode(reader["HR_XiaoQuDZ"].ToString())) + "' target=_blank>详细</a></td>");
            }
            
            // currentPage is 1 for the first community. After the 2nd, 4th and each later even
            // community, "</tr>" is appended, so each closed row holds two communities. No new
            // "<tr>" is appended after it.
            if (currentPage % 2 == 0)
            {
                sb.Append("</tr>");
            }
            currentPage++;
        }
        sb.Append("</tr></table>");
        // This method has no try/finally, so these closes run only when the loop finishes without
        // an exception.
        reader.Close();
        conn.Close();  //关闭数据库连接
        return sb.ToString();
    }


    //最新出租
    public static string Hope_GeRenCZ(int zuixinCZ, int quyuWidrh, int dizhiWidth, int huxingWidth, int mianjiWidth, int zujinWidth, int dizhiZiShu, int orderBy, int height, int total, int border, string quyuLogo, string dizhiLogo, string borderColor, string bgcolor)
    {
        // Lists the newest or most active rental listings as five-column rows (area, address,
        // layout, size, rent), every cell after the first linking to DetailChuZu.aspx by
        // HR_BianHao.
        StringBuilder sb = new StringBuilder();

        string query;
        // The join with YX_QuYu on Area_ID supplies Area_Name for the first column, and TOP total
        // caps the number of rows.
        query = "SELECT top "+total+" *  FROM YX_ChuZu AS A  inner join YX_QuYu AS B on A.Area_ID=B.Area_ID WHERE A.HR_IsCheck=1 and A.HR_PublishPeriod>0 ";
        // Only zuixinCZ 0 narrows the list to that HR_Type value; any other value keeps every
        // type.
        if (zuixinCZ == 0)//只取个人出租
        {
            query = query+" and A.HR_Type='个人出租'";
        }
        // All three orders are descending. 1 sorts by publish date, 2 by hits, and any other value
        // by comment count.
        if (orderBy == 1)
        {
            //按更新时间降序
            query = query + " ORDER BY A.HR_PublishDate DESC";
        }
        else if (orderBy == 2)
        {
           //按点击率降序
            query = query + " ORDER BY A.HR_Hit DESC";
        }
        else
        {
            //按评论数降序
            query = query + " ORDER BY A.HR_CommentNum DESC";
        }

        //创建数据库连接
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        //数据库连接出错时
        try
        {
            conn.Open();
        }
        catch (System.Exception ex)
        {
            ShowMsg.Show_Msg("查询数据库中的房屋出租信息失败！详细信息：" + ex.Message.ToString() + "");
        }
        string MyAddress, MyPrice;

        SqlCommand oCmd = new SqlCommand(query, conn);
        //输出检索出的个人信息
        System.Data.SqlClient.SqlDataReader reader;
        reader = oCmd.ExecuteReader();
        // The five headers sit in their own table, so they line up with the data rows only through
        // the shared width arguments.
        sb.Append("<table  border=" + border + " cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed; border-collapse:collapse\" class=\"hei1\">");
        sb.Append("<tr><td width=" + quyuWidrh + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 区域</strong></td>");
        sb.Append("<td width=" + dizhiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 地址</strong></td>");
        sb.Append("<td width=" + huxingWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 户型</strong></td>");
        sb.Append("<td width=" + mianjiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 面积</strong></td>");
        sb.Append("<td width=" + zujinWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 租金</strong></td></tr></table>");
        sb.Append("<table border="+border+" cellspacing=\"0\" style=\"border-collapse:collapse\" bordercolor=" + borderColor + ">");
        while (reader.Read())//输出出租查询窗口 
        {
            // MyAddress uses the same pattern as the recommended grid, for example "2室1厅".
            MyAddress = reader["HR_Household"].ToString() + "室" + reader["HR_HouseOffice"].ToString() + "厅";
            // Price and unit are joined without a placeholder. An empty price shows only the unit.
            MyPrice = reader["HR_HouseHirePrice"].ToString() + reader["HR_HouseHirePriceUnit"].ToString();
            // Each listing becomes exactly one row of five cells, so no row counter is needed
            // here.
            sb.Append("<tr>");


            // Addresses longer than dizhiZiShu are cut to that many characters plus "..."; the two
            // branches differ only in this cell.
            if (reader["HR_XiaoQuDZ"].ToString().Length > dizhiZiShu)//地址只显示部分地址
            {
                // quyuLogo and dizhiLogo are inserted as raw markup, and the height argument sets
                // every cell's height.
                sb.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + HttpUtility.HtmlEncode(reader["Area_Name"].ToString()) + "</td>");
                sb.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(reader["HR_BianHao"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(reader["HR_XiaoQuDZ"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");
                sb.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(reader["HR_BianHao"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(MyAddress) + "</a></td>");
                sb.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(reader["HR_BianHao"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(reader["HR_HouseSize"].ToString()) + "平米</a></td>");
                sb.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(reader["HR_BianHao"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(MyPrice) + "</a></td>");
            }
            else
            {
                sb.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + HttpUtility.HtmlEncode(reader["Area_Name"].ToString()) + "</td>");
                sb.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(reader["HR_BianHao"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(reader["HR_XiaoQuDZ"].ToString()) + "</a></td>");
                sb.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(reader["HR_BianHao"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(MyAddress) + "</a></td>");
                sb.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(reader["HR_BianHao"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(reader["HR_HouseSize"].ToString()) + "平米</a></td>");
                sb.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(reader["HR_BianHao"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(MyPrice) + "</a></td>");
            }
            sb.Append("</tr>");
        }
        sb.Append("</table>");
        // As in the community list, the closes are not in a finally block and run only after a
        // completed loop.
        reader.Close();
        conn.Close();  //关闭数据库连接
        return sb.ToString();
    }
}
