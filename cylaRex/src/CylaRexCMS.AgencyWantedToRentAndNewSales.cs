/*
 * Builds two HTML listing tables straight from SQL Server: one of agency rent-wanted records and
 * one of the newest houses for sale. Each static method adds a TOP clause and an ORDER BY chosen
 * by orderBy to a fixed query. It opens a connection with YXSQL.SQLConnString and reads the rows
 * forward with a SqlDataReader. It writes a header table, then a body table with one row per
 * record, where each data cell links to a detail page keyed by the record number. Database text is
 * HTML-encoded, long addresses are cut to a character limit, and the finished markup comes back as
 * one string.
 */
using AjaxPro;
using System;
using System.Data.SqlClient;
using System.Text;
using System.Web;

public partial class CylaRexCMS: CylaRex.InterfaseHtml.IHtmlTag
{


    //中介-在租房源html
    public static string Hope_ZhongJieQZ(int quyuWidrh, int dizhiWidth, int huxingWidth, int mianjiWidth, int zujinWidth, int guishuWidth, int dizhiZiShu, int guishuZiShu, int orderBy, int height, int total, int border, string quyuLogo, string dizhiLogo, string borderColor, string bgcolor)
    {
        StringBuilder TableNR = new StringBuilder();//创建一个新的StringBuilder对象
        // The row cap is written straight into the SQL text, so total 10 gives "SELECT top 10 *
        // FROM YX_ZhongJieQZ". Every column read in the loop below, including Area_Name and
        // AC_ShopName, must come back from this one source, or the reader indexer throws.
        string strSQL = "SELECT top " + total + " *  FROM YX_ZhongJieQZ";
        # region 初始化关键字


        // orderBy 1 lists the newest published first and 2 lists by hit count. Any other value,
        // including 0 or a negative number, falls through to the sort by reservation count.
        if (orderBy == 1)
        {

            strSQL = strSQL + " ORDER BY TE_PublishDate DESC";
        }
        else if (orderBy == 2)
        {

            strSQL = strSQL + " ORDER BY TE_Hit DESC";
        }
        else
        {

            strSQL = strSQL + " ORDER BY TE_YuYueNum DESC";
        }




        #endregion

        // This one connection serves the reader for the whole loop and is closed only after the
        // reader is closed.
        SqlConnection sqlconn1 = new SqlConnection(YXSQL.SQLConnString);
        try
        {

            sqlconn1.Open();
        }


        catch (Exception errinfo)
        {
            ShowMsg.Show_Msg("查询数据库中的房屋出租信息失败！详细信息：" + (errinfo.Message.ToString() + "\n\n"));
        }




        string strHouseLX;
        string strHouseZJ;
        string strHouseMJ;

        SqlDataReader objSDR;
        SqlCommand objSqlCmd = new SqlCommand(strSQL, sqlconn1);
        // The reader needs the connection opened above. Rows arrive one at a time in the order set
        // by the ORDER BY clause.
        objSDR = objSqlCmd.ExecuteReader();

        #region HTML拼接


        // The header row sits in its own table, closed at the end of the header cells, before the
        // body table starts. Header and body columns line up only because the same width values
        // are used in both tables.
        TableNR.Append("<table  border=" + border + " cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed; border-collapse:collapse\" class=\"hei1\">");

        TableNR.Append("<tr><td width=" + quyuWidrh + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 区域</strong></td>");
        TableNR.Append("<td width=" + dizhiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 地址</strong></td>");
        TableNR.Append("<td width=" + huxingWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 户型</strong></td>");
        TableNR.Append("<td width=" + mianjiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 面积</strong></td>");
        TableNR.Append("<td width=" + zujinWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 租金</strong></td>");
        TableNR.Append("<td width=" + guishuWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong>归属</strong></td></tr></table>");


        TableNR.Append("<table border=" + border + " cellspacing=\"0\" style=\"border-collapse:collapse\" bordercolor=" + borderColor + ">");

        while (objSDR.Read())
        {

            // Builds a layout range from two sets of bounds. For example, HouseHoldA 2, OfficeA 1,
            // HouseHoldB 3 and OfficeB 2 give "2室1厅-3室2厅". The joined string is encoded as a
            // whole.
            strHouseLX = HttpUtility.HtmlEncode(objSDR["TE_HouseHoldA"].ToString() + "室" + objSDR["TE_HouseOfficeA"].ToString()
                + "厅-" + objSDR["TE_HouseHoldB"].ToString() + "室" + objSDR["TE_HouseOfficeB"].ToString() + "厅");
            // Rent and size are shown as min--max ranges, so TE_HireMin 800 and TE_HireMax 1200
            // give "800--1200元/月". A DBNull column turns into an empty string through ToString,
            // which gives "--元/月".
            strHouseZJ = HttpUtility.HtmlEncode(objSDR["TE_HireMin"].ToString() + "--" + objSDR["TE_HireMax"].ToString() + "元/月");
            strHouseMJ = HttpUtility.HtmlEncode(objSDR["TE_SizeMin"].ToString() + "--" + objSDR["TE_SizeMax"].ToString() + "平米");
            string strAreaName = HttpUtility.HtmlEncode(objSDR["Area_Name"].ToString());
            // The encoded record number goes into the link to DetailQiuZu.aspx in every data cell
            // of the row.
            string strBianHao = HttpUtility.HtmlEncode(objSDR["TE_BianHao"].ToString());

            TableNR.Append("<tr>");
            // Four branches cover the cases where the address, the shop name, both or neither are
            // over their limits. The cells they write differ only in the address and shop-name
            // text. Length counts UTF-16 chars, so each Chinese character counts as one.
            if (objSDR["TE_SmallArea"].ToString().Length > dizhiZiShu)
            {
                // Substring runs only when the text is longer than its limit, so the cut length
                // stays in range for any limit of zero or more.
                if (objSDR["AC_ShopName"].ToString().Length > guishuZiShu)
                {
                    // quyuLogo and dizhiLogo are added without encoding, so any markup they hold
                    // reaches the page as is.
                    TableNR.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + strAreaName + "</td>");
                    // The address is encoded after it is cut, so the limit counts raw characters
                    // and not entities. For example, with dizhiZiShu 6, "A&B Garden Road" becomes
                    // "A&amp;B Ga..." on the page.
                    TableNR.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(objSDR["TE_SmallArea"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");
                    TableNR.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + strHouseLX + "</a></td>");
                    TableNR.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + strHouseMJ + "</a></td>");
                    TableNR.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + strHouseZJ + "</a></td>");
                    // The shop name is cut to guishuZiShu characters with no "..." marker, unlike
                    // the address. With a limit of 4, "ABCDEFG" shows as "ABCD".
                    TableNR.Append("<td width=" + guishuWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(objSDR["AC_ShopName"].ToString().Substring(0, guishuZiShu)) + "</a></td>");

                }
                else
                {
                    TableNR.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + strAreaName + "</td>");
                    TableNR.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(objSDR["TE_SmallArea"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");
                    TableNR.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + strHouseLX + "</a></td>");
                    TableNR.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + strHouseMJ + "</a></td>");
                    TableNR.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + strHouseZJ + "</a></td>");
                    // The test is strictly greater, so a shop name whose length equals guishuZiShu
                    // is shown whole.
                    TableNR.Append("<td width=" + guishuWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(objSDR["AC_ShopName"].ToString()) + "</a></td>");

                }
            }
            else
            {

                if (objSDR["AC_ShopName"].ToString().Length > guishuZiShu)
                {
                    TableNR.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + strAreaName + "</td>");
                    // A short address is shown whole with no "..."; with dizhiZiShu 10, a
                    // 10-character address keeps all 10.
                    TableNR.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(objSDR["TE_SmallArea"].ToString()) + "</a></td>");
                    TableNR.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + strHouseLX + "</a></td>");
                    TableNR.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + strHouseMJ + "</a></td>");
                    TableNR.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + strHouseZJ + "</a></td>");
                    TableNR.Append("<td width=" + guishuWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(objSDR["AC_ShopName"].ToString().Substring(0, guishuZiShu)) + "</a></td>");

                }
                else
                {
                    TableNR.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + strAreaName + "</td>");
                    TableNR.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(objSDR["TE_SmallArea"].ToString()) + "</a></td>");
                    TableNR.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + strHouseLX + "</a></td>");
                    TableNR.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + strHouseMJ + "</a></td>");
                    TableNR.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + strHouseZJ + "</a></td>");
                    TableNR.Append("<td width=" + guishuWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + strBianHao + "' target=_blank>" + HttpUtility.HtmlEncode(objSDR["AC_ShopName"].ToString()) + "</a></td>");

                }
            }
            TableNR.Append("</tr>");




        }
        TableNR.Append("</table>");
        // The reader keeps the connection busy until it is closed, so it is closed first.
        objSDR.Close();
        sqlconn1.Close();

        // The result is the header table followed by the body table. When the query returns no
        // rows, the body table is empty but the header still appears.
        return TableNR.ToString();
        #endregion
    }



    //最新出售index_hope_zxcs
    public static string Hope_ZuiXinCS(int quyuWidrh, int dizhiWidth, int mianjiWidth, int shoujiaWidth, int guishuWidth, int dizhiZiShu, int orderBy, int height, int total, int border, string quyuLogo, string dizhiLogo, string borderColor, string bgcolor)
    {
        StringBuilder TableNR = new StringBuilder();//创建一个新的StringBuilder对象
        // Only rows with House_IsCheck 1 and a House_ReleaseDay above zero are listed. The inner
        // join to YX_QuYu on Area_ID supplies Area_Name, so a listing with no matching area row is
        // left out.
        string strSQL = "SELECT top " + total + " *  FROM YX_ChuShou AS A  inner join YX_QuYu AS B on A.Area_ID=B.Area_ID WHERE A.House_IsCheck=1 and A.House_ReleaseDay>0";

        # region 初始化关键字

        // orderBy 1 lists the newest published first and 2 lists by hit count. Any other value
        // falls through to the sort by comment count.
        if (orderBy == 1)
        {

            strSQL = strSQL + " ORDER BY A.House_PublishDate DESC";
        }
        else if (orderBy == 2)
        {

            strSQL = strSQL + " ORDER BY A.House_Hit DESC";
        }
        else
        {

            strSQL = strSQL + " ORDER BY A.House_CommentNum DESC";
        }





        #endregion

        SqlConnection sqlconn1 = new SqlConnection(YXSQL.SQLConnString);
        try
        {

            // The same connection is used by the reader below and is closed after it at the end of
            // the method.
            sqlconn1.Open();
        }


        catch (Exception errinfo)
        {
            ShowMsg.Show_Msg("查询数据库中的房屋出售信息失败！详细信息：" + (errinfo.Message.ToString() + "\n\n"));
        }




        SqlDataReader objSDR;
        SqlCommand objSqlCmd = new SqlCommand(strSQL, sqlconn1);
        objSDR = objSqlCmd.ExecuteReader();
        #region HTML拼接


        // The header has four columns: area, address, size and price. Each body row below also
        // writes exactly four cells.
        TableNR.Append("<table  border=" + border + " cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed; border-collapse:collapse\" class=\"hei1\">");
        TableNR.Append("<tr><td width=" + quyuWidrh + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 区域</strong></td>");
        TableNR.Append("<td width=" + dizhiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 地址</strong></td>");
        TableNR.Append("<td width=" + mianjiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 面积</strong></td>");
        TableNR.Append("<td width=" + shoujiaWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 售价</strong></td>");

        TableNR.Append("</tr></table>");
        TableNR.Append("<table border=" + border + " cellspacing=\"0\" style=\"border-collapse:collapse\" bordercolor=" + borderColor + ">");

        while (objSDR.Read())
        {

            string strAreaName = HttpUtility.HtmlEncode(objSDR["Area_Name"].ToString());
            string strBianHao = HttpUtility.HtmlEncode(objSDR["House_BianHao"].ToString());
            // strAddr is the full encoded address. It is the visible text when the address is
            // short, and it is the mz value in every link of the row.
            string strAddr = HttpUtility.HtmlEncode(objSDR["House_Addrinfo"].ToString());
            string strSize = HttpUtility.HtmlEncode(objSDR["House_Size1"].ToString());
            string strPrice = HttpUtility.HtmlEncode(objSDR["House_InputPrice"].ToString());

            TableNR.Append("<tr>");
            // The test is strictly greater, so an address of exactly dizhiZiShu characters is
            // shown whole. With a limit of 8, a 12-character address shows its first 8 characters
            // plus "...".
            if (objSDR["House_Addrinfo"].ToString().Length > dizhiZiShu)
            {

                TableNR.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + strAreaName + "</td>");
                // Even when the visible address is cut, the mz value in the link still carries the
                // full address.
                TableNR.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailChuShou.aspx?House_BianHao=" + strBianHao + "&mz=" + strAddr + "' target=_blank>" + HttpUtility.HtmlEncode(objSDR["House_Addrinfo"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");
                // Units are appended after encoding: House_Size1 85 shows as "85平米" and
                // House_InputPrice 120 shows as "120万元".
                TableNR.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuShou.aspx?House_BianHao=" + strBianHao + "&mz=" + strAddr + "' target=_blank>" + strSize + "平米</a></td>");
                TableNR.Append("<td width=" + shoujiaWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuShou.aspx?House_BianHao=" + strBianHao + "&mz=" + strAddr + "' target=_blank>" + strPrice + "万元</a></td>");

            }
            else
            {

                TableNR.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + strAreaName + "</td>");
                TableNR.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailChuShou.aspx?House_BianHao=" + strBianHao + "&mz=" + strAddr + "' target=_blank>" + strAddr + "</a></td>");
                TableNR.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuShou.aspx?House_BianHao=" + strBianHao + "&mz=" + strAddr + "' target=_blank>" + strSize + "平米</a></td>");
                TableNR.Append("<td width=" + shoujiaWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailChuShou.aspx?House_BianHao=" + strBianHao + "&mz=" + strAddr + "' target=_blank>" + strPrice + "万元</a></td>");

            }
            TableNR.Append("</tr>");


        }
        TableNR.Append("</table>");

        // The reader is closed before the connection it holds.
        objSDR.Close();
        sqlconn1.Close();
        // The caller gets the header table and the body table as one string; with no matching
        // rows, only the header shows.
        return TableNR.ToString();
        #endregion
    }
}
