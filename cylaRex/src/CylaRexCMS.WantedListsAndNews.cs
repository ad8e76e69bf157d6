/*
 * Reads house listings, wanted ads and CMS articles from SQL Server and turns them into HTML
 * fragments returned as strings. Each method builds its own SELECT text from a TOP count, a type
 * filter and an ORDER BY, opens its own SqlConnection from YXSQL.SQLConnString, walks the rows
 * with a SqlDataReader, and appends cells or links to a StringBuilder. Most text columns are
 * passed through HttpUtility.HtmlEncode, and long address or title text is cut to a caller-given
 * character count with "..." appended. The methods share no state, so they can be called in any
 * order; only the three static ones wrap connection failures in MyException.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using CylaRex.InterfaseHtml;
public partial class CylaRexCMS:IHtmlTag
{
    /// <summary>
    /// 长期求租求购
    /// </summary>
    /// <param name="type">租房还是购房</param>
    /// <param name="total">显示数量</param>
    /// <param name="orderBy">是否降序</param>
    /// <param name="showZiShu">显示字数</param>
    /// <param name="width1">宽度1</param>
    /// <param name="width2">宽度2</param>
    /// <param name="width3">宽度3</param>
    /// <param name="width4">宽度4</param>
    public static string Hope_DuanQiCQZ(int type,int total,int orderBy, int showZiShu, int width1, int width2, int width3, int width4)
    {
        // Builds one HTML table of short-term entries: type 1 reads cylarexhire (wanted ads) and
        // any other value reads cylarexrental (listings). Each row links to chuZuXX.aspx.
        StringBuilder strReturn = new StringBuilder();
        // total falls back to 6 when its string form fails CleanString.IsNumber or when it is zero
        // or negative, so after both checks total is at least 1.
        if (!CleanString.IsNumber(Convert.ToString(total)))
        {
            total = 6;
        }
        if (total <= 0)
        {
            total = 6;
        }
        // orderBy falls back to 0 when it fails the check; any value other than 1 gives descending
        // order below.
        if (!CleanString.IsNumber(Convert.ToString(orderBy)))
        {
            orderBy = 0;
        }

        string strTemp;
        // The area join differs by table: te_Area and area_id are compared as char(20) strings,
        // while cylarexrental joins area_id directly.
        if (type == 1)
        {
            // Type 1 keeps only cylarexhire rows whose TE_HireNum is 1.
            strTemp = "select　top 10 * from cylarexhire a inner join yx_area b on convert(char(20),a.te_Area)=convert(char(20),b.area_id) where a.TE_HireNum=1";
            // The TOP count comes straight from total, so total 8 yields "SELECT  top 8 * from
            // cylarexhire ...".
            if (total != 0)
            {
                strTemp = "SELECT  top " + total + " * from cylarexhire a inner join yx_area b on convert(char(20),a.te_Area)=convert(char(20),b.area_id) where a.TE_HireNum=1";
            }
        }
        else
        {
            // Every type other than 1 keeps only cylarexrental rows whose HR_HouseShortHireTime is
            // 1.
            strTemp = "select　top 10 * from cylarexrental a inner join yx_area b on a.area_id=b.area_id where a.HR_HouseShortHireTime=1 ";
            if (total != 0)
            {
                strTemp = "SELECT  top " + total + " * from cylarexrental a inner join yx_area b on a.area_id=b.area_id where a.HR_HouseShortHireTime=1 ";
            }
        }
        // orderBy 1 sorts by te_id or hr_id ascending; 0 and every other value sort by the same
        // column descending.
        if (orderBy == 1)
        {
            if (type == 1)
            {
                strTemp += "  order by a.te_id";
            }
            else
            {
                strTemp += "  order by a.hr_id";
            }
        }
        else
        {
            if (type == 1)
            {
                strTemp += "  order by a.te_id desc";
            }
            else
            {
                strTemp += "  order by a.hr_id desc";
            }
        }
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        // A failure to open is rethrown as MyException with code "1001", and the original
        // exception is not kept.
        try
        {
            conn.Open();
        }
        catch (Exception)
        {
            throw new MyException("1001", "数据库连接出错!");
        }
        SqlCommand cmd = new SqlCommand(strTemp, conn);
        string qiuGouMin, qiuGouMax, danWei;
        string shiMin, shiMax, tingMin, tingMax;
        string danWei2;
        // An error from ExecuteReader reaches the caller as it is, not as MyException, because
        // this call sits outside both try blocks.
        SqlDataReader dr = cmd.ExecuteReader();
        // The header row ends with an opened <tr> that the first data row fills; the four widths
        // are written into the header and into every data cell.
        if (type == 1)
        {
            strReturn.Append("<table><tr><td width='" + width1 + "'><b>所在区域</b></td><td width='" + width2 + "'><b>房屋地址</b></td><td width='" + width3 + "'><b>房屋要求</b></td><td width='" + width4 + "'><b>租金范围</b></td></tr><tr>");
        }
        else
        {
            strReturn.Append("<table><tr><td width='" + width1 + "'><b>所在区域</b></td><td width='" + width2 + "'><b>房屋地址</b></td><td width='" + width3 + "'><b>房屋户型</b></td><td width='" + width4 + "'><b>房屋租金</b></td></tr><tr>");
        }
        // Any exception while reading rows is swallowed by the empty catch, so the caller gets the
        // rows built so far followed by the closing tags.
        try
        {
            while (dr.Read())
            {
                if (type == 1)
                {
                    // An empty price bound is replaced by fixed text; a non-empty bound is encoded
                    // and followed by 至 before the unit is appended in the fourth cell.
                    if (dr["TE_HireMin"].ToString() == "")
                    {
                        qiuGouMin = "售价待定或";
                    }
                    else
                    {
                        qiuGouMin = HttpUtility.HtmlEncode(dr["TE_HireMin"].ToString()) + "至";
                    }
                    if (dr["TE_HireMax"].ToString() == "")
                    {
                        qiuGouMax = "售价待定或";
                    }
                    else
                    {
                        qiuGouMax = HttpUtility.HtmlEncode(dr["TE_HireMax"].ToString()) + "至";
                    }
                    danWei = HttpUtility.HtmlEncode(dr["TE_HireUnit"].ToString());
                    // Each of the four room and hall bounds shows the 不限 text when empty, or the
                    // encoded value with 室 or 厅 appended; the third cell joins the lower pair and
                    // the upper pair with 或.
                    if (dr["TE_HouseHoldA"].ToString() == "")
                    {
                        shiMin = "不限室";
                    }
                    else
                    {
                        shiMin = HttpUtility.HtmlEncode(dr["TE_HouseHoldA"].ToString()) + "室";
                    }
                    if (dr["TE_HouseHoldB"].ToString() == "")
                    {
                        shiMax = "不限室";
                    }
                    else
                    {
                        shiMax = HttpUtility.HtmlEncode(dr["TE_HouseHoldB"].ToString()) + "室";
                    }
                    if (dr["TE_HouseOfficeA"].ToString() == "")
                    {
                        tingMin = "不限厅";
                    }
                    else
                    {
                        tingMin = HttpUtility.HtmlEncode(dr["TE_HouseOfficeA"].ToString()) + "厅";
                    }
                    if (dr["TE_HouseOfficeB"].ToString() == "")
                    {
                        tingMax = "不限厅";
                    }
                    else
                    {
                        tingMax = HttpUtility.HtmlEncode(dr["TE_HouseOfficeB"].ToString()) + "厅";
                    }
                    // An address longer than showZiShu is cut to its first showZiShu characters
                    // plus "..."; with showZiShu 5 a nine-character address shows five characters
                    // and the dots, while one of five characters or fewer is shown whole.
                    if (dr["TE_SmoallArea"].ToString().Length > showZiShu)
                    {
                        strReturn.Append("<td width='" + width1 + "'>" + HttpUtility.HtmlEncode(dr["area_name"].ToString()) + "</td>");
                        strReturn.Append("<td width='" + width2 + "'><a href=chuZuXX.aspx?TE_ID=" + dr["TE_ID"].ToString() + ">" + HttpUtility.HtmlEncode(dr["TE_SmoallArea"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                        strReturn.Append("<td width='" + width3 + "'>" + shiMin + tingMin + "或" + shiMax + tingMax + "</td>");
                        strReturn.Append("<td width='" + width4 + "'>" + qiuGouMin + qiuGouMax + danWei + "</td>");
                    }
                    else
                    {
                        strReturn.Append("<td width='" + width1 + "'>" + HttpUtility.HtmlEncode(dr["area_name"].ToString()) + "</td>");
                        strReturn.Append("<td width='" + width2 + "'><a href=chuZuXX.aspx?TE_ID=" + dr["TE_ID"].ToString() + ">" + HttpUtility.HtmlEncode(dr["TE_SmoallArea"].ToString()) + "</a></td>");
                        strReturn.Append("<td width='" + width3 + "'>" + shiMin + tingMin + "或" + shiMax + tingMax + "</td>");
                        strReturn.Append("<td width='" + width4 + "'>" + qiuGouMin + qiuGouMax + danWei + "</td>");
                    }
                    // Each row ends with "</tr><tr>", so a new row is already open after the last
                    // record and is closed at the end.
                    strReturn.Append("</tr><tr>");
                }
                else
                {
                    // Unit codes "1", "2" and "3" pick per day, per month and per quarter; any
                    // other value, including an empty column, gives per year.
                    if (dr["HR_HouseHirePriceUnit"].ToString() == "1")
                    {
                        danWei2 = "元/天";
                    }
                    else if (dr["HR_HouseHirePriceUnit"].ToString() == "2")
                    {
                        danWei2 = "元/月";
                    }
                    else if (dr["HR_HouseHirePriceUnit"].ToString() == "3")
                    {
                        danWei2 = "元/季";
                    }
                    else
                    {
                        danWei2 = "元/年";
                    }
                    if (dr["smallarea_address"].ToString().Length > showZiShu)
                    {
                        strReturn.Append("<td width='" + width1 + "'>" + HttpUtility.HtmlEncode(dr["area_name"].ToString()) + "</td>");
                        // Rental rows also link to chuZuXX.aspx under the TE_ID parameter name,
                        // but pass HR_ID as its value.
                        strReturn.Append("<td width='" + width2 + "'><a href=chuZuXX.aspx?TE_ID=" + dr["HR_ID"].ToString() + ">" + HttpUtility.HtmlEncode(dr["smallarea_address"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                        // Room, hall and bath counts are written as stored, with no fallback text
                        // for empty columns.
                        strReturn.Append("<td width='" + width3 + "'>" + HttpUtility.HtmlEncode(dr["HR_Household"].ToString()) + "室" + HttpUtility.HtmlEncode(dr["HR_HouseOffice"].ToString()) + "厅" + HttpUtility.HtmlEncode(dr["HR_HouseWash"].ToString()) + "卫</td>");
                        strReturn.Append("<td width='" + width4 + "'>" + HttpUtility.HtmlEncode(dr["HR_HouseHirePrice"].ToString()) + danWei2 + "</td>");
                    }
                    else
                    {
                        strReturn.Append("<td width='" + width1 + "'>" + HttpUtility.HtmlEncode(dr["area_name"].ToString()) + "</td>");
                        strReturn.Append("<td width='" + width2 + "'><a href=chuZuXX.aspx?TE_ID=" + dr["HR_ID"].ToString() + ">" + HttpUtility.HtmlEncode(dr["smallarea_address"].ToString()) + "</a></td>");
                        strReturn.Append("<td width='" + width3 + "'>" + HttpUtility.HtmlEncode(dr["HR_Household"].ToString()) + "室" + HttpUtility.HtmlEncode(dr["HR_HouseOffice"].ToString()) + "厅" + HttpUtility.HtmlEncode(dr["HR_HouseWash"].ToString()) + "卫</td>");
                        strReturn.Append("<td width='" + width4 + "'>" + HttpUtility.HtmlEncode(dr["HR_HouseHirePrice"].ToString()) + danWei2 + "</td>");
                    }
                    strReturn.Append("</tr><tr>");
                }
            }
        }
        catch
        {
        }
        finally
        {
            // The reader is closed before the connection, and this runs even after an error
            // swallowed above.
            dr.Close();
            dr.Dispose();
            conn.Close();
            conn.Dispose();
        }
        // Closes the row left open after the last record, or right after the header when no rows
        // were read.
        strReturn.Append("</tr></table>");
        return strReturn.ToString();
    }
    /// <summary>
    /// 租售房源助记
    /// </summary>
    /// <param name="saleType">出售1或出租2</param>
    /// <param name="total">显示数量</param>
    /// <param name="tableHeight">表格高度</param>
    /// <param name="orderBy">是否倒序</param>
    /// <param name="showZiShu">显示字数</param>
    /// <param name="width1">所在区域宽度</param>
    /// <param name="width2">室厅卫宽度</param>
    /// <param name="width3">面积宽度</param>
    /// <param name="width4">价格宽度</param>
    public static string Hope_ZJChuShou(int saleType, int total,int tableHeight, int orderBy, int showZiShu, int width1, int width2, int width3, int width4)
    {
        // Builds a table of sale (saleType 1) or rental (any other value) listings from CylaRex,
        // each linking to showchushou.aspx in a new window.
        StringBuilder strReturn = new StringBuilder();
        // total that fails the check or is zero or negative becomes 0, which picks the TOP 10
        // query below; total -5 gives top 10, total 4 gives top 4.
        if (!CleanString.IsNumber(Convert.ToString(total)))
        {
            total = 0;
        }
        if (total <= 0)
        {
            total = 0;
        }

        if (!CleanString.IsNumber(Convert.ToString(orderBy)))
        {
            orderBy = 0;
        }

        string strTemp;
        // saleType 1 selects house_type 1 and every other value selects house_type 2.
        if (saleType == 1)
        {
            if (total != 0)
            {
                strTemp = "SELECT   top " + total + "  * FROM CylaRex where house_type=1";
            }
            else
            {
                strTemp = "SELECT   top 10 * FROM CylaRex where house_type=1";
            }
        }
        else
        {
            if (total != 0)
            {
                strTemp = "SELECT   top " + total + "  * FROM CylaRex where house_type=2";
            }
            else
            {
                strTemp = "SELECT   top 10 * FROM CylaRex where house_type=2";
            }
        }
        // orderBy 1 sorts by house_id ascending; any other value sorts descending.
        if (orderBy == 1)
        {
            strTemp += "  ORDER BY house_id";
        }
        else
        {
            strTemp += " ORDER BY house_id DESC";
        }
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (Exception)
        {
            // Same connection-failure code "1001" as in the other listing methods.
            throw new MyException("1001", "数据库连接出错!");
        }
        SqlCommand cmd = new SqlCommand(strTemp, conn);
        string s, t, w;
        SqlDataReader dr;
        // Any error while executing or reading discards the HTML built so far and is rethrown as
        // MyException "1002"; the finally block still closes the connection.
        try
        {
            dr = cmd.ExecuteReader();
            strReturn.Append("<table border=\"0\" align=\"center\" cellpadding=\"2\" cellspacing=\"1\"><tr>");
            while (dr.Read())
            {
                // Each record's cells are appended after an opening <td>, and the record is
                // finished with "</td></tr>".
                strReturn.Append("<td>");
                // s, t and w fall back to "0" for empty room, hall and bath columns; only the
                // short-address branch uses them, while the long-address branch encodes the raw
                // columns.
                if (dr["houseroomnum"].ToString() == "")
                {
                    s = "0";
                }
                else
                {
                    s = HttpUtility.HtmlEncode(dr["houseroomnum"].ToString());
                }
                if (dr["houseofficenum"].ToString() == "")
                {
                    t = "0";
                }
                else
                {
                    t = HttpUtility.HtmlEncode(dr["houseofficenum"].ToString());
                }
                if (dr["housewashnum"].ToString() == "")
                {
                    w = "0";
                }
                else
                {
                    w = HttpUtility.HtmlEncode(dr["housewashnum"].ToString());
                }
                // Addresses longer than showZiShu are cut to showZiShu characters plus "..."; both
                // the area cell and the address cell take width1.
                if (dr["addrinfo"].ToString().Length > showZiShu)
                {
                    strReturn.Append("<td width='" + width1 + "'>" + HttpUtility.HtmlEncode(dr["Area_Name"].ToString()) + "</td>");
                    strReturn.Append("<td align=\"left\" width='" + width1 + "'><a href=showchushou.aspx?house_id=" + dr["house_id"].ToString() + " target=_blank>" + HttpUtility.HtmlEncode(dr["addrinfo"].ToString().Substring(0, showZiShu)) + "...</td>");
                    strReturn.Append("<td align=\"center\" width='" + width2 + "'>" + HttpUtility.HtmlEncode(dr["houseroomnum"].ToString()) + "室" + HttpUtility.HtmlEncode(dr["houseofficenum"].ToString()) + "厅" + HttpUtility.HtmlEncode(dr["housewashnum"].ToString()) + "卫</td>");
                    strReturn.Append("<td align=\"center\" width='" + width3 + "'>" + HttpUtility.HtmlEncode(dr["housesize1"].ToString()) + "平米</td>");
                    // The price cell shows inputprice followed directly by the countexpress text,
                    // both encoded.
                    strReturn.Append("<td align=\"center\" width='" + width4 + "'>" + HttpUtility.HtmlEncode(dr["inputprice"].ToString()) + HttpUtility.HtmlEncode(dr["countexpress"].ToString()) + "</td>");
                    strReturn.Append("</td></tr>");
                }
                else
                {
                    strReturn.Append("<td width='" + width1 + "'>" + HttpUtility.HtmlEncode(dr["Area_Name"].ToString()) + "</td>");
                    strReturn.Append("<td width='" + width1 + "' align=\"left\" height=\"21\"><a href=showchushou.aspx?house_id=" + dr["house_id"].ToString() + " target=_blank>" + HttpUtility.HtmlEncode(dr["addrinfo"].ToString()) + "</td>");
                    strReturn.Append("<td align=\"center\" width='" + width2 + "'>" + s + "室" + t + "厅" + w + "卫</td>");
                    strReturn.Append("<td align=\"center\" width='" + width3 + "'>" + HttpUtility.HtmlEncode(dr["housesize1"].ToString()) + "平米</td>");
                    strReturn.Append("<td align=\"center\" width='" + width4 + "'>" + HttpUtility.HtmlEncode(dr["inputprice"].ToString()) + HttpUtility.HtmlEncode(dr["countexpress"].ToString()) + "</td>");
                    strReturn.Append("</td></tr>");
                }
            }
            strReturn.Append("</tr></table>");
        }
        catch (Exception)
        {
            throw new MyException("1002", "读取出租房源时出错!");
        }
        finally
        {
            conn.Close();
            conn.Dispose();
        }
        return strReturn.ToString();
    }
    /// <summary>
    /// 房源求购
    /// </summary>
    /// <param name="type">求租1或求购2</param>
    /// <param name="width1">区域宽度</param>
    /// <param name="width2">地址宽度</param>
    /// <param name="width3">室厅卫宽度</param>
    /// <param name="width4">面积宽度</param>
    /// <param name="width5">价格宽度</param>
    /// <param name="total">显示数量</param>
    /// <param name="showZiShu">显示字数</param>
    public static string Hope_QiuGou(int type, int width1, int width2, int width3, int width4, int width5, int total, int showZiShu)
    {
        // total gets no normalisation here: 0 picks TOP 10 and any other value goes straight into
        // the TOP clause.
        StringBuilder strReturn = new StringBuilder();
        string strTemp;
        // type 1 selects CS_Type 1 and every other value selects CS_Type 2, each joined to yx_area
        // for the area name.
        if (type == 1)
        {
            if (total != 0)
            {
                strTemp = "SELECT   top " + total + "  * FROM YX_CoustomerSouce a inner join yx_area b on a.cs_area=b.area_id where a.CS_Type=1";
            }
            else
            {
                strTemp = "SELECT   top 10 * FROM YX_CoustomerSouce a inner join yx_area b on a.cs_area=b.area_id where a.CS_Type=1";
            }
        }
        else
        {
            if (total != 0)
            {
                strTemp = "SELECT   top " + total + "  * FROM YX_CoustomerSouce a inner join yx_area b on a.cs_area=b.area_id where a.CS_Type=2";
            }
            else
            {
                strTemp = "SELECT   top 10 * FROM YX_CoustomerSouce a inner join yx_area b on a.cs_area=b.area_id where a.CS_Type=2";
            }
        }
        // Ordering is fixed, with the highest CS_ID first and no caller option.
        strTemp += " order by a.CS_ID DESC";
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (Exception)
        {
            // A failure to open is rethrown as MyException "1001".
            throw new MyException("1001", "数据库连接出错!");
        }
        SqlCommand cmd = new SqlCommand(strTemp, conn);
        SqlDataReader dr;
        try
        {
            dr = cmd.ExecuteReader();
            strReturn.Append("<table align=\"left\"><tr>");
            while (dr.Read())
            {
                strReturn.Append("<td>");
                string s;
                // When CS_HouseType is empty the cell shows 不限; otherwise it shows the CS_HomeType
                // column with 室 appended.
                if (dr["CS_HouseType"].ToString() == "")
                {
                    s = "不限";
                }
                else
                {
                    s = HttpUtility.HtmlEncode(dr["CS_HomeType"].ToString()) + "室";
                }
                // Size and price are shown as ranges; size 60 and 90 gives "60至90平米", and price 50
                // and 80 gives "50至80万元".
                string t = HttpUtility.HtmlEncode(dr["CS_SizeMin"].ToString()) + "至" + HttpUtility.HtmlEncode(dr["CS_SizeMax"].ToString()) + "平米";
                string w = HttpUtility.HtmlEncode(dr["CS_PriceMin"].ToString()) + "至" + HttpUtility.HtmlEncode(dr["CS_PriceMax"].ToString()) + "万元";
                // cs_smoallarea longer than showZiShu is cut to that many characters plus "...";
                // the link opens showQiuGou.aspx for the row's CS_ID in a new window.
                if (dr["cs_smoallarea"].ToString().Length > showZiShu)
                {
                    strReturn.Append("<td width='" + width1 + "'>" + HttpUtility.HtmlEncode(dr["area_name"].ToString()) + "</td>");
                    strReturn.Append("<td align=\"left\" width='" + width2 + "'><a href=showQiuGou.aspx?CS_ID=" + dr["CS_ID"].ToString() + " target=_blank>" + HttpUtility.HtmlEncode(dr["cs_smoallarea"].ToString().Substring(0, showZiShu)) + "...</td>");
                    strReturn.Append("<td align=\"center\" width='" + width3 + "'>" + s + "</td>");
                    strReturn.Append("<td align=\"center\" width='" + width4 + "'>" + t + "</td>");
                    strReturn.Append("<td align=\"center\" width='" + width5 + "'>" + w + "</td>");
                    strReturn.Append("</td></tr>");
                }
                else
                {
                    strReturn.Append("<td width='" + width1 + "'>" + HttpUtility.HtmlEncode(dr["area_name"].ToString()) + "</td>");
                    strReturn.Append("<td align=\"left\" width='" + width2 + "'><a href=showQiuGou.aspx?CS_ID=" + dr["CS_ID"].ToString() + " target=_blank>" + HttpUtility.HtmlEncode(dr["cs_smoallarea"].ToString()) + "</td>");
                    strReturn.Append("<td align=\"center\" width='" + width3 + "'>" + s + "</td>");
                    strReturn.Append("<td align=\"center\" width='" + width4 + "'>" + t + "</td>");
                    strReturn.Append("<td align=\"center\" width='" + width5 + "'>" + w + "</td>");
                    strReturn.Append("</td></tr>");
                }
            }
            strReturn.Append("</tr></table>");
        }
        catch (Exception)
        {
            // Any error while executing or reading is rethrown as MyException "1002", and the
            // partial HTML is dropped.
            throw new MyException("1002", "读取房源求购信息时出错!");
        }
        finally
        {
            conn.Close();
            conn.Dispose();
        }
        return strReturn.ToString();
    }
    /// <summary>
    /// 资讯文章
    /// </summary>
    public string Hope_ZiXun(int totol,int brNum, string logo, int showZishu, int classID, int leibie, int shijian, int width1, int width2, int width3)
    {
        // A logo of "*" means no logo; any other value is written as raw, unencoded HTML before
        // every title.
        if (logo == "*")
        {
            logo = "";
        }
        StringBuilder strReturn = new StringBuilder();
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        // The connection is opened without a wrapper, so an open failure reaches the caller as the
        // provider's own exception.
        conn.Open();
        // Takes the newest totol articles of the class classID, joined to YX_Article_CMSClass so
        // the class name is available for each row.
        string strTemp = "select top " + totol + " * from YX_CmsArticle a inner join YX_Article_CMSClass b on a.YX_NewsClass=b.YX_ID where a.YX_NewsClass="+classID+" order by a.yx_id desc";
        SqlCommand cmd = new SqlCommand(strTemp, conn);
        SqlDataReader dr = cmd.ExecuteReader();
        // index counts rendered articles; after every brNum-th article row-closing markup is
        // appended, so brNum 2 breaks after articles 2, 4, 6 and so on.
        int index = 0;
        strReturn.Append("<table border=\"0\"><tr>");
        while (dr.Read())
        {
            // leibie 1 adds a red cell holding the class name in 【】 brackets before each title.
            if (leibie == 1)
            {
                strReturn.Append("<td width='" + width1 + "' align=\"center\"><font color=\"red\">【" + HttpUtility.HtmlEncode(dr["YX_ClassName"].ToString()) + "】</font></td>");
            }
            // Titles longer than showZishu are cut to that many characters plus "..."; each title
            // links to YX_DetailNew.aspx for the article's YX_ID.
            if (dr["yx_newstitle"].ToString().Length > showZishu)
            {
                strReturn.Append("<td width='" + width2 + "'>");
                strReturn.Append(logo + "&nbsp;&nbsp;&nbsp;<a href=YX_DetailNew.aspx?YX_ID=" + dr["YX_ID"].ToString() + " target=blank>" + HttpUtility.HtmlEncode(dr["yx_newstitle"].ToString().Substring(0, showZishu)) + "...</a></td>");
            }
            else
            {
                strReturn.Append("<td width='" + width2 + "'>");
                strReturn.Append(logo + "&nbsp;&nbsp;&nbsp;<a href=YX_DetailNew.aspx?YX_ID=" + dr["YX_ID"].ToString() + " target=blank>" + HttpUtility.HtmlEncode(dr["yx_newstitle"].ToString()) + "</a></td>");
            }
            // shijian 1 adds a date cell made of the first ten characters of YX_AddTime's string
            // form.
            if (shijian == 1)
            {
                strReturn.Append("<td width='" + width3 + "' align=\"center\">" + dr["YX_AddTime"].ToString().Substring(0, 10) + "</td>");
            }
            index++;
            if (index % brNum == 0)
            {
                strReturn.Append("</tr></tr>");
            }
        }
        // The reader and connection are closed only when the loop finishes without an exception.
        dr.Close();
        conn.Close();
        strReturn.Append("</tr></table>");
        return strReturn.ToString();
    }
    /// <summary>
    /// 资讯导航
    /// </summary>
    public string Hope_ZiXunDH(int ispic)
    {
        // Builds a row of links, one per top-level class whose YX_ParentID is 0, each pointing to
        // YX_ZXindex2.aspx with that class's YX_ID; no table markup is written.
        StringBuilder strReturn = new StringBuilder();
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        SqlCommand cmd = new SqlCommand("select * from YX_Article_CMSClass where YX_ParentID=0",conn);
        SqlDataReader dr= cmd.ExecuteReader();
        while (dr.Read())
        {
            // ispic 0 writes the class name alone; any other value puts a 10×10 image before it,
            // and both forms keep eight non-breaking spaces inside the link as spacing.
            if (ispic == 0)
            {
                strReturn.Append("<a href=YX_ZXindex2.aspx?YX_ID=" + dr["YX_ID"].ToString() + ">" + HttpUtility.HtmlEncode(dr["YX_ClassName"].ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</a>");
            }
            else
            {
                strReturn.Append("<a href=YX_ZXindex2.aspx?YX_ID=" + dr["YX_ID"].ToString() + "><img src=\"IMAGES/WELCOME.GIF\" WIDTH=\"10\"height=\"10\"/>" + HttpUtility.HtmlEncode(dr["YX_ClassName"].ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</a>");
            }
        }
        // The reader is closed before the connection, and only after every class has been read.
        dr.Close();
        conn.Close();
        return strReturn.ToString();
    }
    
}
