/*
 * Builds HTML fragments for a property-listing site's home and search pages, using the YX_Building
 * tables, and returns each fragment as a string. Each public method runs one SQL query, through
 * YX_Building.Dr or through a SqlConnection opened from the "cylaRex" connection string. It reads
 * the rows in order, appends nested table markup to a StringBuilder, and uses a running counter i
 * with i % brNum to start a new table row. Most column values pass through EncodeHtml before they
 * enter the markup. TuiJianLouPan also writes back: each recommended building it renders gets
 * BU_Clickquantity raised by one, and ZhuYeAnRenQiPaiHang ranks buildings by the sum of that
 * column.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using cylaRex.BLL;
using cylaRex.Model;
using CylaRex.InterfaseHtml;

public partial class CylaRexCMS:IHtmlTag
{
    /// <summary>
    /// Turns any column value into text that can sit inside element content or a single-quoted
    /// attribute. Convert.ToString yields an empty string for null or DBNull, so missing columns
    /// render as blanks instead of throwing.
    /// </summary>
    private static string EncodeHtml(object value)
    {
        // The apostrophe replacement guarantees ' becomes &#39;, because every attribute built in
        // this class is quoted with single quotes, such as src='...'. An unescaped apostrophe
        // would end the attribute early.
        return HttpUtility.HtmlEncode(Convert.ToString(value)).Replace("'", "&#39;");
    }

    /// <summary>
    /// Builds the filtered search-result list from one of three query-string filters: HuXingID,
    /// LeiXingID or JiaGeID. Each filter value selects a fixed SQL string. If no filter matches, an
    /// empty one-row table is returned instead of a query result.
    /// </summary>
    public string jishijiting()
    {
        StringBuilder sb = new StringBuilder();
        // An empty sql here is the signal, checked further down, that no recognised filter value
        // was supplied.
        string sql = "";
        //几室
        if (Convert.ToInt32(HttpContext.Current.Request["HuXingID"]) == 1)
        {
            // Filters household rows by hou_shi and orders by hou_id, newest first. The join is
            // per household row, so a building with several matching households is listed once per
            // household.
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where hou_shi=1 order by a.hou_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["HuXingID"]) == 2)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where hou_shi=2 order by a.hou_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["HuXingID"]) == 3)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where hou_shi=3 order by a.hou_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["HuXingID"]) == 4)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where hou_shi=4 order by a.hou_id desc";
        }
        //楼盘类型
        if (Convert.ToInt32(HttpContext.Current.Request["LeiXingID"]) == 1)
        {
            // The property-type filters match BU_Propertytype by substring with LIKE '%...%'. A
            // building whose type text contains several keywords can therefore appear under more
            // than one LeiXingID.
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where bu_propertytype like '%住宅%' order by b.bu_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["LeiXingID"]) == 2)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where bu_propertytype like '%别墅%' order by b.bu_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["LeiXingID"]) == 3)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where bu_propertytype like '%公寓%' order by b.bu_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["LeiXingID"]) == 4)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where bu_propertytype like '%写字楼%' order by b.bu_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["LeiXingID"]) == 5)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where bu_propertytype like '%商铺%' order by b.bu_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["LeiXingID"]) == 6)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where bu_propertytype like '%商住两用%' order by b.bu_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["LeiXingID"]) == 7)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where bu_propertytype like '%酒店式公寓%' order by b.bu_id desc";
        }
        //价格类型
        if (Convert.ToInt32(HttpContext.Current.Request["JiaGeID"]) == 1)
        {
            // The price bands are contiguous and half-open. Band 1 is below 3000, band 2 is
            // [3000,5000), 3 is [5000,8000), 4 is [8000,12000), 5 is [12000,20000) and 6 is 20000
            // and above. An average price of 5000 therefore falls in band 3.
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where BU_Avgprice<3000 order by b.bu_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["JiaGeID"]) == 2)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where BU_Avgprice>=3000 and BU_Avgprice<5000 order by b.bu_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["JiaGeID"]) == 3)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where BU_Avgprice>=5000 and BU_Avgprice<8000 order by b.bu_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["JiaGeID"]) == 4)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where BU_Avgprice>=8000 and BU_Avgprice<12000 order by b.bu_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["JiaGeID"]) == 5)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where BU_Avgprice>=12000 and BU_Avgprice<20000 order by b.bu_id desc";
        }
        if (Convert.ToInt32(HttpContext.Current.Request["JiaGeID"]) == 6)
        {
            sql = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id where BU_Avgprice>=20000 order by b.bu_id desc";
        }

        // This covers every case where none of the fourteen branches matched, for example
        // HuXingID=9 or no parameters at all.
        if (sql == "")
        {
            return "<table width='100%' border='0' cellspacing='0' cellpadding='0'><tr></tr></table>";
        }
        // The reader comes from YX_Building.Dr, and this method reads it by column name. The
        // SELECT lists above must keep hou_pic, the BU_ columns and bu_id.
        YX_Building bll = new YX_Building();
        SqlDataReader dr = bll.Dr(sql);
        int i = 1;
        sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
        sb.Append("<tr>");
        while (dr.Read())
        {

            sb.Append("<td>");

            sb.Append("<table width='700' border='0' cellpadding='0' cellspacing='0' style='font-family:宋体; font-size:12px;' height='100'>");
            sb.Append("<tr>");
            // Both the picture and the detail button further down open ShowLpInfo.aspx in a new
            // window, keyed by the row's BU_ID.
            sb.Append("<td width='19%' rowspan='6' valign='top'><div style='width:130px;height:120px;border:#999999 1px solid'><a href='#' onclick=window.open('ShowLpInfo.aspx?BU_ID=" + dr["BU_ID"] + "') style='text-decoration:none'><img src='UpLoad/" + EncodeHtml(dr["hou_pic"]) + "' width='130px' height='120px' border='0'></a></div></td>");
            sb.Append("<td width='2%' height='25' align='left' valign='top'>&nbsp;</td>");
            sb.Append("<td width='31%' height='25' align='left' class='dashed'>区域范围:" + EncodeHtml(dr["BU_Region"]) + "</td>");
            sb.Append("<td width='23%' align='left' class='dashed'>楼盘类型:" + EncodeHtml(dr["BU_Propertytype"]) + "</td>");
            sb.Append("<td width='25%' align='left' class='dashed'>楼盘价格:" + EncodeHtml(dr["BU_Avgprice"]) + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='25' align='left' valign='top'>&nbsp;</td>");
            sb.Append("<td height='25' colspan='2' align='left' class='dashed'>开发商:<font color='#FF6600'>" + EncodeHtml(dr["BU_Developer"]) + "</font></td>");
            sb.Append("<td align='left' class='dashed'>楼盘状态:<font color='#FF6600'>" + EncodeHtml(dr["BU_Xq"]) + "</font></td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='25' align='left' valign='top'>&nbsp;</td>");
            sb.Append("<td height='25' align='left' class='dashed'>销售状态:" + EncodeHtml(dr["BU_Salescondition"]) + "</td>");
            sb.Append("<td colspan='2' align='left' class='dashed'>开盘时间:" + EncodeHtml(dr["BU_Openingdate"]) + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='25' align='left' valign='top'>&nbsp;</td>");
            sb.Append("<td height='25' colspan='3' align='left' class='dashed'>销售热线:<font color='#FF6600'>" + EncodeHtml(dr["BU_Hotline"]) + "</font></td>");
            sb.Append(" </tr>");
            sb.Append("<tr>");
            sb.Append(" <td height='22' align='left' valign='top'>&nbsp;</td>");
            sb.Append("<td height='25' align='left'><a href='#' onclick=window.open('ShowLpInfo.aspx?BU_ID=" + dr["BU_ID"] + "') style='text-decoration:none'><img src='images/xx.jpg' width='80' height='22' border='0' /></a></td>");
            sb.Append(" <td align='left'>&nbsp;</td>");
            sb.Append(" <td align='left'>&nbsp;</td>");
            sb.Append("</tr>");
            sb.Append("</table>");

            sb.Append("</td>");
            // i % 1 is zero for every value of i, so each listing is followed by </tr><tr> and
            // gets a row of its own. The closing </tr> after the loop ends the last, empty row.
            if (i % 1 == 0)
            {
                sb.Append("</tr><tr>");
            }
        }
        // The reader is closed only on this normal path. An exception thrown while a row is being
        // formatted leaves it open.
        dr.Close();
        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();

    }

    /// <summary>
    /// 首页的单页 标题描述 (主页热点楼盘模块)
    /// </summary>
    /// <param name="total">显示记录条数</param>
    /// <returns></returns>
    public string ZhuYeAnRenQiPaiHang(int total)
    {
        // Renders a numbered popularity ranking: building name linked to its detail page, followed
        // by the summed click count.
        StringBuilder sb = new StringBuilder();
        //取出前n条记录，按照人气降序排列
        string sql = "select top " + total + " sum(BU_Clickquantity) as renshi,BU_ID,BU_Name,BU_Region from YX_Building group by BU_ID,BU_Name,BU_Region order by renshi desc";
        YX_Building bll = new YX_Building();
        SqlDataReader dr = bll.Dr(sql);

        int i = 1;
        string strIndex = "";

        sb.Append("<table width='100%' border='0' cellpadding='0' cellspacing='0'  style='font-family:宋体; font-size:12px;'>");
        sb.Append(" <tr>");
        sb.Append("<td  align='center' valign='top'>");
        // i starts at 1 and rises once per row, so it is the displayed rank.
        while (dr.Read())
        {
            strIndex = i.ToString();
            // Ranks below 10 are zero-padded to two digits so the column stays aligned: i=3 gives
            // "03", and i=12 stays "12".
            if (i < 10)
            {
                strIndex = strIndex.PadLeft(2, '0');
            }
            else
            {
                strIndex = i.ToString();
            }

            sb.Append(" <table width='96%' height='19' border='0' cellpadding='0' cellspacing='0' style='font-family:'宋体'; font-size:12px;'>");
            sb.Append("<tr>");
            sb.Append("<td width='12%' height='22' align='left' valign='top' bgcolor='#FFFFFF' class='ab' style='font-family:宋体; font-size:12px;'><font color='#CC0000'> " + strIndex.ToString() + " </font><br /></td>");
            sb.Append("<td width='65%' align='left' valign='top' bgcolor='#FFFFFF' style='font-family:宋体; font-size:12px;'><a href='#' onclick=window.open('ShowLpInfo.aspx?BU_ID=" + dr["BU_ID"] + "') style='text-decoration:none'>" + EncodeHtml(dr["bu_name"]) + "</a></td>");
            // renshi is the numeric sum from the query and is written without encoding.
            sb.Append("<td width='23%' align='left' valign='top' bgcolor='#FFFFFF' style='font-family:宋体; font-size:12px;'>" + dr["renshi"] + "</td>");
            sb.Append(" </tr>");
            sb.Append("</table>");

            i++;
        }
        dr.Close();
        sb.Append("</td>");

        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();
    }


    /// <summary>
    /// 首页调用推荐楼盘
    /// </summary>
    /// <param name="total">总条数</param>
    /// <param name="tableHeight">tabelHeight</param>
    /// <param name="tableWidth">tableWidth</param>
    /// <param name="brNum">一行显示个数</param>
    /// <returns></returns>
    public string TuiJianLouPan(int total, int tableHeight, int tableWidth, int brNum)
    {
        // Renders recommended buildings as image cards, brNum per row. Only household rows flagged
        // as default and of type 1 supply the picture.
        StringBuilder sb = new StringBuilder();
        if (!CleanString.IsNumber(Convert.ToString(total)))
        {
            total = 8;
        }
        // Any total of zero or below is replaced by 8. Total is therefore at least 1 when the
        // query is chosen, and the TOP-limited form below is the one that runs.
        if (total <= 0)
        {
            total = 8;
        }
        string sql = "select a.hou_pic,b.bu_name,b.BU_Avgprice,b.bu_id  from YX_Building_Household as a,YX_Building as b where a.bu_id=b.bu_id and b.BU_isRecommendation='1' and a.Hou_Isdefault=1 and a.Hou_Type=1 order by b.bu_id desc";
        if (total != 0)
        {
            sql = "select top " + total + " a.hou_pic,b.bu_name,b.BU_Avgprice,b.BU_ID  from YX_Building_Household as a,YX_Building as b where a.bu_id=b.bu_id and b.BU_isRecommendation='1' and a.Hou_Isdefault=1 and a.Hou_Type=1 order by b.bu_id desc";
        }
        int i = 1;

        YX_Building bll = new YX_Building();
        SqlDataReader dr = bll.Dr(sql);
        sb.Append("<table width='" + tableWidth + "' border='0' cellpadding='0' cellspacing='0' height='" + tableHeight + "' style='font-family:宋体; font-size:12px;margin-top:6px'>");
        sb.Append("<tr>");
        // Each row read here is a building about to be shown, and its click counter is incremented
        // before its card is appended.
        while (dr.Read())
        {
            // Inside a successful Read the reader has rows, so this update runs for every rendered
            // card. It opens a separate connection because the reader still holds the first one.
            if (dr.HasRows)
            {
                string buid = dr["BU_ID"].ToString();
                string cnStr = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
                SqlConnection conn = new SqlConnection(cnStr);
                conn.Open();
                // The parameterised update adds one to BU_Clickquantity. Each rendering of this
                // block adds to the totals that ZhuYeAnRenQiPaiHang sums for its ranking.
                string sql1 = "update YX_Building set BU_Clickquantity=BU_Clickquantity+1 where BU_ID=@BU_ID";
                SqlCommand sqlComm = new SqlCommand(sql1, conn);
                sqlComm.Parameters.AddWithValue("@BU_ID", buid);
                sqlComm.ExecuteNonQuery();
                conn.Close();
            }


            sb.Append("<td>");
            sb.Append("<table width='130px' height='120px' style='font-family:宋体; font-size:12px;'cellpadding='0' cellspacing='0'><tr>");
            // The stored hou_pic value gets the suffix _finally.jpg appended, so the file under
            // Upload/ must carry that suffix.
            sb.Append("<td height='75' align='center' valign='middle'><a href='ShowLpInfo.aspx?BU_ID=" + dr["BU_ID"] + "'  style='text-decoration:none'><img src='Upload/" + EncodeHtml(dr["hou_pic"]) + "_finally.jpg' width=116px height=95px border='0'></a></td>");
            sb.Append("</tr>");
            sb.Append("<tr><td height='20px'  align='center' valign='middle' ><a href='ShowLpInfo.aspx?BU_ID=" + dr["BU_ID"] + "'  style='text-decoration:none'>" + EncodeHtml(dr["bu_name"]) + "</a></td></tr><tr><td  height='10px' align='center' valign='middle'>" + EncodeHtml(dr["BU_Avgprice"]) + "元</td></tr></table>");

            sb.Append("</td>");
            // The row break comes after every brNum-th card. With total=8 and brNum=4, breaks
            // follow cards 4 and 8, and the final break leaves an empty <tr></tr>. A brNum of 0
            // makes the modulo throw DivideByZeroException.
            if (i % brNum == 0)
            {
                sb.Append("</tr><tr>");
            }
            i++;
        }
        dr.Close();
        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();
    }

    /// <summary>
    /// 首页调用最新开盘
    /// </summary>
    /// <param name="total">总条数</param>
    /// <param name="brNum">一行显示个数</param>
    /// <returns></returns>
    public string ZuiXinKaiPan(int total, int brNum)
    {
        // Lists the newest buildings by BU_ID as bullet links to their detail pages.
        StringBuilder sb = new StringBuilder();


        // SELECT * brings back every column, but only BU_ID and BU_Name are read. total becomes
        // the TOP count as given.
        string sql = "select top " + total + " * from YX_Building ORDER BY BU_ID DESC";

        string cnStr = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(cnStr);
        conn.Open();

        // The command and reader use a connection opened here rather than YX_Building.Dr. Both are
        // closed after the loop, reader first.
        SqlCommand sqlComm = new SqlCommand(sql, conn);
        SqlDataReader rder1 = sqlComm.ExecuteReader();

        int i = 1;
        while (rder1.Read())
        {
            sb.Append("<table width='60px' border='0' cellspacing='0' cellpadding='2'>");
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("<table width='120px' border='0' cellspacing='0' cellpadding='0'  style='font-family:宋体; font-size:12px;'>");
            sb.Append("<tr>");
            sb.Append("<td><a href='ShowLpInfo.aspx?BU_ID=" + rder1["BU_ID"] + "'  style='text-decoration:none'>·" + EncodeHtml(rder1["BU_Name"]) + "</a></td>");
            sb.Append("</tr>");
            sb.Append("</table>");
            sb.Append("</td>");
            // Row breaks follow the same rule as the other list builders: after every brNum-th
            // entry, with brNum=0 throwing.
            if (i % brNum == 0)
            {
                sb.Append("</tr><tr>");
            }
            i++;
        }
        rder1.Close();
        conn.Close();
        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();
    }

    /// <summary>
    /// 首页回复楼盘排行榜
    /// </summary>
    /// <param name="tophang">排行的人数</param>
    /// <param name="brNum">一行显示几条数据</param>
    /// <returns></returns>
    public string RePingLouPan(int tophang, int brNum)
    {
        // Lists the most-commented buildings, using comment counts grouped by bu_id and bu_name.
        StringBuilder sb = new StringBuilder();
        //取出前n条记录，按照评论数降序排列，同时显示对应的楼盘名称
        string sql = "select top " + tophang + " count(*) as total,bu_id,bu_name  from YX_Building_Commentar group by bu_id,bu_name order by total desc";


        YX_Building bll = new YX_Building();
        SqlDataReader dr = bll.Dr(sql);

        int i = 1;
        while (dr.Read())
        {
            // Only buildings with at least two comments are rendered. i advances only for those,
            // so row breaks count shown entries and skip filtered ones.
            if (Convert.ToInt32(dr["total"]) >= 2)
            {
                sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='2' style='font-family:宋体; font-size:12px;'>");
                sb.Append("<tr>");
                sb.Append("<td>");
                sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
                sb.Append("<tr>");
                sb.Append("<td><a href='ShowLpInfo.aspx?BU_ID=" + dr["BU_ID"] + "'  style='text-decoration:none'>·" + EncodeHtml(dr["BU_Name"]) + "</a></td>");
                sb.Append("</tr>");
                sb.Append("</table>");
                sb.Append("</td>");
                if (i % brNum == 0)
                {
                    sb.Append("</tr><tr>");
                }
                i++;
            }
        }
        dr.Close();
        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();
    }


    /// <summary>
    /// 首页调用最新楼盘
    /// </summary>
    /// <param name="total">总条数((大于2))</param>
    /// <param name="brNum">一行显示几个（最好3个）</param>
    /// <param name="tableHeight">设置表格高度</param>
    /// <param name="tableWidth">设置表格宽度</param>
    /// <returns></returns>
    public string newloupan(int total, int tableWidth, int tableHeight, int brNum)
    {
        // Renders the newest buildings as wide cards with picture, name, average price, sales
        // status, opening date, hotline and developer.
        StringBuilder sb = new StringBuilder();
        // Total below 1 falls back to 6. The parameter order here is (total, tableWidth,
        // tableHeight, brNum), which differs from TuiJianLouPan's (total, tableHeight, tableWidth,
        // brNum).
        if (!CleanString.IsNumber(Convert.ToString(total)))
        {
            total = 6;
        }
        if (total <= 0)
        {
            total = 6;
        }
        // Like TuiJianLouPan, it joins on the default type-1 household picture, but it does not
        // filter on the recommendation flag.
        string sql = "select top " + total + " a.hou_pic,b.bu_name,b.BU_Avgprice,b.BU_Salescondition,b.BU_Openingdate,b.BU_Hotline,b.BU_Developer,b.bu_id  from YX_Building_Household as a,YX_Building as b where a.bu_id=b.bu_id and Hou_Isdefault=1 and a.Hou_Type=1 order by b.bu_id desc";

        int i = 1;

        string cnStr = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(cnStr);
        conn.Open();

        SqlCommand sqlComm = new SqlCommand(sql, conn);
        SqlDataReader rder1 = sqlComm.ExecuteReader();

        // The outer table has a fixed width of 638 and each card is 291 wide.
        sb.Append("<table border='0' cellpadding='0' cellspacing='0' width=638>");
        sb.Append("<tr>");
        while (rder1.Read())
        {
            sb.Append("<td>");
            sb.Append("<table width='291' border='0' style='font-family:宋体; font-size:12px'>");
            sb.Append("<tr>");
            sb.Append("<td colspan='2'><table width='291' border='0' class='bk3'>");
            sb.Append("<tr>");
            sb.Append("<td width='111' height='93'><a href='ShowLpInfo.aspx?BU_ID=" + rder1["BU_ID"] + "'  style='text-decoration:none'><img src='Upload/" + EncodeHtml(rder1["hou_pic"]) + "_finally.jpg' width='105' height='85' border='0'></a></td>");
            sb.Append("<td width='170' valign='top'><table width='100%' border='0' cellpadding='3'>");
            sb.Append("<tr>");
            sb.Append("<td class='rqph'> 楼盘名称: <a href='ShowLpInfo.aspx?BU_ID=" + rder1["BU_ID"] + "'  style='text-decoration:none'>" + EncodeHtml(rder1["bu_name"]) + "</a></td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            // The average price is labelled in 元 here, as TuiJianLouPan labels the same
            // column.
            sb.Append("<td class='rqph'>楼盘均价: " + EncodeHtml(rder1["BU_Avgprice"]) + "&nbsp;元</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td class='rqph'>楼盘状态: " + EncodeHtml(rder1["BU_Salescondition"]) + "</td>");

            sb.Append("</tr>");

            sb.Append("<tr>");
            sb.Append("<td class='rqph'>开盘日期: " + EncodeHtml(rder1["BU_Openingdate"]) + "</td>");
            sb.Append("</tr>");

            sb.Append("</table></td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td colspan='2'>销售热线：" + EncodeHtml(rder1["BU_Hotline"]) + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            // The id lpdeveloper2 here, and lpdeveloper below, are written once per card, so the
            // page ends up with repeated ids when more than one building is shown.
            sb.Append("<td colspan='2'>开发商：<span id='lpdeveloper2'>" + EncodeHtml(rder1["BU_Developer"]) + "</span></td>");
            sb.Append("</tr>");
            sb.Append("</table>");
            sb.Append("<span id='lpdeveloper'></span></td>");
            sb.Append("</tr>");
            sb.Append("</table>");
            sb.Append("</td>");
            // A new row starts after every brNum-th card. A brNum of 0 throws
            // DivideByZeroException.
            if (i % brNum == 0)
            {
                sb.Append("</tr><tr>");
            }
            i++;
        }
        rder1.Close();
        conn.Close();
        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();
    }

    /// <summary>
    /// 首页 最近的  城市资讯
    /// </summary>
    /// <param name="total">显示的条数</param>
    /// <param name="brNum">每行几条数据</param>
    /// <returns></returns>
    public string CityZx(int total, int brNum)
    {
        // Lists recent city news titles, those with CityZxType 1, as bullet links.
        StringBuilder sb = new StringBuilder();
        // The query takes at most five rows, newest by CityZxID first.
        string sql = "select top 5 * from YX_Building_CityZx where CityZxType=1 ORDER BY CityZxID DESC";

        string cnStr = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(cnStr);
        conn.Open();

        SqlCommand sqlComm = new SqlCommand(sql, conn);
        SqlDataReader rder1 = sqlComm.ExecuteReader();

        int i = 1;
        while (rder1.Read())
        {
            sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px;'>");
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
            sb.Append("<tr>");
            // Each title opens Member/SellFlats/JinTaiHtml.aspx in a new window, keyed by CityZxID.
            sb.Append("<td><a href='#' onclick=window.open('Member/SellFlats/JinTaiHtml.aspx?CityZxID=" + rder1["CityZxID"] + "') style='text-decoration:none'>·" + EncodeHtml(rder1["CityZxTitle"]) + "</a></td>");
            sb.Append("</tr>");
            sb.Append("</table>");
            sb.Append("</td>");
            // A brNum of 1 gives one title per row, and a larger value places that many titles
            // side by side before breaking.
            if (i % brNum == 0)
            {
                sb.Append("</tr><tr>");
            }
            i++;
        }
        rder1.Close();
        conn.Close();
        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();
    }

    /// <summary>
    /// 首页 最近的  房产资讯
    /// </summary>
    /// <param name="total">显示的条数</param>
    /// <param name="brNum">每行几条数据</param>
    /// <returns></returns>
    public string GeDiFangChan(int total, int brNum)
    {

        // Uses the same layout and link target as CityZx but reads CityZxType 2 entries, with
        // total setting the TOP count.
        StringBuilder sb = new StringBuilder();
        string sql = "select top " + total + " * from YX_Building_CityZx where CityZxType=2 ORDER BY CityZxID DESC";

        string cnStr = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(cnStr);
        conn.Open();

        SqlCommand sqlComm = new SqlCommand(sql, conn);
        SqlDataReader rder1 = sqlComm.ExecuteReader();

        int i = 1;
        while (rder1.Read())
        {
            sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px;'>");
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
            sb.Append("<tr>");
            // Titles from both news types open the same JinTaiHtml.aspx page, told apart only by
            // their CityZxID.
            sb.Append("<td><a href='#' onclick=window.open('Member/SellFlats/JinTaiHtml.aspx?CityZxID=" + rder1["CityZxID"] + "') style='text-decoration:none'>·" + EncodeHtml(rder1["CityZxTitle"]) + "</a></td>");
            sb.Append("</tr>");
            sb.Append("</table>");
            sb.Append("</td>");
            if (i % brNum == 0)
            {
                sb.Append("</tr><tr>");
            }
            i++;
        }
        // The reader is closed before its connection. Neither is closed if an exception occurs
        // inside the loop.
        rder1.Close();
        conn.Close();
        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();
    }
}
