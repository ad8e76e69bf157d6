/*
 * Builds HTML fragments and display strings for a property-listing site's shop, listing and
 * comment panels, and looks up names and counts from SQL Server. Each method opens its own
 * connection, either from the "cylaRex" connection string or through sqlHelper's
 * ConnectionStringLocalTransaction, runs one query or a few, and then closes it. No state is
 * shared between methods, so they can be called in any order. Several generators call RecordCount
 * for each row. The markup contains the literal token #cylaRex_SitUrl#, which this code writes out
 * without substituting. Two methods read the House_BianHao query-string value from the current
 * HttpContext, so they only work during a web request.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using cylaRex.BLL;
using Standny.WebControls;
using AgencyShop = cylaRex.SQLServerDAL.AgencyShop;
using cylaRex.Model;
using System.Web.Security;

public partial class CylaRexCMS : CylaRex.InterfaseHtml.IHtmlTag
{
    /// <summary>
    /// 把数字的编码转换成文字,并避免空异常
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    protected string  ConvertToAreaName(int id)
    {
        // Stays empty unless the scalar query succeeds, so every failure path below ends in
        // string.Empty.
        string  con_value="";
        SqlCommand cmd = null;

        using (SqlConnection con = new SqlConnection(YXSQL.SQLConnString))
        {
            try
            {
                con.Open();
                cmd = new SqlCommand();
                // The id is an int, so it is concatenated into the SQL as digits, e.g. id 7 gives
                // "... where area_id=7".
                cmd.CommandText = "select area_name from yx_area where area_id=" + id;
                cmd.Connection = con;
                // With no matching row, ExecuteScalar yields null and ToString throws. The empty
                // catch swallows that, so con_value stays "" and the method returns string.Empty.
                con_value  = cmd.ExecuteScalar().ToString();
                
            }
            catch (Exception)
            {

            }
            finally
            {
                // The connection is also disposed by the enclosing using block. Closing here just
                // happens earlier, inside the try's own cleanup.
                con.Close();
            }
            
        }
        // Both branches return an empty string for an empty value, so the method returns either
        // the area name or "".
        if (!string.IsNullOrEmpty(con_value))
        {
            return con_value;
        }

        else
        {
            return string.Empty;
        }
        
    }
    /// <summary>
    /// 底部电话
    /// </summary>
    /// <param name="ModelName"></param>
    /// <returns></returns>
    public string House_Bottom_Teltag(string ModelName)
    {
        StringBuilder stb = new StringBuilder();
        // Only the first matching row is read. If no module has that name, the loop body never
        // runs and the method returns "".
        string sql = "Select top 1 * From YX_ModCms where YX_ModCMSName=@ModelName"; //按名字检索整条记录
        string constr = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection con = new SqlConnection(constr);
        // Open and ExecuteReader run before the try block, so connection or query errors propagate
        // to the caller. Only errors raised while reading rows are swallowed.
        con.Open();
        SqlCommand con2 = new SqlCommand(sql, con);
        // A null ModelName is bound as an empty string, which matches only a module whose name is
        // empty.
        con2.Parameters.AddWithValue("@ModelName", ModelName ?? string.Empty);
        SqlDataReader sdr2 = con2.ExecuteReader();
        try
        {
            while (sdr2.Read())
            {
                // Appends the stored code column as-is. The result is raw content from the module
                // table, not encoded.
                stb.Append(sdr2["YX_ModCMSCode"]);
            }
        }
        catch { }
        finally
        {
            sdr2.Close();
            sdr2.Dispose();
            con.Close();
            con.Dispose();
        }
       
        return stb.ToString();
    }
    /// <summary>
    /// 获得信息总数
    /// </summary>
    /// <returns></returns>
    protected string Total()
    {
        string sql = "Select Count(*) as Total From YX_Building_Household";
        string sql1 = "Select Count(*) From YX_ChuShou";
        string sql2 = "Select Count(*) From YX_ChuZu";
        // The (int) casts rely on COUNT(*) returning an int. Example: 10 households, 5 sale
        // listings and 3 rental listings give "18".
        int rs1 = (int)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
        int rs2 = (int)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql1, null);
        int rs3 = (int)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql2, null);
        return (rs1 + rs2 + rs3).ToString();
    }
    /// <summary>
    /// 如果值是空的则显示“待定..”
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    protected string ValidateDataFromDataBase(string value)
    {
        // Null and "" both map to the placeholder "待定..". Any other value, including whitespace,
        // passes through unchanged.
        if (string.IsNullOrEmpty(value))
        {
            return "待定..";
        }
        else
        {
            return value;
        }
    }
    /// <summary>
    /// 转换成有效的文字
    /// </summary>
    /// <param name="objectSource"></param>
    /// <returns></returns>
    protected string ChangeToEffectString(string objectSource)
    {
        string returnStr = "";
        // Maps a radio button's ID to a property-status label. An ID other than the three listed,
        // or null, yields "".
        switch (objectSource)
        {
            case "RadioButton1":
                returnStr="期房";
                break;
            case "RadioButton2":
                returnStr = "现房";
                break;
            case "RadioButton3":
                returnStr = "准现房";
                break;
            default:
                break;
        }
        return returnStr;
    }
    /// <summary>
    /// 转换等同字符函数
    /// </summary>
    /// <returns></returns>
    protected string TransformsTheEquivalentCharacter(string Treatstring)
    {
        string returnStr = "";
        // Maps the sale-status codes "0" to "5" to their labels. Any other string, or null,
        // returns "".
        switch (Treatstring)
        {
            case "0":
                returnStr = "未售";
                break;
            case "1":
                returnStr = "待售";
                break;
            case "2":
                returnStr = "预售";
                break;
            case "3":
                returnStr = "在售";
                break;
            case "4":
                returnStr = "尾盘";
                break;
            case "5":
                returnStr = "售完";
                break;
            default:
                break;
        }
        return returnStr;
    }
    /// <summary>
    /// 截取时间字符串
    /// </summary>
    /// <param name="longdateTime"></param>
    /// <returns></returns>
    protected string FormatedateTimeString(string longdateTime)
    {
        // Returns the input unchanged, turning only null into "". No part of the date string is
        // cut off here.
        if (string.IsNullOrEmpty(longdateTime))
        {
            return string.Empty;
        }
        else
        {
            return longdateTime;
        }
    }
  
    /// <summary>
    /// 获取人气排名前两个店铺的信息
    /// </summary>
    /// <returns></returns>
    public string cylaRexShopShowByCredit(int width, int height)
    {
        StringBuilder sb = new StringBuilder();
        int shopNum = 0;
        // Opens a single outer row. Each shop read below adds one cell containing a nested table,
        // so at most two cells plus a spacer appear side by side.
        sb.Append("<table width=488 border=0 cellpadding='0' cellspacing='0'>\r\n              <tr>");
        // Picks the two shops with the highest ACS_ShopIntegral, joined to their agency
        // registration row for the company name.
        string sel = "select top 2 * from YX_AgencyCompanyShop inner join YX_AgencyCompanyRegInfo on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid order by ACS_ShopIntegral desc";
        SqlDataReader rdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sel, null);
        while (rdr.Read())
        {
            sb.Append("<td width='239' valign='top' ><table width='98%' border='0' cellpadding='0' cellspacing='0' height='110'>");
            sb.Append("<tr>");
            // ACS_ShopShow is used as a file name under UpLoad/ on the site URL token.
            sb.Append("<td width='20%' rowspan='4' valign='top'><div class='dpdiv'><img src='#cylaRex_SitUrl#UpLoad/" + rdr["ACS_ShopShow"].ToString() + "'  width='100%' height='100%' /></div></td>");
            sb.Append("<td align='left' valign='top'>&nbsp;</td>");
            sb.Append("<td width='80%' align='left' valign='top'>公司名称:" + rdr["AC_ShopName"].ToString() + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td align='left' valign='top'>&nbsp;</td>");
            
            string shopName = rdr["ACS_SHOPNAME"].ToString();
            // Shows at most four characters of the shop name, HTML-encoded. For example, "ABCDEF"
            // becomes "ABCD", and a three-character name is kept whole.
            sb.Append("<td align='left' valign='top' align='left'>店铺名称:" + HttpUtility.HtmlEncode(shopName.Length > 4 ? shopName.Substring(0, 4) : shopName) + "</td>");
            sb.Append(" </tr>");
            sb.Append("<tr>");
            sb.Append("<td align='left' valign='top'>&nbsp;</td>");
            sb.Append("<td align='left' valign='top'>电话:" + rdr["ACS_ShopPhone"].ToString() + "</td>");
            sb.Append(" </tr>");
            sb.Append("<tr>");
            sb.Append(" <td align='left' valign='top'>&nbsp;</td>");
            // Looks up the shop again by its name through AgencyShop to get SHOPID, then counts
            // that shop's sale and rental listings. This costs extra database calls for each shop.
            sb.Append("<td align='left' valign='top'>信息条数:" + RecordCount(new AgencyShop().GetAllInfoByName(rdr["ACS_SHOPNAME"].ToString()).SHOPID) + "</td>");
            sb.Append("</tr>");
            sb.Append(" <tr>");
            // The full, untruncated shop name is URL-encoded into the ShowShop link's shopName
            // parameter.
            sb.Append(" <td height='22' align='center' background='#cylaRex_SitUrl#cylaRex/skin/skin1/Images/sy_jj_btn.gif'><a href='#cylaRex_SitUrl#Member/AgencyCompany/ShowShop/ShowShop.aspx?shopName=" + HttpContext.Current.Server.UrlEncode(rdr["ACS_SHOPNAME"].ToString()) + "'> 进入该店铺</a></td>");
            sb.Append(" <td align='left' valign='top'>&nbsp;</td>");
            sb.Append(" <td align='left' valign='top'>人气:" + rdr["ACS_ShopIntegral"].ToString() + "</td>");
            sb.Append("</tr>");
            sb.Append(" </table></td> ");
            shopNum++;
            // A 10-pixel spacer cell goes only after the first shop, separating the two columns.
            // With one shop there is no spacer, and with none the row is empty.
            if (shopNum == 1)
            {
                sb.Append("<td width='10' align='left' valign='top'>&nbsp;</td>");
            }
        }
        rdr.Close();

        sb.Append("</tr></table>");
        return sb.ToString();
    }
    /// <summary>
    /// 返回所有信息
    /// </summary>
    /// <param name="cmdText">shop的joinid值</param>
    /// <returns></returns>
    public int RecordCount(int cmdText)
    {
        // Counts sale listings whose u_id belongs to any record in YX_JingJiRen with the given
        // shopid. The int parameter is concatenated as digits.
        string sqlsum1= "select count(*) from YX_ChuShou  where u_id in(select U_id from YX_JingJiRen where shopid=" + cmdText + ")";
        string sqlsum2= "select count(*) from YX_ChuZu  where u_id in(select U_id from YX_JingJiRen where shopid=" + cmdText + ")";
        int rs1 = (int)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sqlsum1, null);
        int rs2 = (int)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sqlsum2, null);
      
       
        // Sum of the sale and rental counts. For example, 4 sale plus 2 rental listings gives 6,
        // and a shop with no agents gives 0.
        return rs1 + rs2;
    }

    /// <summary>
    ///店铺排行
    /// </summary>
    /// <param name="tbWidth"></param>
    /// <param name="tbHeight"></param>
    /// <returns></returns>
    public string ShopList(int tbWidth, int tbHeight)
    {
        StringBuilder sb = new StringBuilder();
        int count = 1;
        // The header is a separate fixed table, closed on the next line, so it stays still while
        // the rows below scroll.
        sb.Append("<table width=\"100%\" border=\"0\" style='margin-top:-6px'>");

        sb.Append("<tr><td style='font-size:12; text-align:center'>排名</td><td width=\"70\" align=\"center\">店铺名</td><td width=\"48\" align=\"center\">人气</td><td width=\"122\" align=\"center\">地址</td><td align=\"center\">所属公司</td></tr></table>");

        // The ranked rows sit inside a marquee that scrolls upward one pixel per step. The inline
        // handlers stop it while the mouse is over it and restart it when the mouse leaves.
        sb.Append("<marquee width='100%' direction='up' scrollamount='1' scrolldelay='80' height='23' onmouseover=javascript:this.stop() onmouseout=javascript:this.start()><table width=\"100%\" height='20' border=\"0\" >");
        // Same ranking as cylaRexShopShowByCredit but the top ten shops, ordered by
        // ACS_ShopIntegral descending.
        string sel = "select top 10 * from YX_AgencyCompanyShop inner join YX_AgencyCompanyRegInfo on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid order by ACS_ShopIntegral desc";
        SqlDataReader rdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sel, null);
        while (rdr.Read())
        {
            // For odd positions (1, 3, 5, …) a closing row tag is written before the new row is
            // opened.
            if (count % 2 != 0)
            {
                sb.Append("</tr>");
            }
            string str = rdr["ACS_SHOPNAME"].ToString();
           
            sb.Append("<tr>");
            // The rank image is picked by position, e.g. the third shop uses
            // skin/skin1/order/3.jpg. Images 1.jpg to 10.jpg cover the ten rows.
            sb.Append("<td >&nbsp;&nbsp;&nbsp;&nbsp;<img src='#cylaRex_SitUrl#skin/skin1/order/" + count.ToString() + ".jpg'/></td>");
            sb.Append("<td width='70' align='center' ><a href='#cylaRex_SitUrl#Member/AgencyCompany/ShowShop/ShowShop.aspx?shopName=" + HttpContext.Current.Server.UrlEncode(rdr["ACS_SHOPNAME"].ToString()) + "'>");
            // Link text is capped at five characters. "ABCDEFG" shows as "ABCDE", and names of
            // five characters or fewer show whole. The link target uses the full name.
            if (rdr["ACS_SHOPNAME"].ToString().Length >= 5)
            {
                str = rdr["ACS_SHOPNAME"].ToString().Substring(0, 5);
            }
            else
            {
                str = rdr["ACS_SHOPNAME"].ToString();
            }
            sb.Append("" + str + "");
            sb.Append("</a></td>");
            sb.Append("<td>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + rdr["ACS_ShopIntegral"].ToString() + "</td>");
            sb.Append("<td > " + rdr["ACS_ShopAddress"].ToString() + "</td>");
            sb.Append("<td >" + rdr["AC_ShopName"].ToString() + "</td>");
            count++;
        }
        rdr.Close();
        // Closes the last row, the table and the marquee.
        sb.Append("</tr></table></marquee>");
        return sb.ToString();
    }
    /// <summary>
    /// 经纪人房源
    /// </summary>
    /// <returns></returns>
    public string AgencyHouseSource(int tbWidth, int tbHeight)
    {
        StringBuilder sb = new StringBuilder();
        // Takes the four most-clicked sale listings of type '经纪人出售', ordered by house_hit
        // descending.
        string sel = "select top 4 * from yx_chushou where House_Type='经纪人出售' order by house_hit desc";
        int count = 1;
        string num = "";
        SqlDataReader rdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sel, null);
        while (rdr.Read())
        {
            num = count.ToString();
            // Ranks below ten are zero-padded to two digits, e.g. 3 becomes "03". Ranks of ten or
            // more are shown as is.
            if (count < 10)
            {
                num = num.PadLeft(2, '0');
            }
            else
            {
                num = count.ToString();
            }
            
            // Each listing gets its own one-row table: rank in red, address linked to
            // YX_Detail.aspx with Type=sell, then the hit count.
            sb.Append("<table width=\"96%\" height=\"22\" border=\"0\" cellspacing=\"0\"><tr><td width=\"12%\" height=\"22\" align=\"left\" valign=\"top\" bgcolor=\"#FFFFFF\" class=\"ab\" > <font color='red'>" + num + "</font> <br /></td><td width=\"65%\" align=\"left\" valign=\"top\" bgcolor=\"#FFFFFF\" ><a href='#cylaRex_SitUrl#Member/AgencyCompany/ShowShop/YX_Detail.aspx?id=" + rdr["House_ID"].ToString() + "&Type=sell'/>" + rdr["House_Addrinfo"].ToString() + "</a></td><td width=\"23%\" align=\"left\" valign=\"top\" bgcolor=\"#FFFFFF\" >" + rdr["House_Hit"].ToString() + "</td></table>");
            count++;
        }
        rdr.Close();
        return sb.ToString();
    }
    /// <summary>
    /// 经纪人房源
    /// </summary>
    /// <returns></returns>
    public string AgentPeopleHouseSource(int tbWidth, int tbHeight)
    {
        StringBuilder sb = new StringBuilder();
        int count = 1;

        // Header and rows share one table here, unlike ShopList, and the header row is closed
        // explicitly.
        sb.Append("<table width=\"100%\" height='103' border=\"0\" style='border:solid 1px #F7F7F7'>");
        sb.Append("<tr><td style='font-size:12; text-align:center; width:40;'>排名</td><td width=\"120\" align=\"center\">楼盘名称</td><td width=\"30\" align=\"center\">人气</td><td width=\"122\" align=\"center\">地址</td></tr>");
        // Same filter and ordering as AgencyHouseSource but takes seven rows.
        string sel = "select top 7 * from yx_chushou where House_Type='经纪人出售' order by house_hit desc";
        SqlDataReader rdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sel, null);
        while (rdr.Read())
        {
            if (count % 2 != 0)
            {
                sb.Append("</tr>");
            }

            sb.Append("<tr>");
            // The rank image name follows the running count, so seven rows use 1.jpg to 7.jpg.
            sb.Append("<td  width='40' align='center'><img src='#cylaRex_SitUrl#skin/skin1/order/" + count.ToString() + ".jpg'/></td>");
            // Unlike AgencyHouseSource, the House_id value is URL-encoded before it goes into the
            // link.
            sb.Append("<td width='120' align='center' ><a href='#cylaRex_SitUrl#Member/AgencyCompany/ShowShop/YX_Detail.aspx?id=" + HttpContext.Current.Server.UrlEncode(rdr["House_id"].ToString()) + "&Type=sell'>" + rdr["house_addrinfo"].ToString() + "</a></td>");
            sb.Append("<td width='30'>" + rdr["House_Hit"].ToString() + "</td>");
            // Two different columns are shown: house_addrinfo is the link text and
            // house_addressinfo fills the address cell.
            sb.Append("<td  style='margin-left:10px'> " + rdr["house_addressinfo"].ToString() + "</td>");
            count++;
        }
        rdr.Close();
        sb.Append("</tr></table>");
        return sb.ToString();
    }
    /// <summary>
    /// 区域转华
    /// </summary>
    /// <returns></returns>
    public string ZhuanHuaQuYu(int Area_ID)
    {
        string returnString = "";
        // Reads YX_QuYu, a different table from yx_area used by ConvertToAreaName. Area_ID is
        // concatenated into the SQL as digits.
        string sel = "select * from YX_QuYu where Area_ID=" + Area_ID + "";
        string con = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection MyCon = new SqlConnection(con);
        MyCon.Open();
        SqlCommand cmd = new SqlCommand(sel, MyCon);
        SqlDataReader sdr = cmd.ExecuteReader();
        // Takes only the first matching row. With no match, returnString stays "".
        if (sdr.HasRows && sdr.Read())
        {
            returnString = sdr["Area_Name"].ToString();
        }
        sdr.Close();
        MyCon.Close();
        return returnString.ToString();
    }
    /// <summary>
    /// 布局
    /// </summary>
    /// <returns></returns>
    public string ErShouFangPingLu(int TableWidth)
    {

        StringBuilder sb = new StringBuilder();
        string con = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection MyCon = new SqlConnection(con);
        MyCon.Open();
        // Reads the five newest comments, by descending pl_id, for one listing number.
        string sel = "select top 5 *from yx_pinglun where pl_bianhao=@BianHao order by pl_id desc";
        SqlCommand cmd = new SqlCommand(sel, MyCon);
        // The inner ToString throws NullReferenceException when House_BianHao is not in the query
        // string, so a request without it fails before any query runs.
        cmd.Parameters.AddWithValue("@BianHao", Convert.ToString(HttpContext.Current.Request.QueryString["House_BianHao"].ToString()));//当前地址栏的房源编号
        SqlDataReader sdr = cmd.ExecuteReader();
        int i = 0;
        if (sdr.HasRows)
        {
            sb.Append(" <table border='0' cellpadding='0' cellspacing='0' style='width: " + TableWidth + "px;'>");
            sb.Append("<tr>");
            while (sdr.Read())
            {
                // Every rating field is HTML-encoded, and Convert.ToString turns a database null
                // into "".
                sb.Append("<td style='width: 295px; text-align: justify'>"
                             + " 物业：" + HttpUtility.HtmlEncode(Convert.ToString(sdr["PL_WuYe"])) + ""
                             + "&nbsp;&nbsp; 地段： " + HttpUtility.HtmlEncode(Convert.ToString(sdr["PL_DiDuan"])) + ""
                             + "&nbsp;&nbsp; 配套： " + HttpUtility.HtmlEncode(Convert.ToString(sdr["PL_PeiTao"])) + ""
                             + "&nbsp;&nbsp;&nbsp; 售价： " + HttpUtility.HtmlEncode(Convert.ToString(sdr["PL_ZuJin"])) + ""
                             + "&nbsp;&nbsp; 交通： " + HttpUtility.HtmlEncode(Convert.ToString(sdr["PL_JiaoTong"])) + " "
                             + "&nbsp;&nbsp; 环境： " + HttpUtility.HtmlEncode(Convert.ToString(sdr["PL_HUANJING"])) + " </td>");
                sb.Append("</tr>");

                sb.Append("<tr>");
                // The comment text goes in its own bordered row under the ratings row, also
                // HTML-encoded.
                sb.Append("<td style='border-right: #b7c9d2 1px solid;border-top: #b7c9d2 1px solid; border-left: #b7c9d2 1px solid; border-bottom: #b7c9d2 1px solid;"
                             + "background-color: #f9fcfd; text-align: left; width: 700px; height: 24px;'> "
                             + "" + HttpUtility.HtmlEncode(Convert.ToString(sdr["PL_Content"])) + " </td>");
                // i % 1 is zero for every i, so after each comment a row is closed and a new one
                // opened.
                if (i % 1 == 0)
                {
                    sb.Append("</tr><tr>");
                }
                i++;
            }
            sdr.Close();
            MyCon.Close();
            MyCon.Dispose();
            sb.Append(" </tr>");
            sb.Append("</table>"); //表格结束
        }
        else
        {
            // With no comments, plain text replaces the table, and the reader and connection are
            // closed on this branch too.
            sb.Append("没有记录!");
            sdr.Close();
            MyCon.Close();
            MyCon.Dispose();
        }
        return sb.ToString();
    }
    /// <summary>
    /// 布局二手房信息
    /// </summary>
    /// <returns></returns>
    public string ErShouZuiXinChuShouXinXi(int TableWidth, int Top)
    {
        StringBuilder sb = new StringBuilder();
        string con = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection MyCon = new SqlConnection(con);
        MyCon.Open();
        // Top is concatenated into the SQL, e.g. Top 8 gives "SELECT TOP 8 …". Only listings with
        // House_IsCheck=1 and House_ReleaseDay>0 are shown, newest House_ID first, joined to
        // YX_QuYu for the area.
        string sel = "SELECT TOP " + Top + " *  FROM YX_ChuShou AS A  inner join YX_QuYu AS B on A.Area_ID=B.Area_ID WHERE A.House_IsCheck=1 and A.House_ReleaseDay>0 ORDER BY A.HOUSE_ID DESC";
        SqlCommand cmd = new SqlCommand(sel, MyCon);
        SqlDataReader sdr = cmd.ExecuteReader();
        int i = 0;
        if (sdr.HasRows)
        {
            sb.Append("<table border='0' cellpadding='4' cellspacing='4' style='width: " + TableWidth + "px'>");
            sb.Append("<tr>");
            while (sdr.Read())
            {
                // Links to DetailChuShou.aspx by listing number, passing the address as mz. The
                // values are concatenated without encoding.
                sb.Append("<td style='padding-left: 5px; border-bottom: #b7c9d2 1px dashed;text-align: left;' width='60%'>编号:<a href='DetailChuShou.aspx?House_BianHao=" + sdr["House_BianHao"] + "&mz=" + sdr["House_Addrinfo"] + "'> " + sdr["House_BianHao"] + "</td>");
                // Addresses longer than six characters are cut to six. For example, a
                // ten-character address shows only its first six characters.
                if (sdr["house_Addrinfo"].ToString().Length > 6)
                {
                    sb.Append("<td style='padding-left: 5px; border-bottom: #b7c9d2 1px dashed;text-align: left;'width='40%'>&nbsp;地址:" + sdr["house_Addrinfo"].ToString().Substring(0, 6) + "</td>");
                }
                else
                {
                    sb.Append("<td style='padding-left: 5px; border-bottom: #b7c9d2 1px dashed;text-align: left;'width='40%'>&nbsp;地址:" + sdr["house_Addrinfo"].ToString() + "</td>");
                }
               
                // As in ErShouFangPingLu, this condition holds for every row, so each listing gets
                // its own table row.
                if (i % 1 == 0)
                {
                    sb.Append("</tr><tr>");
                }
                i++;
            }
            sdr.Close();
            MyCon.Close();
            MyCon.Dispose();
            sb.Append("</tr>");
            sb.Append("</table>"); //表格结束
        }
        else
        {
            // With no matching listings, only the text "没有记录" is returned, and the reader and
            // connection are still closed.
            sb.Append("没有记录");
            sdr.Close();
            MyCon.Close();
            MyCon.Dispose();
        }
        return sb.ToString();
    }
    /// <summary>
    /// 布局二手房信息
    /// </summary>
    /// <returns></returns>
    public string ErShouFangInfo(int tableWidth)
    {
        StringBuilder sb = new StringBuilder();
        string con = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection MyCon = new SqlConnection(con);
        MyCon.Open();
        // Reads the listing number from the query string. Convert.ToString keeps a missing value
        // as null rather than throwing.
        string sel = Convert.ToString(HttpContext.Current.Request.QueryString["House_BianHao"]);
        SqlCommand cmd = new SqlCommand("YX_SelectChuShou", MyCon);
        cmd.CommandType = CommandType.StoredProcedure;
        // Passes the number to the YX_SelectChuShou stored procedure as a VarChar(50) parameter.
        cmd.Parameters.Add("@House_BianHao", SqlDbType.VarChar, 50).Value = sel;
        // tableWidth is used as a percentage of the container, not a pixel width as in the other
        // layout methods.
        sb.Append("<table width='" + tableWidth + "%' border='0' cellpadding='0' cellspacing='0'>");
        sb.Append("<tr>");
        SqlDataReader sdr = cmd.ExecuteReader();
        // Only the first returned row is used. If none comes back, the outer table holds a single
        // empty row.
        if (sdr.Read())
        {
            // The picture cell always shows the fixed no-pic.gif image, whatever the listing
            // contains.
            sb.Append("<td width='32%' height='200' align='center'><img src='images/no-pic.gif' width='180' height='180' /></td>");
            sb.Append("<td width='68%'><table width='100%' height='180' border='0'>");
            sb.Append("<tr>");
            // The city and area cells have labels only and are filled with no data.
            sb.Append("<td width='50%' class='inc09'>城市:</td>");
            sb.Append("<td width='50%' class='inc09'>区域:</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            // Price and its unit column are written side by side with no separator.
            sb.Append("<td class='inc09'>售价:" + sdr["House_InputPrice"].ToString() + "" + sdr["House_CountexPress"].ToString() + "</td>");
            sb.Append("<td class='inc09'>建筑面积:" + sdr["House_Size1"].ToString() + "平方</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            // Builds a layout such as "3室2厅1室" from the room, hall and wash counts.
            sb.Append("<td class='inc09'>户型:" + sdr["House_RoomNum"].ToString() + "室" + sdr["House_OfficeNum"].ToString() + "厅" + sdr["House_WashNum"].ToString() + "室</td>");
            sb.Append("<td class='inc09'>使用面积:" + sdr["House_Size2"].ToString() + "平方</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td class='inc09'>楼层:" + sdr["House_Floor"].ToString() + "/" + sdr["House_TotalFloor"].ToString() + "</td>");
            sb.Append("<td class='inc09'>权属:" + sdr["House_Right"].ToString() + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td class='inc09'>建筑年代:" + sdr["House_BuildYear"].ToString() + "年</td>");
            sb.Append("<td class='inc09'>房屋类型:" + sdr["House_HouseType"].ToString() + "</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td>装修程度:" + sdr["House_RepaiDegree"].ToString() + "</td>");
            sb.Append("<td>房屋结构:" + sdr["House_Structure"].ToString() + "</td>");
            sb.Append("</tr>");
            sb.Append("</table></td>");
        }
        sb.Append("</tr>");
        sb.Append("</table>");
        // The reader and connection are closed only after the table is finished. An exception
        // thrown earlier leaves them open.
        sdr.Close();
        MyCon.Close();
        MyCon.Dispose();
        return sb.ToString();
    }
}
