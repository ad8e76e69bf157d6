/*
 * Builds HTML fragments for a property listing site and returns them as strings. The instance
 * methods in the first region write fixed tables of category links. Each cell points at a listing
 * page with a numeric ID in the query string, and a new row starts after every brNum cells. The
 * remaining methods build a SQL command from their arguments, open their own connection with
 * YXSQL.SQLConnString, and read rows with a SqlDataReader. They turn each row into table cells or
 * marquee items, HTML-encoding the values read from the database. No fields are shared between
 * these methods, and each one closes its connection in a finally block.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using CylaRex.InterfaseHtml;

public partial class CylaRexCMS : IHtmlTag
{
    #region 房屋免费专区成员
    /// <summary>
    /// Writes six floor-area links to showHuXing.aspx with MianJiID 1 through 6, each in a cell
    /// whose width attribute is the width argument. brTemp counts the cells written so far. After
    /// each cell, brTemp % brNum == 0 closes the row and opens the next, so brNum is the number of
    /// cells per row. Example: brNum 4 breaks after the 4th cell only, giving rows of 4 and 2.
    /// brNum 3 breaks after the 3rd and 6th cells, and the last break leaves an empty row open
    /// before the closing tags. brNum must be nonzero, because 0 makes the modulo throw
    /// DivideByZeroException.
    /// </summary>
    public string Hope_MianJiCx(int width, int height, int brNum)
    {
        StringBuilder hope_MianJiCxStr = new StringBuilder();
        int brTemp = 0;
        hope_MianJiCxStr.Append("<table></tr>"); //入口
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showHuXing.aspx?MianJiID=1'>40㎡以内</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showHuXing.aspx?MianJiID=2'>40-60㎡</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showHuXing.aspx?MianJiID=3'>60-80㎡</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showHuXing.aspx?MianJiID=4'>80-120㎡</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showHuXing.aspx?MianJiID=5'>120-180㎡</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showHuXing.aspx?MianJiID=6'>180㎡以上</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        // The closing tags are appended after the last cell whether or not that cell triggered a
        // row break.
        hope_MianJiCxStr.Append("</tr></table>");
        return hope_MianJiCxStr.ToString();
    }
    /// <summary>
    /// Writes four sale-price links to showHuXing.aspx keyed by JiaGeID 1 to 4, using the same
    /// brNum counter as Hope_MianJiCx. With brNum 2 the breaks fall after the 2nd and 4th cells.
    /// </summary>
    public string Hope_JiaGeCx(int width, int height, int brNum)
    {
        StringBuilder hope_MianJiCxStr = new StringBuilder();
        int brTemp = 0;
        hope_MianJiCxStr.Append("<table></tr>"); //入口
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showHuXing.aspx?JiaGeID=1'>20-40万</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showHuXing.aspx?JiaGeID=2'>40-70万</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showHuXing.aspx?JiaGeID=3'>70-120万</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showHuXing.aspx?JiaGeID=4'>120-200万</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("</tr></table>");
        return hope_MianJiCxStr.ToString();
    }
    /// <summary>
    /// Writes five room-count links to ResultshowChuZu.aspx keyed by HuXingID 1 to 5. With brNum 2,
    /// breaks follow cells 2 and 4, so the fifth cell sits alone in the last row.
    /// </summary>
    public string Hope_ChuZuHXCx(int width, int height, int brNum)
    {
        StringBuilder hope_MianJiCxStr = new StringBuilder();
        int brTemp = 0;
        hope_MianJiCxStr.Append("<table></tr>"); //入口
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?HuXingID=1'>一室</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?HuXingID=2'>二室</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?HuXingID=3'>三室</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?HuXingID=4'>四室</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?HuXingID=5'>五室</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("</tr></table>");
        return hope_MianJiCxStr.ToString();
    }
    /// <summary>
    /// Writes four rent-range links to ResultshowChuZu.aspx with ZuJinID 1 to 4, laid out by the
    /// same cells-per-row counter.
    /// </summary>
    public string Hope_ChuZuZJCx(int width, int height, int brNum)
    {
        StringBuilder hope_MianJiCxStr = new StringBuilder();
        int brTemp = 0;
        hope_MianJiCxStr.Append("<table></tr>"); //入口
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?ZuJinID=1'>1000以下</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?ZuJinID=2'>1000-1500</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?ZuJinID=3'>1500-2000</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?ZuJinID=4'>2000以上</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("</tr></table>");
        return hope_MianJiCxStr.ToString();
    }
    /// <summary>
    /// Writes four floor-area links to ResultshowChuZu.aspx with MianJiID 1 to 4. The query name
    /// matches Hope_MianJiCx, but this method targets a different page with different ranges.
    /// </summary>
    public string Hope_ChuZuMJCx(int width, int height, int brNum)
    {
        StringBuilder hope_MianJiCxStr = new StringBuilder();
        int brTemp = 0;
        hope_MianJiCxStr.Append("<table></tr>"); //入口
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?MianJiID=1'>50平以下</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?MianJiID=2'>50-100平</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?MianJiID=3'>100-150平</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='ResultshowChuZu.aspx?MianJiID=4'>150-200平</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("</tr></table>");
        return hope_MianJiCxStr.ToString();
    }

    /// <summary>
    /// Writes four room-count links for showXinFang.aspx with HuXingID 1 to 4. Unlike the other
    /// link tables, each anchor points at '#' and opens the listing through an onclick window.open
    /// call, so the page loads in a new browser window instead of replacing the current one.
    /// </summary>
    public string Hope_XinFangHXCx(int width, int height, int brNum)
    {
        StringBuilder hope_MianJiCxStr = new StringBuilder();
        int brTemp = 0;
        hope_MianJiCxStr.Append("<table></tr>"); //入口
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='#' onclick=window.open('showXinFang.aspx?HuXingID=1')>" + "[一室]" + "</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='#' onclick=window.open('showXinFang.aspx?HuXingID=2')>" + "[二室]" + "</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='#' onclick=window.open('showXinFang.aspx?HuXingID=3')>" + "[三室]" + "</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='#' onclick=window.open('showXinFang.aspx?HuXingID=4')>" + "[四室]" + "</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("</tr></table>");
        return hope_MianJiCxStr.ToString();
    }
    /// <summary>
    /// Writes four building-type links to showXinFang.aspx with LeiXingID 1 to 4, which open as
    /// ordinary links in the same window.
    /// </summary>
    public string Hope_XinFangLXCx(int width, int height, int brNum)
    {
        StringBuilder hope_MianJiCxStr = new StringBuilder();
        int brTemp = 0;
        hope_MianJiCxStr.Append("<table></tr>"); //入口
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showXinFang.aspx?LeiXingID=1' >[住宅]" + "</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showXinFang.aspx?LeiXingID=2' >[别墅]" + "</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showXinFang.aspx?LeiXingID=3' >[公寓]" + "</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showXinFang.aspx?LeiXingID=4' >[写字楼]" + "</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("</tr></table>");
        return hope_MianJiCxStr.ToString();
    }
    /// <summary>
    /// Writes four unit-price links to showXinFang.aspx with JiaGeID 1 to 4, laid out with the same
    /// brNum counter.
    /// </summary>
    public string Hope_XinFangJGCx(int width, int height, int brNum)
    {
        StringBuilder hope_MianJiCxStr = new StringBuilder();
        int brTemp = 0;
        hope_MianJiCxStr.Append("<table></tr>"); //入口
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showXinFang.aspx?JiaGeID=1' )>[5千元以下]" + "</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showXinFang.aspx?JiaGeID=2' >[5千-1万元]" + "</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showXinFang.aspx?JiaGeID=3' >[1-1.5万元]" + "</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("<td width='" + width + "'>" + "<a href='showXinFang.aspx?JiaGeID=4'>[1.5万元以上]" + "</a></td>");
        brTemp++;
        if (brTemp % brNum == 0) { hope_MianJiCxStr.Append("</tr><tr>"); }
        hope_MianJiCxStr.Append("</tr></table>");
        return hope_MianJiCxStr.ToString();
    }
    #endregion

    /// <summary>
    /// Hope_JinRiRDFY该函数是产生今日热点房源列表
    /// </summary>
    /// <param name="total">前十位需要显示的位数,0表示全部S</param>
    /// <param name="isPic">是否显示小图标，1是显示,0是不显示</param>
    /// <param name="width1">第一列宽度</param>
    /// <param name="height"></param>
    /// <param name="width2">第二列宽度</param>
    /// <param name="logo"></param>
    /// <param name="orderBy">排序</param>
    /// <param name="showZiShu">字数范围</param>
    /// <returns></returns>
    public static string Hope_JinRiRDFY(int total, int isPic, int width1, int height, int width2, string logo, int orderBy, int showZiShu)
    {
        StringBuilder hope_JinRiRDFYStr = new StringBuilder();
        // The int is turned back into text for CleanString.IsNumber, and a failed check sets the
        // count to 0. Zero and negative counts are also set to 0, which keeps the 10-row default
        // below.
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
        // The default query takes 10 rows, and a positive total replaces it with TOP total.
        // Example: total -3 becomes 0 and the query stays at TOP 10, while total 5 gives TOP 5.
        string xsql_hope_JinRiRDFY = "SELECT top 10 * FROM CylaRex";
        if (total != 0)
        {
            xsql_hope_JinRiRDFY = "SELECT  top " + total + " * FROM CylaRex";
        }
        // orderBy 1 sorts by househit ascending. Any other value, including the 0 set above, sorts
        // descending so the most-visited rows come first.
        if (orderBy == 1)
        {
            xsql_hope_JinRiRDFY += "  ORDER BY househit";
        }
        else
        {
            xsql_hope_JinRiRDFY += " ORDER BY househit DESC";
        }
        SqlConnection sqlConn_hope_JinRiRDFY = new SqlConnection(YXSQL.SQLConnString);
        // A failure to open the connection is rethrown as MyException with code 1001 before any
        // command is created.
        try
        {
            sqlConn_hope_JinRiRDFY.Open();
        }
        catch (Exception)
        {
            throw new MyException("1001", "数据库连接出错!");
        }
        SqlDataReader sqlDataReader_hope_JinRiRDFY;
        SqlCommand sqlComm_hope_JinRiRDFY = new SqlCommand(xsql_hope_JinRiRDFY, sqlConn_hope_JinRiRDFY);
        // Executing the reader and building every row share one try block. Any exception there,
        // including one from Substring, surfaces as MyException 1002 and the partial HTML is
        // dropped.
        try
        {
            sqlDataReader_hope_JinRiRDFY = sqlComm_hope_JinRiRDFY.ExecuteReader();
            // The header row is written into its own table with an orange background, and the data
            // rows go into a second table. The two tables line up only through width1 and width2
            // being reused in both.
            hope_JinRiRDFYStr.Append("<table cellspacing=\"0\"><tr>");
            hope_JinRiRDFYStr.Append("<td bgcolor=\"#FF9900\" width='" + width1 + "' height='" + height + "'>" + "<font color=\"white\"><b>" + "房源信息" + "</b></font></td>");
            hope_JinRiRDFYStr.Append("<td bgcolor=\"#FF9900\" width='" + width2 + "' height='" + height + "'>" + "<font color=\"white\"><b>" + "人气" + "</b></font></td>");
            hope_JinRiRDFYStr.Append("</tr></table>");
            hope_JinRiRDFYStr.Append("<table><tr>");
            // Each row adds two cells followed by a row break, so the output ends with one empty
            // open row before the closing tags.
            while (sqlDataReader_hope_JinRiRDFY.Read())
            {
                // An address longer than showZiShu is cut to its first showZiShu characters and
                // followed by an ellipsis. For showZiShu 8, a 12-character address shows 8
                // characters and '...'. A negative showZiShu makes the length test true and
                // Substring throw, which the catch turns into code 1002.
                if (sqlDataReader_hope_JinRiRDFY["addressinfo"].ToString().Length > showZiShu)
                {
                    // isPic 0 leaves out the small icon, and any other value puts
                    // IMAGES/xiaoBT.gif in front. logo is inserted as given, without encoding,
                    // just before the link.
                    if (isPic == 0)
                    {
                        hope_JinRiRDFYStr.Append("<td width='" + width1 + "' height='" + height + "'>" + logo + "<a href=\"showChuShou.aspx?house_id=" + HttpUtility.HtmlEncode(sqlDataReader_hope_JinRiRDFY["house_id"].ToString()) + "\">" + HttpUtility.HtmlEncode(sqlDataReader_hope_JinRiRDFY["addressinfo"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                    }
                    else
                    {
                        hope_JinRiRDFYStr.Append("<td width='" + width1 + "' height='" + height + "'>" + "<img src=\"IMAGES/xiaoBT.gif\"/>" + logo + "<a href=\"showChuShou.aspx?house_id=" + HttpUtility.HtmlEncode(sqlDataReader_hope_JinRiRDFY["house_id"].ToString()) + "\">" + HttpUtility.HtmlEncode(sqlDataReader_hope_JinRiRDFY["addressinfo"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                    }
                }
                else
                {
                    if (isPic == 0)
                    {
                        hope_JinRiRDFYStr.Append("<td width='" + width1 + "' height='" + height + "'>" + logo + "<a href=\"showChuShou.aspx?house_id=" + HttpUtility.HtmlEncode(sqlDataReader_hope_JinRiRDFY["house_id"].ToString()) + "\">" + HttpUtility.HtmlEncode(sqlDataReader_hope_JinRiRDFY["addressinfo"].ToString()) + "</a></td>");
                    }
                    else
                    {
                        hope_JinRiRDFYStr.Append("<td width='" + width1 + "' height='" + height + "'>" + "<img src=\"IMAGES/xiaoBT.gif\"/>" + logo + "<a href=\"showChuShou.aspx?house_id=" + HttpUtility.HtmlEncode(sqlDataReader_hope_JinRiRDFY["house_id"].ToString()) + "\">" + HttpUtility.HtmlEncode(sqlDataReader_hope_JinRiRDFY["addressinfo"].ToString()) + "</a></td>");
                    }
                }
                // The second column shows the househit value, which is also the sort key of the
                // query.
                hope_JinRiRDFYStr.Append("<td width='" + width2 + "' height='" + height + "'>" + HttpUtility.HtmlEncode(sqlDataReader_hope_JinRiRDFY["househit"].ToString()) + "</td>");
                hope_JinRiRDFYStr.Append("</tr><tr>");
            }
            hope_JinRiRDFYStr.Append("</tr></table>");
        }
        catch (Exception)
        {
            throw new MyException("1002", "读取出租房源时出错!");
        }
        finally
        {
            // The connection is closed here on both the success path and the 1002 path.
            sqlConn_hope_JinRiRDFY.Close();
            sqlConn_hope_JinRiRDFY.Dispose();
        }
        return hope_JinRiRDFYStr.ToString();
    }
    /// <summary>
    /// Hope_ZuiHuoLP 该函数是根据条件不同而产生门户楼盘
    /// </summary>
    /// <param name="totol">取题楼盘的个数</param>
    /// <param name="isMarquee">是否滚动显示，0是不滚动，1是滚动</param>
    /// <param name="orderBy">排序方式，0：按更新时间排序 1：按人气排序</param>
    /// <param name="picPath">前面的小图片存在的图片目录路径</param>
    /// <param name="logo">每个楼盘结尾的小图片文件名称</param>
    /// 以下两个参数是滚动控制
    /// <param name="marqueeSpeed">滚动速度,最好为1到5之间</param>
    /// <param name="marqueeDirection">滚动方向 0：上下滚动 1：左右滚动  2：右--左 三个值调节</param>
    /// <returns></returns>
    public string Hope_ZuiHuoLP(int totol, int isMarquee, int orderBy, string picPath, string logo, int marqueeSpeed, int marqueeDirection)
    {
        StringBuilder hope_ZuiHuoLPStr = new StringBuilder();
        // A count failing CleanString.IsNumber falls back to 10. Unlike Hope_JinRiRDFY, no zero or
        // negative check follows, so the value goes into TOP unchanged.
        if (!CleanString.IsNumber(Convert.ToString(totol)))
        {
            totol = 10;
        }
        string xsql_hope_ZuiHuoLP = "select top " + totol + " * from yx_building ";
        // orderBy 0 sorts by BU_Hit ascending and any other value sorts it descending. BU_Hit is
        // the sort column in both cases.
        if (orderBy == 0)
        {
            xsql_hope_ZuiHuoLP += "order by BU_Hit";
        }
        else
        {
            xsql_hope_ZuiHuoLP += "order by BU_Hit desc";
        }
        SqlConnection sqlConn_hope_ZuiHuoLP = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            // As in the other query methods, a failed open is reported as MyException 1001.
            sqlConn_hope_ZuiHuoLP.Open();
        }
        catch (Exception)
        {
            throw new MyException("1001", "数据库连接出错!");
        }
        SqlDataReader sqlDataReader_hope_ZuiHuoLP;
        SqlCommand sqlComm_hope_ZuiHuoLP = new SqlCommand(xsql_hope_ZuiHuoLP, sqlConn_hope_ZuiHuoLP);
        try
        {
            sqlDataReader_hope_ZuiHuoLP = sqlComm_hope_ZuiHuoLP.ExecuteReader();
            // A nonzero isMarquee wraps all items in a marquee element. Direction 1 scrolls left,
            // 2 scrolls right, and any other value writes behavior alternate with no direction
            // attribute. marqueeSpeed becomes scrollamount, and the mouse handlers stop the
            // scrolling while the pointer is over it.
            if (isMarquee != 0)
            {
                hope_ZuiHuoLPStr.Append("<marquee ");
                if (marqueeDirection == 1)
                {
                    hope_ZuiHuoLPStr.Append("direction=\"left\" ");
                }
                else if (marqueeDirection == 2)
                {
                    hope_ZuiHuoLPStr.Append("direction=\"right\" ");
                }
                else
                {
                    hope_ZuiHuoLPStr.Append("behavior=\"alternate\" ");
                }
                hope_ZuiHuoLPStr.Append("scrollamount='" + marqueeSpeed + "' ");
                hope_ZuiHuoLPStr.Append("onMouseOut=\"this.start()\" onMouseOver=\"this.stop()\">");
            }
            // Each item is an image followed by a link, separated from the next by eight
            // non-breaking spaces. No table or line break is written between items.
            while (sqlDataReader_hope_ZuiHuoLP.Read())
            {
                // picPath and logo form the quoted image path after "IMAGES/". Only the BU_ID and
                // BU_Name values are encoded.
                hope_ZuiHuoLPStr.Append("<img src=\"IMAGES/" + picPath + "/" + logo + "\"/>" + "<a href=\"showLP.aspx?BU_ID=" + HttpUtility.HtmlEncode(sqlDataReader_hope_ZuiHuoLP["BU_ID"].ToString()) + "\">" + HttpUtility.HtmlEncode(sqlDataReader_hope_ZuiHuoLP["BU_Name"].ToString()) + "</a>");
                hope_ZuiHuoLPStr.Append("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
            }
            // The closing tag uses the same isMarquee test as the opening tag, so the element is
            // balanced in both modes.
            if (isMarquee != 0)
            {
                hope_ZuiHuoLPStr.Append("</marquee>");
            }
        }
        catch (Exception)
        {
            // Any failure while reading or formatting rows becomes MyException 1002, and the
            // finally still closes the connection.
            throw new MyException("1002", "读取房源信息时出错！");
        }
        finally
        {
            sqlConn_hope_ZuiHuoLP.Close();
            sqlConn_hope_ZuiHuoLP.Dispose();
        }
        return hope_ZuiHuoLPStr.ToString();
    }

    #region 房屋求租 成员
    /// <summary>
    /// Hope_FangWuQZ该函数是产生房屋求租列表
    /// </summary>
    /// <param name="total">显示条数,0表示全部</param>
    /// <param name="orderBy">排序</param>
    /// <param name="showZiShu">字数范围</param>
    /// <param name="width1">第一列宽度</param>
    /// <param name="width2">第二列宽度</param>
    /// <param name="width3">第三列宽度</param>
    /// <returns></returns>
    public static string Hope_FangWuQZ(int type, int total, int orderBy, int showZiShu, int width1, int width2, int width3)
    {
        StringBuilder hope_FangWuQZStr = new StringBuilder();
        // Non-numeric, zero or negative counts become 6, so the TOP clause below is applied with
        // at least 6.
        if (!CleanString.IsNumber(Convert.ToString(total)))
        {
            total = 6;
        }
        if (total <= 0)
        {
            total = 6;
        }
        if (!CleanString.IsNumber(Convert.ToString(orderBy)))
        {
            orderBy = 0;
        }
        string xsql_hope_FangWuQZ = "SELECT  * FROM CylaRexHire";
        if (total != 0)
        {
            xsql_hope_FangWuQZ = "SELECT  top " + total + " * FROM CylaRexHire";
        }
        // type 1 filters on TE_Type 1. Every other value, not only 2, filters on TE_Type 2.
        if (type == 1)//出租房源
        {
            xsql_hope_FangWuQZ += " where TE_Type=1";
        }
        else//租房信息
        {
            xsql_hope_FangWuQZ += " where TE_Type=2";
        }
        // orderBy 1 lists the lowest TE_ID first, and any other value lists the highest first.
        if (orderBy == 1)
        {
            xsql_hope_FangWuQZ += "  ORDER BY TE_ID";
        }
        else
        {
            xsql_hope_FangWuQZ += " ORDER BY TE_ID DESC";
        }
        SqlConnection sqlConn_hope_FangWuQZ = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            sqlConn_hope_FangWuQZ.Open();
        }
        catch (Exception)
        {
            throw new MyException("1001", "数据库连接出错!");
        }
        SqlDataReader sqlDataReader_hope_FangWuQZ;
        SqlCommand sqlComm_hope_FangWuQZ = new SqlCommand(xsql_hope_FangWuQZ, sqlConn_hope_FangWuQZ);
        // ExecuteReader runs outside every try block here, so a failing query reaches the caller
        // as the exception the provider throws, not as a MyException.
        sqlDataReader_hope_FangWuQZ = sqlComm_hope_FangWuQZ.ExecuteReader();
        // The header row and the data rows share one table here, unlike Hope_JinRiRDFY, which uses
        // two tables.
        hope_FangWuQZStr.Append("<table><tr>" + "<td width='" + width1 + "'>" + "<b>房屋地址</b>" + "</td>" + "<td width='" + width2 + "'>" + "<b>房屋户型</b>" + "</td>" + "<td width='" + width3 + "'>" + "<b>租金范围</b>" + "</td>" + "</tr><tr>");
        // These per-row strings are reassigned on every pass before they are used, so no value
        // carries over from the previous row.
        string jMin, jMax, jw;
        string ah, sh, bh, bw;
        try
        {
            // The catch around this loop is empty. Any exception while reading or formatting, such
            // as a negative showZiShu reaching Substring, ends the loop silently. The table then
            // keeps only the rows appended before the failure.
            while (sqlDataReader_hope_FangWuQZ.Read())
            {
                // DBNull converts to an empty string, so NULL rent bounds take the '售价待定或' branch,
                // while a filled bound becomes its value plus '至'. Example: min 800, max 1200 and
                // unit '元/月' give '800至1200至元/月'. An empty min with max 1200 gives
                // '售价待定或1200至元/月'.
                if (sqlDataReader_hope_FangWuQZ["TE_HireMin"].ToString() == "")
                {
                    jMin = "售价待定" + "或";
                }
                else
                {
                    jMin = sqlDataReader_hope_FangWuQZ["TE_HireMin"].ToString() + "至";
                }
                if (sqlDataReader_hope_FangWuQZ["TE_HireMax"].ToString() == "")
                {
                    jMax = "售价待定" + "或";
                }
                else
                {
                    jMax = sqlDataReader_hope_FangWuQZ["TE_HireMax"].ToString() + "至";
                }
                jw = sqlDataReader_hope_FangWuQZ["TE_HireUnit"].ToString();

                // Each of the four layout columns becomes its value plus '厅', or '不限厅' when empty.
                // They are joined below in the order HoldA, OfficeA, '或', HoldB, OfficeB. Example:
                // 2, empty, 3, 1 gives '2厅不限厅或3厅1厅'.
                if (sqlDataReader_hope_FangWuQZ["TE_HouseHoldA"].ToString() == "")
                {
                    ah = "不限厅";
                }
                else
                {
                    ah = sqlDataReader_hope_FangWuQZ["TE_HouseHoldA"].ToString() + "厅";
                }
                if (sqlDataReader_hope_FangWuQZ["TE_HouseHoldB"].ToString() == "")
                {
                    sh = "不限厅";
                }
                else
                {
                    sh = sqlDataReader_hope_FangWuQZ["TE_HouseHoldB"].ToString() + "厅";
                }
                if (sqlDataReader_hope_FangWuQZ["TE_HouseOfficeA"].ToString() == "")
                {
                    bh = "不限厅";
                }
                else
                {
                    bh = sqlDataReader_hope_FangWuQZ["TE_HouseOfficeA"].ToString() + "厅";
                }
                if (sqlDataReader_hope_FangWuQZ["TE_HouseOfficeB"].ToString() == "")
                {
                    bw = "不限厅";
                }
                else
                {
                    bw = sqlDataReader_hope_FangWuQZ["TE_HouseOfficeB"].ToString() + "厅";
                }

                // TE_SmoallArea is the linked text. When it is longer than showZiShu it is cut to
                // showZiShu characters and followed by '...'. The layout and rent cells are
                // identical in both branches.
                if (sqlDataReader_hope_FangWuQZ["TE_SmoallArea"].ToString().Length > showZiShu)
                {
                    hope_FangWuQZStr.Append("<td width='" + width1 + "'>" + "<a href=\"chuZuXX.aspx?TE_ID=" + HttpUtility.HtmlEncode(sqlDataReader_hope_FangWuQZ["TE_ID"].ToString()) + "\">" + HttpUtility.HtmlEncode(sqlDataReader_hope_FangWuQZ["TE_SmoallArea"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                    hope_FangWuQZStr.Append("<td width='" + width2 + "'>" + HttpUtility.HtmlEncode(ah + bh + "或" + sh + bw) + "</td>");
                    hope_FangWuQZStr.Append("<td width='" + width3 + "'>" + HttpUtility.HtmlEncode(jMin + jMax + jw) + "</td>");
                }
                else
                {
                    hope_FangWuQZStr.Append("<td width='" + width1 + "'>" + "<a href=\"chuZuXX.aspx?TE_ID=" + HttpUtility.HtmlEncode(sqlDataReader_hope_FangWuQZ["TE_ID"].ToString()) + "\">" + HttpUtility.HtmlEncode(sqlDataReader_hope_FangWuQZ["TE_SmoallArea"].ToString()) + "</a></td>");
                    hope_FangWuQZStr.Append("<td width='" + width2 + "'>" + HttpUtility.HtmlEncode(ah + bh + "或" + sh + bw) + "</td>");
                    hope_FangWuQZStr.Append("<td width='" + width3 + "'>" + HttpUtility.HtmlEncode(jMin + jMax + jw) + "</td>");
                }
                hope_FangWuQZStr.Append("</tr><tr>");
            }
        }
        catch
        {
        }
        finally
        {
            // finally closes the reader before the connection. It runs after a normal end and
            // after an exception swallowed by the empty catch.
            sqlDataReader_hope_FangWuQZ.Close();
            sqlConn_hope_FangWuQZ.Close();
            sqlConn_hope_FangWuQZ.Dispose();
        }
        // The closing tags are appended after the finally, so even a read that failed partway
        // returns a closed table element.
        hope_FangWuQZStr.Append("</tr></table>");
        return hope_FangWuQZStr.ToString();
    }

    #endregion

    #region 商铺出租 成员
    /// <summary>
    /// Lists CylaRexHire rows joined to yx_area, filtered by te_houseuse. Type 1 gives "写字间", type
    /// 2 gives "公寓", and anything else gives "商住两用". Rows whose te_Area has no matching area_id are
    /// dropped by the inner join.
    /// </summary>
    public static string Hope_ShangPuCZ(int type, int total, int orderBy, int showZiShu, int width1, int width2, int width3, int width4)
    {
        {
            StringBuilder hope_FangWuQZStr = new StringBuilder();
            // The count and order checks match Hope_FangWuQZ: total falls back to 6 and orderBy to
            // 0.
            if (!CleanString.IsNumber(Convert.ToString(total)))
            {
                total = 6;
            }
            if (total <= 0)
            {
                total = 6;
            }
            if (!CleanString.IsNumber(Convert.ToString(orderBy)))
            {
                orderBy = 0;
            }
            // Both sides of the join are converted to char(20) before comparing, so te_Area and
            // area_id match by their text form whatever their column types. The TOP 10 text is
            // replaced whenever total is nonzero, which the checks above guarantee.
            string xsql_hope_FangWuQZ = "select　top 10 * from cylarexhire a inner join yx_area b on convert(char(20),a.te_Area)=convert(char(20),b.area_id)";
            if (total != 0)
            {
                xsql_hope_FangWuQZ = "SELECT  top " + total + " * from cylarexhire a inner join yx_area b on convert(char(20),a.te_Area)=convert(char(20),b.area_id) ";
            }
            // The WHERE text is appended directly after the join. The trailing space in the TOP
            // total query string separates the two.
            if (type == 1)
            {
                xsql_hope_FangWuQZ += "where a.te_houseuse='写字间'";
            }
            else if (type == 2)
            {
                xsql_hope_FangWuQZ += "where a.te_houseuse='公寓'";
            }
            else
            {
                xsql_hope_FangWuQZ += "where a.te_houseuse='商住两用'";
            }
            if (orderBy == 1)
            {
                xsql_hope_FangWuQZ += "  ORDER BY TE_ID";
            }
            else
            {
                xsql_hope_FangWuQZ += " ORDER BY TE_ID DESC";
            }
            SqlConnection sqlConn_hope_FangWuQZ = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                sqlConn_hope_FangWuQZ.Open();
            }
            catch (Exception)
            {
                throw new MyException("1001", "数据库连接出错!");
            }
            SqlDataReader sqlDataReader_hope_FangWuQZ;
            SqlCommand sqlComm_hope_FangWuQZ = new SqlCommand(xsql_hope_FangWuQZ, sqlConn_hope_FangWuQZ);
            // As in Hope_FangWuQZ, a failing ExecuteReader is not caught here and reaches the
            // caller unchanged.
            sqlDataReader_hope_FangWuQZ = sqlComm_hope_FangWuQZ.ExecuteReader();
            // Adds an area column in front of the three columns that Hope_FangWuQZ writes.
            hope_FangWuQZStr.Append("<table><tr>" + "<td width='" + width1 + "'>" + "<b>所在区域</b>" + "</td>" + "<td width='" + width2 + "'>" + "<b>房屋地址</b>" + "</td>" + "<td width='" + width3 + "'>" + "<b>房屋户型</b>" + "</td>" + "<td width='" + width4 + "'>" + "<b>租金范围</b>" + "</td>" + "</tr><tr>");
            string jMin, jMax, jw;
            string ah, sh, bh, bw;
            try
            {
                while (sqlDataReader_hope_FangWuQZ.Read())
                {
                    // Rent and layout text follow the same rules as Hope_FangWuQZ. For example,
                    // min 3000, an empty max and unit '元' give '3000至售价待定或元'.
                    if (sqlDataReader_hope_FangWuQZ["TE_HireMin"].ToString() == "")
                    {
                        jMin = "售价待定" + "或";
                    }
                    else
                    {
                        jMin = sqlDataReader_hope_FangWuQZ["TE_HireMin"].ToString() + "至";
                    }
                    if (sqlDataReader_hope_FangWuQZ["TE_HireMax"].ToString() == "")
                    {
                        jMax = "售价待定" + "或";
                    }
                    else
                    {
                        jMax = sqlDataReader_hope_FangWuQZ["TE_HireMax"].ToString() + "至";
                    }
                    jw = sqlDataReader_hope_FangWuQZ["TE_HireUnit"].ToString();

                    if (sqlDataReader_hope_FangWuQZ["TE_HouseHoldA"].ToString() == "")
                    {
                        ah = "不限厅";
                    }
                    else
                    {
                        ah = sqlDataReader_hope_FangWuQZ["TE_HouseHoldA"].ToString() + "厅";
                    }
                    if (sqlDataReader_hope_FangWuQZ["TE_HouseHoldB"].ToString() == "")
                    {
                        sh = "不限厅";
                    }
                    else
                    {
                        sh = sqlDataReader_hope_FangWuQZ["TE_HouseHoldB"].ToString() + "厅";
                    }
                    if (sqlDataReader_hope_FangWuQZ["TE_HouseOfficeA"].ToString() == "")
                    {
                        bh = "不限厅";
                    }
                    else
                    {
                        bh = sqlDataReader_hope_FangWuQZ["TE_HouseOfficeA"].ToString() + "厅";
                    }
                    if (sqlDataReader_hope_FangWuQZ["TE_HouseOfficeB"].ToString() == "")
                    {
                        bw = "不限厅";
                    }
                    else
                    {
                        bw = sqlDataReader_hope_FangWuQZ["TE_HouseOfficeB"].ToString() + "厅";
                    }

                    if (sqlDataReader_hope_FangWuQZ["TE_SmoallArea"].ToString().Length > showZiShu)
                    {
                        // area_name comes from the joined yx_area row. Rows without a matching
                        // area never reach this loop.
                        hope_FangWuQZStr.Append("<td width='" + width1 + "'>" + HttpUtility.HtmlEncode(sqlDataReader_hope_FangWuQZ["area_name"].ToString()) + "</td>");

                        hope_FangWuQZStr.Append("<td width='" + width2 + "'>" + "<a href=\"chuZuXX.aspx?TE_ID=" + HttpUtility.HtmlEncode(sqlDataReader_hope_FangWuQZ["TE_ID"].ToString()) + "\">" + HttpUtility.HtmlEncode(sqlDataReader_hope_FangWuQZ["TE_SmoallArea"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                        hope_FangWuQZStr.Append("<td width='" + width3 + "'>" + HttpUtility.HtmlEncode(ah + bh + "或" + sh + bw) + "</td>");
                        hope_FangWuQZStr.Append("<td width='" + width4 + "'>" + HttpUtility.HtmlEncode(jMin + jMax + jw) + "</td>");
                    }
                    else
                    {
                        hope_FangWuQZStr.Append("<td width='" + width1 + "'>" + HttpUtility.HtmlEncode(sqlDataReader_hope_FangWuQZ["area_name"].ToString()) + "</td>");

                        hope_FangWuQZStr.Append("<td width='" + width2 + "'>" + "<a href=\"chuZuXX.aspx?TE_ID=" + HttpUtility.HtmlEncode(sqlDataReader_hope_FangWuQZ["TE_ID"].ToString()) + "\">" + HttpUtility.HtmlEncode(sqlDataReader_hope_FangWuQZ["TE_SmoallArea"].ToString()) + "</a></td>");
                        hope_FangWuQZStr.Append("<td width='" + width3 + "'>" + HttpUtility.HtmlEncode(ah + bh + "或" + sh + bw) + "</td>");
                        hope_FangWuQZStr.Append("<td width='" + width4 + "'>" + HttpUtility.HtmlEncode(jMin + jMax + jw) + "</td>");
                    }
                    hope_FangWuQZStr.Append("</tr><tr>");
                }
            }
            catch
            {
            }
            finally
            {
                // Here the reader is disposed as well as closed, and both happen before the
                // connection is closed.
                sqlDataReader_hope_FangWuQZ.Close();
                sqlDataReader_hope_FangWuQZ.Dispose();
                sqlConn_hope_FangWuQZ.Close();
                sqlConn_hope_FangWuQZ.Dispose();
            }
            // As in Hope_FangWuQZ, the table is closed after the finally even when reading stopped
            // early in the empty catch.
            hope_FangWuQZStr.Append("</tr></table>");
            return hope_FangWuQZStr.ToString();
        }
    }
    #endregion
}
