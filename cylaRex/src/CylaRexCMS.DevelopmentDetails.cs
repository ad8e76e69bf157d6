/*
 * Builds HTML fragments for a building's detail page from the BU_ID value in the current HTTP
 * request. One method lists that building's newest visitor comments in a grid of cells, and the
 * other lays out the building's stored fields across five panels. Both turn BU_ID into an int
 * before joining it into SQL, so only a number can reach the query text. Database text is
 * HTML-encoded before it is appended. Errors while reading rows are swallowed by an empty catch,
 * so a failure part-way through yields a shorter fragment rather than an exception.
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


/// <summary>
/// CylaRexCMS 的摘要说明
///CylaRexCMS控制器
/// </summary>
public partial class CylaRexCMS : CylaRex.InterfaseHtml.IHtmlTag
{

        /// <summary>
        /// 详细页面点评功能
        /// 传入显示数量int total
        /// 传入行数int brNum
        /// 返回html
        /// </summary>
        /// <param name="total"></param>
        /// <param name="brNum"></param>
        /// <returns></returns>
        public string XiangXiLoupanPingJia(int total, int brNum)
        {
            // Request["BU_ID"] looks the key up in the query string, form, cookies and server
            // variables, not only the query string. A missing key makes ToString throw here. The
            // value stays in session under xiangxiyemianid after this call, and the next line
            // reads it back from there.
            HttpContext.Current.Session["xiangxiyemianid"] = HttpContext.Current.Request["BU_ID"].ToString();
            // A value that is not a whole number makes Convert.ToInt32 throw FormatException
            // before any query runs.
            int bu_id = Convert.ToInt32(HttpContext.Current.Session["xiangxiyemianid"]);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            cylaRex.BLL.YX_Building bll = new cylaRex.BLL.YX_Building();
            // total and bu_id are both ints, so only numbers are joined into the SQL. TOP 0
            // returns no rows. Sorting by Com_ID descending puts the highest ids first.
            string strSql = "select top " + total + " * from YX_Building_Commentar where BU_ID=" + bu_id + " order by Com_ID desc";
            // The reader is opened outside the try below, so an error while the query runs leaves
            // this method as an exception instead of being swallowed.
            SqlDataReader dr = bll.Dr(strSql);
            // i counts the comments written so far, starting at 1. It decides where each row of
            // the grid ends.
            int i = 1;

            // The outer table has a fixed height of 446 no matter how many comments are listed.
            // The comment grid goes in its first row, and the reply frame goes in its second row.
            sb.Append("<table  height='446' cellSpacing='0' cellPadding='0' width='100%' border='0' style='font-family:宋体; font-size:12px;'>");
            sb.Append("<tr>");
            sb.Append("<td vAlign='top' align='center' height='242'>");
            sb.Append("<table cellspacing='0' cellpadding='0'  border='0' style='width:100%;border-collapse:collapse;'>");
            sb.Append("<tr>");
            try
            {
                // Each comment becomes one cell holding its own small table. That table has a
                // header line with the comment time and building name, and a line below it with
                // the comment text.
                while (dr.Read())
                {
                    sb.Append("<td>");
                    sb.Append("<table  cellSpacing='0' cellPadding='0' width='100%' border='0' style='font-family:宋体; font-size:12px;margin-top:4px; border-color:#B7C9D2'>");
                    sb.Append("<tr>");
                    // Convert.ToString turns a DBNull column into an empty string, so a null time
                    // or name shows as blank and does not throw.
                    sb.Append("<td width='460' align='left' style='border-bottom:solid 1px #CCCCCC; border-top:solid 1px #CCCCCC'>·网友点评 （" + HttpUtility.HtmlEncode(Convert.ToString(dr["Com_time"])) + "）" + HttpUtility.HtmlEncode(Convert.ToString(dr["BU_Name"])) + "</td>");
                    sb.Append("</tr>");
                    sb.Append("<tr>");
                    sb.Append("<td align='left' bgColor='#F9FCFD' style='font-size:12px;word-break:break-all; border-bottom:solid 1px #CCCCCC'>" + HttpUtility.HtmlEncode(Convert.ToString(dr["Com_Content"])) + "</td>");
                    sb.Append("</tr>");
                    sb.Append("</table>");
                    sb.Append("</td>");
                    // After every brNum cells the current row is closed and a new one is opened.
                    // For example, with brNum 2 and five comments, breaks come after the 2nd and
                    // 4th comments, which gives rows of 2, 2 and 1. If brNum is 0, the modulo
                    // throws DivideByZeroException after the first cell. The empty catch swallows
                    // it, so only one comment is shown.
                    if (i % brNum == 0)
                    {
                        // The break writes an empty cell between the closed row and the next
                        // opened one.
                        sb.Append("</tr><td></td><tr>");
                    }
                    i++;
                }
            }
            catch
            { }
            finally
            {
                // The reader is closed in finally whether or not the loop failed. Its connection
                // is managed by the object that returned it.
                dr.Close();
                dr.Dispose();
            }

            // These tags close the last comment row, the grid, and the outer table's first row.
            // They run even when no comments were read, which leaves an empty row in the grid.
            sb.Append("</tr>");
            sb.Append("</table>");
            sb.Append("</td>");
            sb.Append("</tr>");
            // The reply frame is always appended after the list, even when there are no comments.
            sb.Append("<tr><td align='center'><iframe src='XiangXiYeMianDianPin.aspx' frameborder='0' scrolling='no' style='width:400px'></iframe></td></tr>");
            sb.Append("</table>");
            return sb.ToString();
        }



        /// <summary>
        /// 楼盘详细
        /// </summary>
        /// <returns></returns>
        public string LouPanXiangXiInfo()
        {
            // This method reads BU_ID from the query string only. A missing key makes ToString
            // throw, and non-numeric text makes Convert.ToInt32 throw. In both cases the throw
            // happens before any connection is opened.
            int BUID = Convert.ToInt32(HttpContext.Current.Request.QueryString["BU_ID"].ToString());
            if (BUID.ToString() == null || BUID.ToString() == "")
            {
                HttpContext.Current.Response.Write("你好,请不要通过地址栏传值");
            }
            else
            {
                BUID = Convert.ToInt32(HttpContext.Current.Request.QueryString["BU_ID"].ToString());
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // BUID is an int, so only a number is joined into the WHERE clause.
            string strsql = "select * from YX_Building where BU_ID=" + BUID + "";
            // The connection string comes from the configuration entry named cylaRex. The comment
            // method above goes through its BLL reader instead.
            string strcon = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
            SqlConnection con = new SqlConnection(strcon);
            // Open and ExecuteReader run before the try, so a connection or query error leaves the
            // method as an exception. In that case the finally block never runs.
            con.Open();
            SqlCommand cmd = new SqlCommand(strsql, con);
            SqlDataReader Dr = cmd.ExecuteReader();
            try 
            {
                // Each matching row appends one complete outer table. If no row matches, the
                // method returns an empty string. If several rows match, the blocks repeat with
                // the same element ids.
                while (Dr.Read())
                {
                    sb.Append("<table width='100%' height='100' border='0' cellpadding='0' cellspacing='0'>");
                    // The five panels use ids dd1 to dd5. Only dd1, the project summary, is
                    // visible at first. dd2 to dd5 start with display:none and stay hidden unless
                    // something on the page changes their style.
                    sb.Append("<tr id=dd1>");
                    sb.Append("<td valign='top' align='center'>");
                    sb.Append("<TABLE cellPadding='0' cellspacing='2' width='100%' align='center' border='1' bordercolor='#F1F9FE' style='font-family:宋体; font-size:12px;border-collapse: collapse'>");
                    sb.Append("<TBODY>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    // Every field is passed through Convert.ToString and then HtmlEncode. A null
                    // column shows as blank, and any markup stored in the column shows as plain
                    // text.
                    sb.Append("<td><span id='Label38'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Projectsynopsis"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("</TBODY>");
                    sb.Append("</TABLE>");
                    sb.Append("</td>");
                    sb.Append("</tr>");
                    // dd2 holds the sales and planning figures as label and value pairs, one pair
                    // per row in a two-column table.
                    sb.Append("<tr id=dd2 style='display:none'>");
                    sb.Append("<td valign='top' align='center'>");
                    sb.Append("<TABLE cellPadding='0' cellspacing='2' width='100%' align='center' border='1' bordercolor='#B7C9D2' style='font-family:宋体; font-size:12px;border-collapse: collapse'>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' width='15%' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px; HEIGHT:17px'>销售许可证</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label39'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Permit"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px'>期房现房</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label40'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Xq"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px'>楼盘状态</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label41'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Salescondition"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<TD align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px'>占地面积</TD>");
                    // The ㎡ unit is added after encoding and outside the value, so an empty area
                    // still shows the unit on its own.
                    sb.Append("<TD style='PADDING-LEFT:8px'><span id='Label42'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Area"])) + "㎡</span></TD>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<TD align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px'>建筑面积</TD>");
                    sb.Append("<TD style='PADDING-LEFT:8px'><span id='Label43'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Floorspace"])) + "㎡</span></TD>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<TD align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px'>容积率</TD>");
                    sb.Append("<TD style='PADDING-LEFT:8px'><span id='Label44'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Volumerate"])) + "</span></TD>");
                    sb.Append("</tr>");
                    sb.Append("<TR bgcolor='#ffffff'>");
                    sb.Append("<TD align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px'>绿化率</TD>");
                    sb.Append("<TD style='PADDING-LEFT:8px'><span id='Label45'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Afforestationrate"])) + "</span></TD>");
                    sb.Append("</TR>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px'>车位</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label46'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Berth"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px'>物业费用</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label47'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Propertyexpense"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px'>总 套 数</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label77'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Housequantity"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px'>建筑类型</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label78'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Propertytype"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px'>主力户型</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label79'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Mainhousehold"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:8px'>楼层状况</td>");
                    sb.Append("<td style='pading-left:8px'><span id='Label80'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Floorcondition"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("</TABLE>");
                    sb.Append("</td>");
                    sb.Append("</tr>");
                    // dd3 lists nearby transport, shops, schools, medical care and banks, with
                    // wider right padding on the labels than in dd2.
                    sb.Append("<tr id=dd3  style='display:none'>");
                    sb.Append("<td valign='top' align='center'>");
                    sb.Append("<TABLE cellPadding='0' cellspacing='2' width='100%' align='center' border='1' bordercolor='#B7C9D2' style='font-family:宋体; font-size:12px;border-collapse: collapse'>");
                    sb.Append("<TBODY>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' width='15%' bgcolor='#F1F9FE' style='PADDING-RIGHT:25px; HEIGHT:17px'>交通</td>");
                    sb.Append("<td width='85%' style='PADDING-LEFT:8px'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Transportation"])) + "</td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' width='15%' bgcolor='#F1F9FE' style='PADDING-RIGHT:25px'>商 业</td>");
                    sb.Append("<td width='85%' style='PADDING-LEFT:8px'><span id='Label49'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Trade"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<TR bgcolor='#ffffff'>");
                    sb.Append("<td align='right' width='15%' bgcolor='#F1F9FE' style='PADDING-RIGHT:25px'>教 育</td>");
                    // A semicolon is appended after the education value, so it shows even when the
                    // value is empty.
                    sb.Append("<td width='85%' style='PADDING-LEFT:8px'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Education"])) + ";</td>");
                    sb.Append("</TR>");
                    sb.Append("<TR bgcolor='#ffffff'>");
                    sb.Append("<td align='right' width='15%' bgcolor='#F1F9FE' style='PADDING-RIGHT:25px'>医 疗</td>");
                    sb.Append("<td width='85%' style='PADDING-LEFT:8px'><span id='Label51'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Medicalservice"])) + "</span></td>");
                    sb.Append("</TR>");
                    sb.Append("<TR bgcolor='#ffffff'>");
                    sb.Append("<td align='right' width='15%' bgcolor='#F1F9FE' style='PADDING-RIGHT:25px'>银 行</td>");
                    sb.Append("<td width='85%' style='PADDING-LEFT:8px'><span id='Label52'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Bank"])) + "</span></td>");
                    sb.Append("</TR>");
                    sb.Append("</TBODY>");
                    sb.Append("</TABLE>");
                    sb.Append("</td>");
                    sb.Append("</tr>");
                    sb.Append("<tr id=dd4  style='display:none'>");
                    sb.Append("<td valign='top' align='center'>");
                    // dd4 uses four columns, with two label and value pairs on each row.
                    sb.Append("<table width='100%' align='center' border='1' bordercolor='#B7C9D2'  cellpadding='0' cellspacing='2' style='border-collapse: collapse'>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td style='PADDING-RIGHT: 13px; HEIGHT: 17px;font-family:宋体; font-size:12px' align='right' width='11%' bgcolor='#F1F9FE' >结 构</td>");
                    // The structure cell is written empty, and no column fills it.
                    sb.Append("<td width='41%' style='PADDING-LEFT:8px'><span id='Label53'></span></td>");
                    sb.Append("<td align='right' width='12%' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>供 电</td>");
                    sb.Append("<td width='36%' style='PADDING-LEFT:8px'><span id='Label54'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Powersupply"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>外 墙</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label55'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Outerwall"])) + "</span></td>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>供 水</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label56'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Watersupply"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>内 墙</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label57'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Innerwall"])) + "</span></td>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>采 暖</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label58'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Heating"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>门 窗</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label59'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Windowsanddoors"])) + "</span></td>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>供 气</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label60'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Airfeed"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>厨 房</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label61'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Kitchen"])) + "</span></td>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>网 络</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label62'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Network"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>卫生间</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label63'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Bathroom"])) + "</span></td>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>消 防</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label64'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Fireprevention"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>大 厅</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label65'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Hall"])) + "</span></td>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>保 安</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label66'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Safe"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>电 梯</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label67'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Elevator"])) + "</span></td>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>通 讯</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label68'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Communication"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:13px'>其 他</td>");
                    // The last row's value spans three columns, so it fills the rest of the
                    // four-column grid.
                    sb.Append("<td colSpan='3' style='PADDING-LEFT:8px'><span id='Label69'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Other"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("</table>");
                    sb.Append("</td>");
                    sb.Append(" </tr>");
                    // dd5 holds the developer, agent and property company details.
                    sb.Append("<tr id=dd5  style='display:none'>");
                    sb.Append("<td valign='top' align='center'>");
                    sb.Append("<table cellPadding='0' cellspacing='2' width='100%' align='center' border='1' bordercolor='#B7C9D2' style='font-family:宋体; font-size:12px;border-collapse: collapse'>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td style='PADDING-RIGHT: 25px; WIDTH: 75px' align='right' bgcolor='#F1F9FE'>开 发 商</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label70'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Developer"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td align='right' bgcolor='#F1F9FE' style='PADDING-RIGHT:25px'>项目网址</td>");
                    // The href is built by LinkHref from the raw column object, while the link
                    // text is the encoded column value. Because of this, the shown text and the
                    // target can differ.
                    sb.Append("<td><a id='HyperLink1' href='" + LinkHref(Dr["BU_Prowebsite"]) + "'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Prowebsite"])) + "</a></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td bgcolor='#F1F9FE' style='PADDING-RIGHT:25px' align='right'>电 话</td>");
                    sb.Append("<td><span id='Label72'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_DeveloperTell"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td bgcolor='#F1F9FE' style='PADDING-RIGHT:25px' align='right'>传 真</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label73'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_DeveloperFox"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td bgcolor='#F1F9FE' style='PADDING-RIGHT:25px' align='right'>景观设计</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label74'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Landscapedesign"])) + "</span></A></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td bgcolor='#F1F9FE' style='PADDING-RIGHT:25px' align='right'>代 理 商</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label75'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Businessagent"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("<tr bgcolor='#ffffff'>");
                    sb.Append("<td bgcolor='#F1F9FE' style='PADDING-RIGHT:25px' align='right'>物业公司</td>");
                    sb.Append("<td style='PADDING-LEFT:8px'><span id='Label76'>" + HttpUtility.HtmlEncode(Convert.ToString(Dr["BU_Propertycompany"])) + "</span></td>");
                    sb.Append("</tr>");
                    sb.Append("</table>");
                    sb.Append("</td>");
                    sb.Append(" </tr>");
                    sb.Append("</table>");

                }//while{结束}
            }
            catch { }
            finally
                    {
                        // The reader is closed before the connection it reads from, and both are
                        // disposed. This runs whenever the loop was entered, even after a
                        // swallowed error.
                        Dr.Close();
                        Dr.Dispose();
                        con.Close();
                        con.Dispose();
                    }
            // The returned string contains one building block per matching row, or nothing when no
            // row matched.
            return sb.ToString();
        }
}
