/*
 * Builds HTML fragments for listing pages from SQL Server data and returns each one as a string
 * for the caller to place in a page. ErShouFangInfoMore and Ershoufangyan each take a listing key
 * from the current request's query string, run a stored procedure, and turn the first returned row
 * into a table. Hope_Announce turns the first row of a settings table into line-broken text.
 * Ershoufangyan calls SelectAreaName for every row it renders, and that call opens a second
 * connection of its own. The methods share no fields, and each opens and closes its own
 * connection.
 */
using System;
using System.Configuration;
using System.Data;
using System.Net.Mail;
using System.Security;
using System.Security.Authentication;
using System.Security.Authentication.ExtendedProtection;
using System.Security.Authentication.ExtendedProtection.Configuration;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
public partial class CylaRexCMS : CylaRex.InterfaseHtml.IHtmlTag
{
    /// <summary>
    /// 二手房产房源详细信息
    /// </summary>
    public string ErShouFangInfoMore(int tableWidth)
    {
        // The markup is built up here and returned at the end; nothing is written to the response
        // on the normal path, so the caller decides where the fragment goes.
        System.Text.StringBuilder str = new System.Text.StringBuilder();
        // The "cylaRex" entry must exist in configuration; it is read again on every call rather
        // than cached.
        string conn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(conn);
        cn.Open();
        // The key comes from the House_BianHao query-string value and is sent as a typed parameter
        // below, so it never becomes part of the SQL text.
        string strID = Convert.ToString(HttpContext.Current.Request.QueryString["House_BianHao"]);
        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("YX_SelectChuShou", cn);
        cmd.CommandType = System.Data.CommandType.StoredProcedure;
        // With Size 50 on a VarChar parameter, a longer key is cut to 50 characters when sent, so
        // two keys that share their first 50 characters look up the same listing.
        cmd.Parameters.Add("@House_BianHao", System.Data.SqlDbType.VarChar, 50).Value = strID;

        System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();

        // Only the first row is used. If the procedure returns no row, nothing is appended and the
        // method returns an empty string, not an empty table.
        if (dr.Read())
        {
            // tableWidth is a percentage, so 80 yields width='80%'. Being an int, it needs no
            // encoding before it is placed in the attribute.
            str.Append("<table border='0' cellpadding='6' cellspacing='0' height='100' width='" + tableWidth + "%'>");
            #region 总体信息
            // Rows dd1 to dd5 are siblings in one outer table. Only dd1 is rendered visible; the
            // rest carry display: none and stay hidden unless script on the page changes that.
            str.Append("<tr id='dd1'>");
            str.Append("<td align='center' style='height: 26px' valign='top'>");

            str.Append("<table width='100%' border='0' cellpadding='0' cellspacing='1' bgcolor='c8e0ee'>");
            str.Append("<tr>");
            str.Append("<td width='87' height='20' align='center' bgcolor='#f7f7f7'>&nbsp;房屋外墙</td>");
            // Every value from the reader goes through HtmlEncode, so listing text such as "<b>"
            // shows as literal "&lt;b&gt;" instead of becoming markup. A NULL column gives DBNull,
            // whose ToString is empty.
            str.Append("<td bgcolor='#FFFFFF' style='width: 232px;text-align: left'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_ExternalWall"].ToString()) + "</td>");
            str.Append("<td bgcolor='#f7f7f7' style='width: 154px;'>梯 户</td>");
            str.Append("<td bgcolor='#FFFFFF' style='width: 293px;text-align: left'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_CellCount"].ToString()) + "</td>");
            str.Append("</tr>");

            str.Append("<tr>");
            str.Append("<td height='20' align='center' bgcolor='#f7f7f7'>房屋用途</td>");
            str.Append("<td bgcolor='#FFFFFF' style='width: 232px;text-align: left'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_Use"].ToString()) + "</td>");
            str.Append("<td bgcolor='#f7f7f7' style='width: 154px;'>物业管理费</td>");
            // Price and unit are encoded separately. The price sits inside the red font tag and
            // the unit follows after a non-breaking space.
            str.Append("<td bgcolor='#FFFFFF' style='width: 293px;text-align: left'>&nbsp;<font color='red'>" + HttpUtility.HtmlEncode(dr["House_ServicePrice"].ToString()) + "</font>&nbsp;" + HttpUtility.HtmlEncode(dr["House_ServiceexPress"].ToString()) + "</td>");
            str.Append("</tr>");

            str.Append("<tr>");
            str.Append("<td height='20' align='center' bgcolor='#f7f7f7'> 临近学校</td>");
            // The four-column layout of the rows above is kept by spanning the value cell across
            // the remaining three columns.
            str.Append("<td colspan='3' bgcolor='#FFFFFF' style='text-align: left'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_School"].ToString()) + "</td>");
            str.Append("</tr>");

            str.Append("<tr>");
            str.Append("<td height='20' align='center' bgcolor='#f7f7f7'><span class='STYLE1'>临近公园</span></td>");
            str.Append("<td colspan='3' bgcolor='#FFFFFF'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_Garden"].ToString()) + "</td>");
            str.Append("</tr>");


            str.Append("<tr>");
            str.Append("<td height='20' align='center' bgcolor='#f7f7f7'>医疗状况</td>");
            str.Append("<td colspan='3' bgcolor='#FFFFFF' style='text-align: left'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_YiLiao"].ToString()) + "</td>");
            str.Append("</tr>");


            str.Append("<tr>");
            str.Append("<td height='20' align='center' bgcolor='#f7f7f7' >商业状况</td>");
            str.Append("<td colspan='3' bgcolor='#FFFFFF' style='text-align: left'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_Buslineinfo"].ToString()) + "</td>");
            str.Append("</tr>");


            str.Append("<tr>");
            str.Append("<td height='20' align='center' bgcolor='#f7f7f7' style='height: 23px'><span class='STYLE1'>基础设施</span></td>");
            str.Append("<td colspan='3' bgcolor='#FFFFFF' style=' text-align: left'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_RoomSetting"].ToString()) + "</td>");

            str.Append("</tr>");


            str.Append("<tr>");
            str.Append("<td height='20' align='center' bgcolor='#f7f7f7' style='height: 26px'><span class='STYLE1'>停 车 位</span></td>");
            str.Append("<td colspan='3' bgcolor='#FFFFFF' style='text-align: left'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_StopCar"].ToString()) + "</td>");
            str.Append("</tr>");

            str.Append("<tr>");
            str.Append("<td height='20' align='center' bgcolor='#f7f7f7'>小区会所</td>");
            str.Append("<td colspan='3' bgcolor='#FFFFFF' style='text-align: left'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_Chamber"].ToString()) + "</td>");
            str.Append("</tr>");

            str.Append("<tr>");
            str.Append("<td height='20' align='center' bgcolor='#f7f7f7'>小区封闭</td>");
            str.Append("<td colspan='3' bgcolor='#FFFFFF' style='text-align: left'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_CloseArea"].ToString()) + "</td>");
            str.Append("</tr>");

            str.Append("</table>");

            str.Append("</td>");
            str.Append("</tr>");
            #endregion

            #region Marquee
            // This hidden row uses no reader data. It holds a fixed default image on the left and
            // a scrolling box on the right.
            str.Append("<tr id='dd2' style='display: none'>");
            str.Append("<td align='center' valign='top'>");

            str.Append("<table border='0' height='250' width='100%'>");
            str.Append("<tr>");
            str.Append("<td style='width: 369px; height: 264px'>");
            str.Append("<table border='0' cellpadding='0' cellspacing='0' style='width: 369px; height: 100%'>");
            str.Append("<tr>");
            str.Append("<td id='imgShow' style='width: 308px; height: 22px'>");
            str.Append("<img Height='256px' Width='450px' src='UpLoad/default.gif'></td>");
            str.Append("</tr>");
            str.Append("</table>");
            str.Append("</td>");
            str.Append("<td style='height: 264px' valign='top' width='238'>");
            // The box scrolls upward and bounces between its ends (alternate, loop -1 for
            // endless). The mouse handlers pause scrolling while the pointer moves over it and
            // resume it when the pointer leaves.
            str.Append("<marquee direction='up' scrollamount='3'  behavior='alternate' loop='-1' onmousemove='stop()' onmouseout='start()' style='text-align: center'>");
            str.Append("<table id='_ctl0_ContentPlaceHolder1_DataList1' cellspacing='0' cellpadding='4' bordercolor='#3366CC' border='0' style='background-color:White;border-color:#3366CC;border-width:1px;border-style:None;width:200px;border-collapse:collapse;'>");
            str.Append("<tr>");
            str.Append("<td>11111111111</td>");
            str.Append("</tr>");
            str.Append("</table>");
            str.Append("</marquee>");
            str.Append("</td>");
            str.Append("</tr>");
            str.Append("</table>");

            str.Append("</td>");
            str.Append("</tr>");
            #endregion

            #region  硬件信息
            // Two rows of free text from the listing are shown: indoor fixtures and the owner's
            // memo, each in a value cell spanning seven columns.
            str.Append("<tr id='dd3' style='display: none'>");
            str.Append("<td align='center' valign='top'>");
            str.Append("<table width='100%' height='60' border='0' cellpadding='0' cellspacing='1' bgcolor='c8e0ee' onclick='return TABLE1_onclick()' id='Table2' style='border-collapse: collapse'>");

            str.Append("<tr>");
            str.Append("<td bgcolor='#f7f7f7' style='width: 20%'> 室内设施：</td>");
            str.Append("<td colspan='7' bgcolor='#FFFFFF' style='text-align: left'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_RoomFixing"].ToString()) + "</td>");
            str.Append("</tr>");

            str.Append("<tr>");
            str.Append("<td bgcolor='#f7f7f7' style='height: 13px'> 房源备注：</td>");
            str.Append("<td colspan='7' bgcolor='#FFFFFF' style='height: 13px; text-align: left'>&nbsp;" + HttpUtility.HtmlEncode(dr["House_PouseOwnerMemo"].ToString()) + "</td>");
            str.Append("</tr>");
            str.Append("</table>");

            str.Append("</td>");
            str.Append("</tr>");
            #endregion

            #region 房源推荐
            // Only labels are emitted here; the value cells hold just a non-breaking space and
            // take nothing from the reader.
            str.Append("<tr id='dd4' style='display: none'>");
            str.Append("<td align='center' style='height: 10px' valign='top'>");
            str.Append("<table width='100%' height='60' border='0' cellpadding='0' cellspacing='1' bgcolor='c8e0ee' onclick='return TABLE1_onclick()' id='Table4' style='border-collapse: collapse'>");

            str.Append("<tr>");
            str.Append("<td bgcolor='#f7f7f7' style='width: 20%;'> 姓名：</td>");
            str.Append("<td colspan='5' bgcolor='#FFFFFF' style='width: 30%; text-align: left;'>&nbsp;</td>");
            str.Append("<td bgcolor='#f7f7f7' colspan='1' style='width: 20%;'> 电话：</td>");
            str.Append("<td colspan='1' bgcolor='#FFFFFF' style='width: 30%; text-align: left;'>&nbsp;</td>");
            str.Append("</tr>");

            str.Append("<tr>");
            str.Append("<td bgcolor='#f7f7f7' style='height: 13px'> 电子邮件：</td>");
            str.Append("<td colspan='5' bgcolor='#FFFFFF' style='height: 13px; text-align: left'>&nbsp;</td>");
            str.Append("<td bgcolor='#f7f7f7' colspan='1' style='height: 13px; text-align: center'><span id='_ctl0_ContentPlaceHolder1_Label4'>公司名称：</span></td>");
            str.Append("<td colspan='1' bgcolor='#FFFFFF' style='height: 13px; text-align: left'>&nbsp;</td>");
            str.Append("</tr>");
            str.Append("</table>");

            str.Append("</td>");
            str.Append("</tr>");
            #endregion

            #region 有房提供
            // A static form copies the ASP.NET naming pattern for its names and ids and carries
            // validator spans hidden by default. No server controls are created, so reading the
            // posted values is up to the hosting page.
            str.Append("<tr id='dd5' style='display: none'>");
            str.Append("<td align='center' valign='top'>");
            str.Append("<table  width='690' border='0' cellpadding='0' cellspacing='1' bgcolor='c8e0ee' onclick='return TABLE1_onclick()' id='Table3' style='border-collapse: collapse'>");

            str.Append("<tr>");
            str.Append("<td bgcolor='#FFFFFF' style='width: 20%'> 姓名：</td>");
            str.Append("<td colspan='5' bgcolor='#FFFFFF' style='width: 30%; text-align: left'>");
            str.Append("<input name='_ctl0:ContentPlaceHolder1:txtName' type='text' maxlength='20' id='_ctl0_ContentPlaceHolder1_txtName' />");
            str.Append("<span controltovalidate='_ctl0_ContentPlaceHolder1_txtName' errormessage='*' id='_ctl0_ContentPlaceHolder1_RequiredFieldValidator1' evaluationfunction='RequiredFieldValidatorEvaluateIsValid' initialvalue='' style='color:Red;visibility:hidden;'>*</span></td>");
            str.Append("<td bgcolor='#FFFFFF' colspan='1' style='width: 20%; color: #000000'> 电话：</td>");
            str.Append("<td colspan='1' bgcolor='#FFFFFF' style='width: 30%; text-align: left'>");
            str.Append("<input name='_ctl0:ContentPlaceHolder1:txtPhone' type='text' maxlength='15' id='_ctl0_ContentPlaceHolder1_txtPhone' />");
            str.Append("<span controltovalidate='_ctl0_ContentPlaceHolder1_txtPhone' errormessage='*' id='_ctl0_ContentPlaceHolder1_RequiredFieldValidator2' evaluationfunction='RequiredFieldValidatorEvaluateIsValid' initialvalue='' style='color:Red;visibility:hidden;'>*</span></td>");
            str.Append("</tr>");

            str.Append("<tr>");
            str.Append("<td bgcolor='#FFFFFF' style='height: 17px'> 电子邮件：</td>");
            str.Append("<td colspan='5' bgcolor='#FFFFFF' style='height: 17px; text-align: left'>");
            str.Append("<input name='_ctl0:ContentPlaceHolder1:txtEmail' type='text' maxlength='50' id='_ctl0_ContentPlaceHolder1_txtEmail' />");
            // The validator span's validationexpression holds the e-mail pattern, and errormessage
            // is the text shown when the pattern fails. The doubled backslashes in C# emit single
            // backslashes into the markup.
            str.Append("<span controltovalidate='_ctl0_ContentPlaceHolder1_txtEmail' errormessage='格式错误' id='_ctl0_ContentPlaceHolder1_RegularExpressionValidator1' evaluationfunction='RegularExpressionValidatorEvaluateIsValid' validationexpression='\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*' style='color:Red;visibility:hidden;'>格式错误</span></td>");
            str.Append("<td bgcolor='#FFFFFF' colspan='1' style='color: #000000; height: 17px; text-align: center'> QQ:</td>");
            str.Append("<td colspan='1' bgcolor='#FFFFFF' style='height: 17px; text-align: left'>");
            str.Append("<input name='_ctl0:ContentPlaceHolder1:txtQQ' type='text' maxlength='10' id='_ctl0_ContentPlaceHolder1_txtQQ' /></td>");
            str.Append("</tr>");

            str.Append("<tr>");
            str.Append("<td bgcolor='#FFFFFF' style='height: 17px' valign='top'> 备注：</td>");
            str.Append("<td colspan='7' bgcolor='#FFFFFF' style='height: 17px; text-align: left'>");
            str.Append("<textarea name='_ctl0:ContentPlaceHolder1:txtContent' id='_ctl0_ContentPlaceHolder1_txtContent' style='height:60px;width:520px;'>请输入您的预约信息</textarea>");
            str.Append("<span controltovalidate='_ctl0_ContentPlaceHolder1_txtContent' errormessage='*' id='_ctl0_ContentPlaceHolder1_RequiredFieldValidator3' evaluationfunction='RequiredFieldValidatorEvaluateIsValid' initialvalue='' style='color:Red;visibility:hidden;'>*</span></td>");
            str.Append("</tr>");

            str.Append("<tr>");
            str.Append("<td bgcolor='#FFFFFF' colspan='8' style='height: 17px'>");
            // The onclick relies on WebForm_DoPostBackWithOptions, which ASP.NET's client script
            // defines; this markup works only on a page that already includes that script.
            str.Append("<input type='submit' name='_ctl0:ContentPlaceHolder1:Button2' value='有房提供' onclick='javascript:WebForm_DoPostBackWithOptions(new WebForm_PostBackOptions(&quot;_ctl0:ContentPlaceHolder1:Button2&quot;, &quot;&quot;, true, &quot;&quot;, &quot;&quot;, false, false))' language='javascript' id='_ctl0_ContentPlaceHolder1_Button2' />");
            str.Append("&nbsp; &nbsp; &nbsp; &nbsp; &nbsp;<input type='submit' name='_ctl0:ContentPlaceHolder1:Button3' value='重写' id='_ctl0_ContentPlaceHolder1_Button3' /></td>");
            str.Append("</tr>");

            str.Append("</table>");
            str.Append("</td>");
            str.Append("</tr>");
            #endregion
            // This closes the outer table opened at the start of the if block. Each opening tag in
            // the branch has its matching close, so the fragment is well formed when a row exists.
            str.Append("</table>");
        }
        // On the normal path the reader is closed first and then the connection is closed and
        // disposed.
        dr.Close();
        cn.Close();
        cn.Dispose();

        return str.ToString();
    }
    /// <summary>
    /// 网站公告
    /// </summary>
    public string Hope_Announce()
    {
        // The result is built only from the first row's gonggao value.
        System.Text.StringBuilder str = new System.Text.StringBuilder();
        string conn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        // The connection string is read from the "cylaRex" entry on every call.
        System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(conn);
        cn.Open();
        // No WHERE or ORDER BY is used and only one row is read. If YX_SysInfo holds several rows,
        // which one comes first is up to the server.
        string sql = "select gonggao from YX_SysInfo";
        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, cn);

        System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
        if (dr.Read())
        {
            // A NULL gonggao becomes an empty string here, so the loop below still runs once.
            string announce = dr["gonggao"].ToString();
            // The split is on "\n" alone, and IgnoreCase has no effect on that pattern. With
            // "\r\n" line endings each piece keeps a trailing "\r", which browsers render as
            // whitespace.
            string[] lines = Regex.Split(announce, "\n", RegexOptions.IgnoreCase);
            foreach (string gg in lines)
            {
                // Every piece, the last one included, is followed by a break and two non-breaking
                // spaces. For example, "a\nb" becomes "a<br>&nbsp;&nbsp;b<br>&nbsp;&nbsp;". An
                // empty announcement still yields one empty piece, so the output is
                // "<br>&nbsp;&nbsp;".
                str.Append(gg.ToString() + "<br>&nbsp;&nbsp;");
            }
        }

        // The connection is closed and disposed only after the loop has read the value, since the
        // reader needs it open.
        dr.Close();
        cn.Close();
        cn.Dispose();
        return str.ToString();
    }
    /// <summary>
    /// 查询区域
    /// </summary>
    private string SelectAreaName(string Area_ID)
    {
        // "" is the result for no match, a NULL name, an empty name, or any error caught below.
        string areaText = "";
        System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
        try
        {
            cn.Open();
        }
        catch (Exception ex)
        {
            // A failed open only writes an alert script and carries on. The ExecuteScalar below
            // then fails on the closed connection, the second catch writes another alert, and ""
            // is returned.
            HttpContext.Current.Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        // This opens a separate connection for each lookup. Called from Ershoufangyan while its
        // reader is open, the lookup uses a second connection at the same time.
        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select Area_Name from YX_QuYu where Area_ID=@Area_ID", cn);
        // A null Area_ID is sent as DBNull. Under the default ANSI_NULLS setting, Area_ID=NULL
        // matches nothing, so the result is "".
        cmd.Parameters.AddWithValue("@Area_ID", (object)Area_ID ?? DBNull.Value);
        try
        {
            // ExecuteScalar gives the first column of the first row, null when there are no rows,
            // and DBNull for a NULL value. Convert.ToString turns both into "", so the Length
            // check never sees null.
            string strAreaName = System.Convert.ToString(cmd.ExecuteScalar());
            if (strAreaName.Length > 0)
            {
                areaText = strAreaName;
            }
        }
        catch (Exception ex)
        {
            HttpContext.Current.Response.Write("<script>alert('读取房屋出售信息中的区域信息时发生错误！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            // The finally runs on success and after either catch, so the connection is closed on
            // every path out of the lookup.
            cn.Close();
        }
        return areaText;
    }
    /// <summary>
    /// 出租房源信息
    /// </summary>
    public string Ershoufangyan()
    {
        // The rental key comes from the HR_BianHao query-string value; the sale method above uses
        // a different key.
        string strHR_BianHao = Convert.ToString(HttpContext.Current.Request.QueryString["HR_BianHao"]);

        // This method takes its connection string from YXSQL.SQLConnString, not from the "cylaRex"
        // configuration entry. Changing one source does not change the other.
        System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(YXSQL.SQLConnString);
        try
        {
            // A failed open is reported by the alert below and the method continues. ExecuteReader
            // then throws, the later catch writes a second alert, and an empty string is returned.
            cn.Open();
        }
        catch (Exception)
        {
            HttpContext.Current.Response.Write("<script>alert('数据库连接失败！');</script>");
        }
        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("YX_SelectChuZu", cn);
        cmd.CommandType = CommandType.StoredProcedure;
        // As with the sale lookup, Size 50 cuts longer keys to 50 characters when they are sent.
        cmd.Parameters.Add("@HR_BianHao", SqlDbType.VarChar, 50).Value = strHR_BianHao;

        StringBuilder strbu = new StringBuilder();
        try
        {
            // The reader is not closed explicitly. Closing the connection in the finally below
            // also closes a reader open on it.
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strbu.Append("<table border=\"0\" width=\"100%\">");
                strbu.Append("<tr>");
                // The left cell holds a fixed default image in a 300 by 200 box, and no image
                // column from the reader is used. The right cell holds a four-column label/value
                // table.
                strbu.Append("<td style=\"height: 230px; width: 43%;\">");
                strbu.Append("<div style=\"overflow: hidden; width: 300px; height: 200px\">");
                strbu.Append("<img ID=\"imgUrl\" Height=\"200\" Width=\"300\" src=\"UpLoad/default.gif\" /></div>");
                strbu.Append("</td>");
                strbu.Append("<td width=\"57%\" style=\"height: 230px\">");
                strbu.Append("<table border=\"0\" cellpadding=\"2\" cellspacing=\"0\" width=\"95%\">");
                strbu.Append("<tr>");
                strbu.Append("<td align=\"right\" class=\"dashed text1\" height=\"22\" style=\"width: 70px\">");
                strbu.Append("城市:</td>");
                strbu.Append("<td align=\"left\" class=\"dashed\" style=\"width: 130px\">");
                // The city is fixed text and is not read from the row.
                strbu.Append("成都</td>");
                strbu.Append("<td align=\"right\" class=\"dashed text1\" width=\"16%\">");
                strbu.Append("区域:</td>");
                strbu.Append("<td align=\"left\" class=\"dashed\" width=\"32%\">");
                // The area id from this row is turned into a name by SelectAreaName and then
                // encoded. If that lookup fails, its alert is written straight to the response and
                // this cell is left empty.
                strbu.Append("" + HttpUtility.HtmlEncode(SelectAreaName(dr["Area_ID"].ToString())) + "</td>");
                strbu.Append("</tr>");
                strbu.Append("<tr>");
                strbu.Append("<td align=\"right\" class=\"dashed text1\" height=\"22\" style=\"width: 70px\">");
                strbu.Append("租金:</td>");
                strbu.Append("<td align=\"left\" class=\"dashed\" style=\"width: 130px\">");
                // Price and unit are written back to back with no separator, so a price of "1500"
                // and a unit value of "X" render as "1500X".
                strbu.Append(HttpUtility.HtmlEncode(dr["HR_HouseHirePrice"].ToString()));
                strbu.Append(HttpUtility.HtmlEncode(dr["HR_HouseHirePriceUnit"].ToString()) + "</td>");
                strbu.Append("<td align=\"right\" class=\"dashed text1\">");
                strbu.Append("建筑面积:</td>");
                strbu.Append("<td align=\"left\" class=\"dashed\">");
                // The size value is followed by the fixed unit 平米, so "90" renders as "90平米".
                strbu.Append(HttpUtility.HtmlEncode(dr["HR_HouseSize"].ToString()) + "平米</td>");
                strbu.Append("</tr>");
                strbu.Append("<tr>");
                strbu.Append("<td align=\"right\" class=\"dashed text1\" height=\"22\" style=\"width: 70px\">");
                strbu.Append("户型:</td>");
                strbu.Append("<td align=\"left\" class=\"dashed\" style=\"width: 130px\">");
                // Bedroom, living-room and bathroom counts are joined with fixed unit characters,
                // so "3", "2" and "1" render as "3室2厅1卫".
                strbu.Append(HttpUtility.HtmlEncode(dr["HR_Household"].ToString()) + "室" + HttpUtility.HtmlEncode(dr["HR_HouseOffice"].ToString()) + "厅" + HttpUtility.HtmlEncode(dr["HR_Housewash"].ToString()) + "卫</td>");
                strbu.Append("<td align=\"right\" class=\"dashed text1\">");
                strbu.Append("装修程度:</td>");
                strbu.Append("<td align=\"left\" class=\"dashed\">");
                strbu.Append(HttpUtility.HtmlEncode(dr["HR_RepairDegree"].ToString()) + "</td>");
                strbu.Append("</tr>");
                strbu.Append("<tr>");
                strbu.Append("<td align=\"right\" class=\"dashed text1\" height=\"22\" style=\"width: 70px\">");
                strbu.Append("楼层:</td>");
                strbu.Append("<td align=\"left\" class=\"dashed\" style=\"width: 130px\">");
                // The floor and the total floor count are joined with a slash, so "5" and "18"
                // render as "5/18层".
                strbu.Append(HttpUtility.HtmlEncode(dr["HR_Housefloor"].ToString()) + "/" + HttpUtility.HtmlEncode(dr["HR_HousefloorTotol"].ToString()) + "层</td>");
                strbu.Append("<td align=\"right\" class=\"dashed text1\">");
                strbu.Append("房屋用途:</td>");
                strbu.Append("<td align=\"left\" class=\"dashed\">");
                strbu.Append(HttpUtility.HtmlEncode(dr["HR_Use"].ToString()) + "</td>");
                strbu.Append("</tr>");
                strbu.Append("<tr>");
                strbu.Append("<td align=\"right\" class=\"dashed text1\" height=\"22\" style=\"width: 70px\">");
                strbu.Append("发布日期:</td>");
                strbu.Append("<td align=\"left\" class=\"dashed\" style=\"width: 130px\">");
                // The publish date is printed with whatever ToString gives for the column's type,
                // then encoded.
                strbu.Append(HttpUtility.HtmlEncode(dr["HR_PublishDate"].ToString()) + "</td>");
                strbu.Append("<td align=\"right\" class=\"dashed text1\">");
                strbu.Append("朝向:</td>");
                strbu.Append("<td align=\"left\" class=\"dashed\">");
                strbu.Append(HttpUtility.HtmlEncode(dr["HR_Forward"].ToString()) + "</td>");
                strbu.Append("</tr>");
                strbu.Append("</table>");
                strbu.Append("</td>");
                strbu.Append("</tr>");
                // This closes the outer two-cell table. Like the sale method, nothing is appended
                // outside the if, so a missing row leaves the builder empty.
                strbu.Append("</table>");
            }
        }
        catch (Exception ex)
        {
            // Single quotes in the message are escaped with a backslash so they do not end the
            // alert's string literal early; "can't" becomes "can\'t".
            HttpContext.Current.Response.Write("<script>alert('读取数据库中的房屋出租信息时发生如下错误：" + ex.Message.Replace("'", "\\'") + "');</script>");
        }
        finally
        {
            // The connection is closed on every path, including after a failed read, which also
            // releases the reader left open above.
            cn.Close();
        }
        // The result is an empty string when the open failed, the read failed, or no row matched.
        // Callers cannot tell these cases apart from the return value; only the alert shows that
        // something failed.
        return strbu.ToString();
    }


}
