/*
 * Builds HTML fragments for a property listing site from SQL Server data and fixed link lists. The
 * fragments cover news blocks with one featured item and a short list, price, type and layout
 * search links, building rankings, a price-range comparison, and the detail page for one building.
 * Each method builds its markup in its own StringBuilder and returns the string, so no state is
 * shared between calls except the session value that XiangXiLouPan writes. Grid-style methods
 * count cells and close a table row after every brNum-th cell. The detail-page methods read the
 * building id from the BU_ID query-string value of the current request.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using cylaRex.BLL;
using cylaRex.Model;
using CylaRex.InterfaseHtml;

/// <summary>
/// Builds the HTML fragments for the listing site's pages. Most methods open their own
/// SqlConnection from the "cylaRex" connection string, and a few read through YX_Building.Dr. Each
/// method returns markup to be placed into a page.
/// </summary>
public partial class CylaRexCMS : IHtmlTag
{
    private static string Html(object value)
    {
        // Markup built here puts values inside single-quoted attributes as well as in text, so
        // apostrophes become &#39; after HTML encoding. Convert.ToString gives an empty string for
        // null and for DBNull, so missing columns render as nothing.
        return HttpUtility.HtmlEncode(Convert.ToString(value)).Replace("'", "&#39;");
    }

    #region IHtmlTag 成员
    //条件购房指导
    public string GouFangZhiDao(int brNum)
    {
        // The result starts with the featured item (if any), then a dashed divider, a spacer and
        // the list of other items, all in this one string.
        StringBuilder sb=new StringBuilder();
        string connstr = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connstr);
        conn.Open();
        // Because the reader below is read at most once, only the newest featured type-3 item
        // (highest CityZxID with CityZxBiaoji=1) is shown; older featured rows are ignored.
        string sqlTitlePic = "select * from YX_Building_CityZx where CityZxType=3 and CityZxBiaoji=1 order by CityZxID desc";
        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sqlTitlePic, conn);
        System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
        // With no featured row, this block adds nothing and the fragment begins directly with the
        // divider.
        if (dr.Read())
        {
            sb.Append("<table width='290px' border='0' cellpadding='0' cellspacing='0' style='font-family:宋体; font-size:12px;'>");
            sb.Append("<tr>");
            sb.Append("<td width='26%' rowspan='2'><table width='96' height='90' border='0' cellpadding='0' cellspacing='6'>");
            sb.Append("<tr>");
            sb.Append("<td height='48'><a href='#' onclick=window.open('JinTaiHtml.aspx?CityZxID=" + dr["CityZxID"] + "') style='text-decoration:none'><img src='CityZxPic/" + Html(dr["CityZxPic"]) + "' width='100px' height='80px' border='0'></a></td>");
            sb.Append("</tr>");
            sb.Append("</table></td>");
            sb.Append("<td width='74%' align='left' valign='middle'><a href='#' onclick=window.open('JinTaiHtml.aspx?CityZxID=" + dr["CityZxID"] + "') style='text-decoration:none'>" + Html(dr["CityZxTitle"]) + "</a></td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            // The teaser is the first five characters of CityZxCount followed by dots; shorter
            // text is padded first, so Substring(0, 5) stays in range.
            sb.Append("<td align='left' valign='top'>" + dr["CityZxCount"].ToString().PadRight(5).Substring(0, 5) + "......</td>");
            sb.Append("</tr>");
            sb.Append("</table>");
        }
        // The reader must be closed before the second ExecuteReader on the same connection, since
        // a SqlConnection allows one open reader at a time unless multiple active result sets are
        // enabled.
        dr.Close();
        sb.Append("<table width='100%' border='0' cellspacing='0' style='border-bottom:#b7c9d2 1px  dashed;'>");//此层表格，为显示一条虚线
        sb.Append("<tr>");
        sb.Append("<td height='6' align='left' valign='middle'></td>");
        sb.Append("</tr>");
        sb.Append("</table>");

        // This empty 5-pixel table only adds vertical space between the divider and the list.
        sb.Append("<table width='100' height='5' border='0' cellpadding='0' cellspacing='0'>");
        sb.Append("<tr>");
        sb.Append("<td></td>");
        sb.Append("</tr>");
        sb.Append("</table>");

        sb.Append("<table width='98%' height='25' border='0' cellpadding='3' cellspacing='0'>");
        sb.Append("<tr>");
        // The list takes the six newest type-3 items that are not featured, so the featured item
        // never appears twice.
        string sql = "select top 6 * from YX_Building_CityZx where not CityZxBiaoji=1 and CityZxType=3 order by CityZxID desc";
        System.Data.SqlClient.SqlCommand cmdNoTitlePic = new System.Data.SqlClient.SqlCommand(sql, conn);
        System.Data.SqlClient.SqlDataReader drNoTitlePic = cmdNoTitlePic.ExecuteReader();

        sb.Append("<td height='25' align='left' valign='top'>");
        // Each item becomes its own one-row table with a middle-dot bullet; an empty result leaves
        // the surrounding cell empty.
        while (drNoTitlePic.Read())
        {
            sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px;'>");
            sb.Append("<tr><td><a href='#' onclick=window.open('JinTaiHtml.aspx?CityZxID=" + drNoTitlePic["CityZxID"] + "') style='text-decoration:none'>·" + Html(drNoTitlePic["CityZxTitle"]) + "</a></td></tr>");
            sb.Append("<tr><td></td>");
            sb.Append("</tr>");
            sb.Append("</table>");
        }
        sb.Append("</td>");

        sb.Append("</tr>");
        sb.Append("</table>");

        return sb.ToString();
    }
    //楼盘动态
    public string LouPanDongTai(int brNum)
    {
        StringBuilder sb=new StringBuilder();
        string connstr = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connstr);
        conn.Open();
        // Same layout as GouFangZhiDao, but for CityZxType=4 items.
        string sqlTitlePic = "select * from YX_Building_CityZx where CityZxType=4 and CityZxBiaoji=1 order by CityZxID desc";
        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sqlTitlePic, conn);
        System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
        if (dr.Read())
        {
            sb.Append("<table width='290px' border='0' cellpadding='0' cellspacing='0' style='font-family:宋体; font-size:12px;'>");
            sb.Append("<tr>");
            sb.Append("<td width='26%' rowspan='2'><table width='96' height='90' border='0' cellpadding='0' cellspacing='6'>");
            sb.Append("<tr>");
            sb.Append("<td height='48'><a href='#' onclick=window.open('JinTaiHtml.aspx?CityZxID=" + dr["CityZxID"] + "') style='text-decoration:none'><img src='CityZxPic/" + Html(dr["CityZxPic"]) + "' width='100px' height='80px' border='0'></a></td>");
            sb.Append("</tr>");
            sb.Append("</table></td>");
            sb.Append("<td width='74%' align='left' valign='middle'><a href='#' onclick=window.open('JinTaiHtml.aspx?CityZxID=" + dr["CityZxID"] + "') style='text-decoration:none'>" + Html(dr["CityZxTitle"]) + "</a></td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td align='left' valign='top'>" + dr["CityZxCount"].ToString().PadRight(5).Substring(0, 5) + "......</td>");
            sb.Append("</tr>");
            sb.Append("</table>");
        }
        // Here the first connection is closed once the featured item is read, and the list below
        // opens a second connection of its own.
        dr.Close();
        conn.Close();
        sb.Append("<table width='100%' border='0' cellspacing='0' style='border-bottom:#b7c9d2 1px  dashed;'>");//此层表格，为显示一条虚线
        sb.Append("<tr>");
        sb.Append("<td height='6' align='left' valign='middle'></td>");
        sb.Append("</tr>");
        sb.Append("</table>");

        sb.Append("<table width='100' height='5' border='0' cellpadding='0' cellspacing='0'>");
        sb.Append("<tr>");
        sb.Append("<td></td>");
        sb.Append("</tr>");
        sb.Append("</table>");

        sb.Append("<table width='98%' height='25' border='0' cellpadding='3' cellspacing='0'>");
        sb.Append("<tr>");
        // The same "cylaRex" connection string is read again for the second connection; up to six
        // non-featured type-4 items follow, newest first.
        string connstring = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection sqlconn = new System.Data.SqlClient.SqlConnection(connstring);
        sqlconn.Open();
        string strsql = "select top 6 * from YX_Building_CityZx where not CityZxBiaoji=1 and CityZxType=4 order by CityZxID desc";
        System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand(strsql, sqlconn);
        System.Data.SqlClient.SqlDataReader sqldr = sqlcmd.ExecuteReader();

        sb.Append("<td height='25' align='left' valign='top'>");
        while (sqldr.Read())
        {
            sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px;'>");
            sb.Append("<tr><td><a href='#' onclick=window.open('JinTaiHtml.aspx?CityZxID=" + sqldr["CityZxID"] + "') style='text-decoration:none'>·" + Html(sqldr["CityZxTitle"]) + "</a></td></tr>");
            sb.Append("<tr><td></td>");
            sb.Append("</tr>");
            sb.Append("</table>");
        }
        sqldr.Close();
        sqlconn.Close();
        sb.Append("</td>");

        sb.Append("</tr>");
        sb.Append("</table>");

        return sb.ToString();
    }
    //购房价格
    public string Hope_XinFangJGCx(int brNum)
    {
        StringBuilder sb=new StringBuilder();
        // i counts the cells written so far; after each link, a count that divides evenly by brNum
        // ends the row and starts a new one.
        int i = 0;
        sb.Append("<table width=100% border='0' cellpadding='0' cellspacing='0' style='font-family:宋体; font-size:12px;'></tr>");
        sb.Append("<td><a href='jishijiting.aspx?JiaGeID=1'  style='text-decoration:none'>3000元以内</a></td>");
        i++;
        // Example: brNum=4 breaks only after the fourth link, giving rows of 4 and 2; brNum=3
        // breaks after the third and the sixth, so an empty row comes before the table closes.
        // brNum=0 throws DivideByZeroException on the first check.
        if (i % brNum == 0)
        { sb.Append("</tr><tr>"); }
        sb.Append("<td><a href='jishijiting.aspx?JiaGeID=2'  style='text-decoration:none'>3000-5000元</a></td>");
        i++;
        if (i % brNum == 0)
        { sb.Append("</tr><tr>"); }
        sb.Append("<td><a href='jishijiting.aspx?JiaGeID=3'  style='text-decoration:none'>5000-8000元</a></td>");
        i++;
        if (i % brNum == 0)
        { sb.Append("</tr><tr>"); }
        sb.Append("<td><a href='jishijiting.aspx?JiaGeID=4'  style='text-decoration:none'>8000-12000元</a></td>");
        i++;
        if (i % brNum == 0)
        { sb.Append("</tr><tr>"); }
        sb.Append("<td><a href='jishijiting.aspx?JiaGeID=5'  style='text-decoration:none'>12000-20000元</a></td>");
        i++;
        if (i % brNum == 0)
        { sb.Append("</tr><tr>"); }
        // JiaGeID runs from 1 to 6 in the order the price bands rise; the query-string value is
        // all jishijiting.aspx receives.
        sb.Append("<td><a href='jishijiting.aspx?JiaGeID=6'  style='text-decoration:none'>20000元以上</a></td>");
        i++;
        if (i % brNum == 0)
        { sb.Append("</tr><tr>"); }
        sb.Append("</tr></table>");
        return sb.ToString();
    }
    //购房类型
    public string Hope_XinFangLXCx()
    {
        // The grid is fixed at three columns, so no brNum is taken; seven type links use LeiXingID
        // 1 to 7.
        StringBuilder sb = new StringBuilder();
        sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px;'>");
        sb.Append("<tbody>");
        sb.Append("<tr>");
        sb.Append("<td width='30%'><a href='jishijiting.aspx?LeiXingID=1'  style='text-decoration:none'>住宅</a></td>");
        sb.Append("<td width='30%'><a href='jishijiting.aspx?LeiXingID=2'  style='text-decoration:none'>别墅</a></td>");
        sb.Append("<td width='30%'><a href='jishijiting.aspx?LeiXingID=3'  style='text-decoration:none'>公寓</a></td>");
        sb.Append("</tr>");
        sb.Append("<tr>");
        sb.Append("<td width='30%'><a href='jishijiting.aspx?LeiXingID=4'  style='text-decoration:none'>写字楼</a></td>");
        sb.Append("<td width='30%'><a href='jishijiting.aspx?LeiXingID=5'  style='text-decoration:none'>商铺</a></td>");
        sb.Append(" <td width='30%'><a href='jishijiting.aspx?LeiXingID=6'  style='text-decoration:none'>商住两用</a></td>");
        sb.Append("</tr>");
        sb.Append("<tr>");
        sb.Append("<td width='30%'><a href='jishijiting.aspx?LeiXingID=7' style='text-decoration:none'>酒店式公寓</a></td>");
        // The two blank cells pad the last row so it keeps three columns like the rows above.
        sb.Append("<td>&nbsp;</td>");
        sb.Append("<td>&nbsp;</td>");
        sb.Append(" </tr>");
        sb.Append("</tbody>");
        sb.Append("</table>");
        return sb.ToString();
    }
    //购买户型
    public string Hope_XinFangHXCx(int brNum)
    {
        StringBuilder sb = new StringBuilder();
        // Same row-break counting as Hope_XinFangJGCx, over four layout links (HuXingID 1 to 4);
        // brNum=2 gives two rows of two followed by an empty row.
        int i = 0;
        sb.Append("<table border='0' cellpadding='0' cellspacing='0' style='font-family:宋体; font-size:12px;' width=100%></tr>");
        sb.Append("<td><a href='jishijiting.aspx?HuXingID=1'  style='text-decoration:none'>一室</a></td>");
        i++;
        if (i % brNum == 0)
        { sb.Append("</tr><tr>"); }
        sb.Append("<td><a href='jishijiting.aspx?HuXingID=2'  style='text-decoration:none'>二室</a></td>");
        i++;
        if (i % brNum == 0)
        { sb.Append("</tr><tr>"); }
        sb.Append("<td><a href='jishijiting.aspx?HuXingID=3'  style='text-decoration:none'>三室</a></td>");
        i++;
        if (i % brNum == 0)
        { sb.Append("</tr><tr>"); }
        sb.Append("<td><a href='jishijiting.aspx?HuXingID=4'  style='text-decoration:none'>四室</a></td>");
        i++;
        if (i % brNum == 0)
        { sb.Append("</tr><tr>"); }
        sb.Append("</tr></table>");
        return sb.ToString();
    }
    //最新户型
    public string HouXinZhanShi(int total)
    {
        StringBuilder sb = new StringBuilder();
        string connstr = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connstr);
        conn.Open();
        // total goes straight into TOP. The join keeps only default layouts (Hou_IsDefault=1) of
        // Hou_Type=3, newest Hou_ID first, and adds each one's building name and id.
        string sqlstr = "select top " + total + " a.hou_pic,a.hou_shi,a.hou_ting,a.hou_wei,a.hou_chu,b.BU_name,b.bu_id from YX_Building_Household as a,YX_Building as b where a.bu_id=b.bu_id and a.Hou_Type=3 and a.Hou_Isdefault=1 order by a.Hou_ID desc";
        System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand(sqlstr, conn);
        System.Data.SqlClient.SqlDataReader sqldr = sqlcmd.ExecuteReader();
        sb.Append("<table width='100%' border='0' cellpadding='0' cellspacing='0' style='font-family:宋体; font-size:12px'>");
        sb.Append("<tr>");

        // Every result becomes one cell of a single table row, so total also sets how many columns
        // appear side by side.
        while (sqldr.Read())
        {
            sb.Append("<td width='135' height='122' align='center' valign='middle'><table width='100' border='0' cellpadding='0' cellspacing='0'>");
            sb.Append("<tr>");
            // The thumbnail path is Upload/ plus hou_pic plus "_finally.jpg". Both the picture and
            // the name link to the building's ShowLpInfo page.
            sb.Append("<td height='75' align='center' valign='middle'><div class='tjdiv'><a href='ShowLpInfo.aspx?BU_ID=" + sqldr["BU_ID"] + "'  style='text-decoration:none'><img src='Upload/" + Html(sqldr["hou_pic"]) + "_finally.jpg' width=116px height=95px border='0'></a></div></td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='22' align='center' valign='middle'><a href='ShowLpInfo.aspx?BU_ID=" + sqldr["BU_ID"] + "'  style='text-decoration:none'>" + Html(sqldr["BU_name"]) + "</a></td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            // Room counts are joined with their unit characters; counts 3, 2, 1, 1 give
            // "3室2厅1卫1厨".
            sb.Append("<td height='22' align='center' valign='middle'>" + Html(sqldr["hou_shi"]) + "室" + Html(sqldr["hou_ting"]) + "厅" + Html(sqldr["hou_wei"]) + "卫" + Html(sqldr["hou_chu"]) + "厨</td>");
            sb.Append("</tr>");
            sb.Append("</table>");
            sb.Append("</td>");

        }
        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();
    }
    //最新热点楼盘
    public string ZuiXinHotLouPan(int total)
    {
        StringBuilder sb = new StringBuilder();
        string connstr = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connstr);
        conn.Open();
        // Rows are grouped by BU_ID, BU_Name and BU_Region, and renshi is the summed
        // BU_Clickquantity of each group. Groups with the highest sums come first, up to total of
        // them.
        string sqlstr = "select top " + total + " sum(BU_Clickquantity) as renshi,BU_ID,BU_Name,BU_Region from YX_Building group by BU_ID,BU_Name,BU_Region order by renshi desc";
        System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand(sqlstr, conn);
        System.Data.SqlClient.SqlDataReader sqldr = sqlcmd.ExecuteReader();

        // The marquee scrolls the row of names to the left, stops while the mouse is over it and
        // starts again when the mouse leaves.
        sb.Append("<marquee width='850' direction='left' scrollamount='3' scrolldelay='60'  onmouseover=this.stop() onmouseout=this.start()>");
        sb.Append("<table width='80%' border='0' cellspacing='0' cellpadding='0'>");
        sb.Append("<tr>");
        try
        {
            while (sqldr.Read())
            {
                // Only buildings with more than one click are shown. A NULL sum arrives as DBNull,
                // and Convert.ToInt32 then throws InvalidCastException. The empty catch ends the
                // loop at that row and keeps the cells already written.
                if (Convert.ToInt32(sqldr["renshi"]) > 1)
                {
                    sb.Append("<td>");
                    sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px;'>");
                    sb.Append("<tr>");
                    // Names of up to four characters are shown whole. Longer ones keep their first
                    // four characters plus "...", so a six-character name shows four characters
                    // and the dots. The cut happens before encoding, so no entity is split.
                    if (sqldr["BU_Name"].ToString().Length <= 4)
                    {
                        sb.Append("<td><a href='ShowLpInfo.aspx?BU_ID=" + sqldr["BU_ID"] + "'  style='text-decoration:none'>" + Html(sqldr["BU_Name"]) + "</a></td>");
                    }
                    else
                    {
                        sb.Append("<td><a href='ShowLpInfo.aspx?BU_ID=" + sqldr["BU_ID"] + "'  style='text-decoration:none'>" + Html(sqldr["BU_Name"].ToString().Substring(0, 4)) + "...</a></td>");
                    }
                    sb.Append("</tr>");

                    sb.Append("</table>");
                    sb.Append("</td>");
                }
            }
        }
        catch { }
        finally
        {
            sqldr.Close();
            sqldr.Dispose();
            conn.Close();
            conn.Dispose();
        }
        sb.Append("</tr>");
        sb.Append("</table>");
        sb.Append("</marquee>");

        return sb.ToString();
    }
    //人气排行
    public string RenQiPaiHang(int drNum, int total)
    {
        StringBuilder sb = new StringBuilder();
        string connstr = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connstr);
        conn.Open();
        // Same ranking query as ZuiXinHotLouPan, but with no minimum click count, so every
        // returned building is listed.
        string sqlstr = "select top " + total + " sum(BU_Clickquantity) as renshi,BU_ID,BU_Name,BU_Region from YX_Building group by BU_ID,BU_Name,BU_Region order by renshi desc";
        System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand(sqlstr, conn);
        System.Data.SqlClient.SqlDataReader sqldr = sqlcmd.ExecuteReader();
        // i starts at 1, so the row break comes after the drNum-th, 2×drNum-th, … building;
        // drNum=0 throws DivideByZeroException, which the empty catch swallows after the first
        // name.
        int i = 1;
        sb.Append("<table width='78%' border='0' cellpadding='1' style='text-align:left'>");
        sb.Append("<tr>");
        try
        {
            while (sqldr.Read())
            {
                sb.Append("<td>");
                sb.Append("<tr>");
                sb.Append("<td class='rqph'><a href='ShowLpInfo.aspx?BU_ID=" + sqldr["BU_ID"] + "'  style='text-decoration:none'>" + Html(sqldr["BU_Name"]) + "</a></td>");
                sb.Append("</tr>");

                sb.Append("<tr>");

                sb.Append("</tr>");


                if (i % drNum == 0)
                { sb.Append("</tr><tr>"); }
                i++;
            }
        }
        catch { }
        finally
        {
            sqldr.Close();
            sqldr.Dispose();
            conn.Close();
            conn.Dispose();
        }
        sb.Append("</td>");
        sb.Append("</table>");
        sqldr.Close();

        return sb.ToString();
    }
    //详细楼盘页面
    public string XiangXiLouPan()
    {
        // Convert.ToInt32 turns a missing BU_ID into 0 and throws FormatException for text that is
        // not a number. The string form of an int is never null or empty, so the else branch runs.
        // With BU_ID absent, its ToString() call throws NullReferenceException.
        int id = Convert.ToInt32(HttpContext.Current.Request.QueryString["BU_ID"]);
        if (id.ToString() == null || id.ToString() == "")
        { HttpContext.Current.Response.Write("你好,请不要通过地址栏传值"); }
        else
        { id = Convert.ToInt32(HttpContext.Current.Request.QueryString["BU_ID"].ToString()); }
        // The parsed id is stored in session under "xiangxiyemianid" and replaced on each call.
        HttpContext.Current.Session["xiangxiyemianid"]=id;
        StringBuilder sb=new StringBuilder();
        // id is an int at this point, so only its digits go into the SQL text; the reader comes
        // from YX_Building.Dr rather than a connection opened here.
        string sql = "select * from YX_Building where BU_ID=" + id + "";
        YX_Building yeMian = new YX_Building();
        System.Data.SqlClient.SqlDataReader dr = yeMian.Dr(sql);
        // Only the first matching building is rendered; with no match the method returns an empty
        // string.
        if (dr.Read())
        {
            sb.Append("<table width='95%' border='0' cellpadding='2' cellspacing='0' style='font-family:宋体; font-size:12px;'>");
            sb.Append("<tr>");
            sb.Append("<td width='25%' height='22' align='left' class='dashed text1'>区域:</td>");
            sb.Append("<td width='75%' align='left' class='dashed'>"+Html(dr["BU_Region"])+"</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='22' align='left' class='dashed text1'>物业地址:</td>");
            sb.Append("<td align='left' class='dashed'>" + Html(dr["BU_Projectaddress"]) + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='22' align='left' class='dashed text1'>售楼地址:</td>");
            sb.Append("<td align='left' class='dashed'>" + Html(dr["BU_Sellstaddress"]) + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='22' align='left' class='dashed text1'>销售状态:</td>");
            sb.Append("<td align='left' class='dashed'>" + Html(dr["BU_Salescondition"]) + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='22' align='left' class='dashed text1'>物业类型:</td>");
            // Commas in multi-value fields become non-breaking spaces, for example "住宅,别墅" becomes
            // "住宅&nbsp;别墅". The replacement runs after Html, so the inserted entity is not encoded
            // again.
            sb.Append("<td align='left' class='dashed'>" + Html(dr["BU_Propertytype"]).Replace(",", "&nbsp;") + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='22' align='left' class='dashed text1'>建筑形式:</td>");
            sb.Append("<td align='left' class='dashed'>" + Html(dr["BU_Constructionform"]).Replace(",", "&nbsp;")+ "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='22' align='left' class='dashed text1'>装修状况:</td>");
            // This field uses "&nbsp; " with a trailing normal space, so long repair lists can
            // still wrap between values.
            sb.Append("<td align='left' class='dashed'>" + Html(dr["BU_Repair"]).Replace(",", "&nbsp; ") + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='22' align='left' class='dashed text1'>总套数:</td>");
            sb.Append("<td align='left' class='dashed'>" + Html(dr["BU_Housequantity"]) + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='22' align='left' class='dashed text1'>开发商:</td>");
            sb.Append("<td align='left' class='dashed'>" + Html(dr["BU_Developer"]) + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td height='22' align='left' class=' text1'>建筑面积:</td>");
            sb.Append("<td align='left'><span class='dashed'>" + Html(dr["BU_Floorspace"]) + "</span></td>");
            sb.Append("</tr>");
            sb.Append("</table>");
        }
        return sb.ToString();
    }
    //楼盘比较_按价格
    public string TongJaLouPanBiJiao(int brNum, int total, int xiao, int da)
    {
        StringBuilder sb = new StringBuilder();
        // Both bounds are inclusive: xiao=5000 and da=8000 select buildings averaging 5000 through
        // 8000. Up to total buildings are returned, newest bu_id first.
        string sqlstr = "select top " + total + " * from YX_Building where BU_Avgprice>=" + xiao + " and  bu_avgprice<=" + da + " order by bu_id desc";

        YX_Building lpbj = new YX_Building();
        System.Data.SqlClient.SqlDataReader dr = lpbj.Dr(sqlstr);
        // i starts at 1 so the row closes after every brNum-th building. For example, brNum=2 puts
        // two buildings side by side per row.
        int i = 1;
        sb.Append("<table width='93%' height='22' border='0' cellspacing='0' style='font-family:宋体; font-size:12px;'>");
        sb.Append("<tr>");
        while (dr.Read())
        {
            sb.Append("<td>");
            sb.Append("<table width='100%' height='22' border='0' cellspacing='0' style='font-family:宋体; font-size:12px;'>");
            sb.Append("<tr>");
            // Name, region and sales state each open the same ShowLpInfo page in a new window, so
            // a click anywhere on the line leads to the building.
            sb.Append("<td width='50%' height='22' align='left' valign='top'  ><a href='#' onclick=window.open('ShowLpInfo.aspx?BU_ID=" + dr["BU_ID"] + "') style='text-decoration:none'>·" + Html(dr["BU_Name"]) + "</a></td>");
            sb.Append("<td width='29%' align='left' valign='top' ><a href='#' onclick=window.open('ShowLpInfo.aspx?BU_ID=" + dr["BU_ID"] + "') style='text-decoration:none'>" + Html(dr["BU_Region"]) + "</a></td>");
            sb.Append("<td width='21%' align='left' valign='top' ><a href='#' onclick=window.open('ShowLpInfo.aspx?BU_ID=" + dr["BU_ID"] + "') style='text-decoration:none'>" + Html(dr["BU_Salescondition"]) + "</a></td>");
            sb.Append("</tr>");
            sb.Append("</table>");
            sb.Append("</td>");
            if (i % brNum == 0)
            { sb.Append("</tr><tr>"); }
            i++;
        }
        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();
    }
    //详细楼盘页面_标题
    public string XianXiLouPanTitle()
    {
        // t stays empty when no building matches, so the caller gets an empty title rather than
        // null.
        string t = "";
        int id = Convert.ToInt32(HttpContext.Current.Request.QueryString["BU_ID"]);
        if (id.ToString() == null || id.ToString() == "")
        { HttpContext.Current.Response.Write("你好,请不要通过地址栏传值"); }
        else
        { id = Convert.ToInt32(HttpContext.Current.Request.QueryString["BU_ID"].ToString()); }
        string strSql = "select BU_Name from YX_Building where BU_ID=" + id + "";
        YX_Building bu = new YX_Building();
        System.Data.SqlClient.SqlDataReader dr = bu.Dr(strSql);
        if (dr.Read())
        { t = Html(dr["BU_Name"]); }
        return t.ToString();
    }
    //详细页面_户型图
    public string XianXiLouPanPic(int ImgWidth,int ImgHeight)
    {
        // BU_ID is parsed the same way as in XiangXiLouPan, with the same results for missing or
        // non-numeric input.
        int id = Convert.ToInt32(HttpContext.Current.Request.QueryString["BU_ID"]);
        if (id.ToString() == null || id.ToString() == "")
        { HttpContext.Current.Response.Write("你好,请不要通过地址栏传值"); }
        else
        { id = Convert.ToInt32(HttpContext.Current.Request.QueryString["BU_ID"].ToString()); }

        StringBuilder sb = new StringBuilder();
        // Only Hou_Type=1 pictures of the requested building are joined in. The reader is read
        // once, so just one picture is shown.
        string sql = "select a.BU_Name,b.Hou_Pic from YX_Building as a,YX_Building_Household as b where a.BU_ID=b.BU_ID and b.Hou_Type=1 and a.bu_id=" + id + " order by a.bu_id desc";
        YX_Building dr = new YX_Building();
        System.Data.SqlClient.SqlDataReader ss = dr.Dr(sql);
        if (ss.Read())
        {
            // The container uses an Internet Explorer DXImageTransform wipe filter with a fixed
            // 400×230 size; other browsers ignore the filter.
            sb.Append("<DIV  id=oTransContainer style='FILTER: progid:DXImageTransform.Microsoft.Wipe(GradientSize=1.0,   wipeStyle=0,   motion='forward');WIDTH:400px;HEIGHT:230px;overfllow:hidden;'>");
            // The thumbnail ("_finally.jpg") is drawn at the caller's width and height and links
            // to the original upload file of the same name without that suffix.
            sb.Append("<a href='Upload/" + Html(ss["Hou_Pic"]) + "'><img   src='Upload/" + Html(ss["Hou_Pic"]) + "_finally.jpg' width=" + ImgWidth + " height=" + ImgHeight + "   border=0   id=oDIV1 /></a>");

        }
        ss.Close();
        sb.Append("</DIV>");
        return sb.ToString();
    }

    //楼盘详细页面，图片展示
    public string XiangXiLouPanPicZhanShi(int total,int brNuM)
    {
        // Here ToString() is applied during the first conversion, so a missing BU_ID throws
        // NullReferenceException before the check below.
        int id = Convert.ToInt32(HttpContext.Current.Request.QueryString["BU_ID"].ToString());
        if (id.ToString() == null || id.ToString() == "")
        { HttpContext.Current.Response.Write("你好,请不要通过地址栏传值"); }
        else
        { id = Convert.ToInt32(HttpContext.Current.Request.QueryString["BU_ID"].ToString()); }

        StringBuilder sb = new StringBuilder();

        // Up to total Hou_Type=1 pictures of this building are taken, newest Hou_ID first.
        string sql = "select top " + total + " * from YX_Building_Household where  Hou_Type=1 and bu_id=" + id + " order by Hou_ID desc";

        string connstr = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connstr);
        conn.Open();
        System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand(sql, conn);
        // This method opens its own connection instead of using YX_Building.Dr, and the finally
        // block below releases both the reader and the connection.
        System.Data.SqlClient.SqlDataReader sqldr = sqlcmd.ExecuteReader();

        int i = 1;                                 
        sb.Append("<table width='100%' border='0' cellpadding='0' cellspacing='0'>");
        sb.Append("<tr>");
        try
        {
            while (sqldr.Read())
            {
                sb.Append("<td>");
                sb.Append("<table width='100%' border='0' cellpadding='0' cellspacing='0'>");
                sb.Append("<tr>");
                sb.Append("<td height='122' align='center' valign='middle'><img   src='Upload/" + Html(sqldr["Hou_Pic"]) + "_finally.jpg' width='180' height='122' /></td>");
                sb.Append("</tr>");
                sb.Append("</table>");
                sb.Append("</td>");
                // A row break follows every brNuM-th picture. If brNuM is 0, the modulo throws
                // DivideByZeroException after the first cell. The empty catch swallows it, so the
                // table holds a single picture.
                if (i % brNuM == 0)
                { sb.Append("</tr><tr>"); }
                i++;
            }

        }
        catch { }
        finally
        {
            sqldr.Close();
            sqldr.Dispose();
            conn.Close();
            conn.Dispose();
        }
        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();
    }

    //详细楼盘页面报名处
    public string XiangXiLouPanBaoMing()
    {
        // The markup is fixed: an iframe of XiangXiLoiPanBaoMing.aspx, 446 pixels high with
        // scrolling off, inside a table declared 270 pixels high.
        StringBuilder sb = new StringBuilder();
        sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' height='270'>");
        sb.Append("<tr>");
        sb.Append("<td><iframe frameborder='0' height='446' scrolling='no' src='XiangXiLoiPanBaoMing.aspx' width=100%></iframe></td>");
        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();
    }

    #endregion
}
