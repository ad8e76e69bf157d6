/*
 * Supplies template helpers for the CMS: reading the enabled template ID, saving HTML text to
 * disk, splitting comma lists, hashing file names, and building HTML fragments from SQL Server
 * tables. These fragments are a site-closed notice, area options, login links, the page title, and
 * popular, rental, sale and recommended listings. Most fragment builders open their own
 * SqlConnection, read rows with a SqlDataReader, pass each value through HtmlText and append
 * markup to a StringBuilder that they return. Several also call Exsql.Close in a finally block, so
 * they touch the same Exsql helper that TemplateID opens and closes itself. The listing builders
 * turn their integer arguments into TOP and ORDER BY clauses.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using CylaRex.InterfaseHtml;
using cylaRex.Web;

public partial class CylaRexCMS : IHtmlTag
{
    #region 获取样式模版ID
    /// <summary>
    /// 获取样式模版ID
    /// </summary>
    /// <returns></returns>
    public int TemplateID()
    {
        // Exsql is opened here, and the finally block closes it whether or not the query throws.
        Exsql.Open();
        string SQLTemplateID = "select YX_ID from YX_Template where YX_Template_SelectedFlag=1"; //使用启用的样式标识	
        int TemplateID = 0;
        try
        {

            // Convert.ToInt16 limits the ID to the short range. A larger value throws
            // OverflowException, which the empty catch swallows just like a failing query.
            TemplateID = Convert.ToInt16(Exsql.YX_Execint(SQLTemplateID));
        }
        catch
        { }
        finally
        {
            Exsql.Close();
        }
        // 0 is what callers see whenever the query or the conversion threw.
        return TemplateID;
    }
    #endregion
    /// <summary>
    /// Replaces any existing file at Spath because append is false, and writes in Encoding.Default,
    /// the system's ANSI code page. Errors go to ShowMsg.Show_Msg instead of being thrown, so
    /// callers cannot tell from this call whether the write succeeded.
    /// </summary>
    public void SetHtml(StringBuilder Stemp, String Spath)
    {
        try
        {
            System.IO.StreamWriter w = new System.IO.StreamWriter(Spath, false, System.Text.Encoding.Default);
            w.Write(Stemp.ToString());
            w.Flush();
            w.Close();
        }
        catch (Exception se)
        {
            ShowMsg.Show_Msg("写入失败:" + se.Message);
        }
    }

    /// <summary>
    /// Returns null for an empty string. A null input fails the != "" test, reaches Split, throws
    /// NullReferenceException, is caught, and also returns null. Empty entries are kept and nothing
    /// is trimmed: "3,5,,7" gives {"3","5","","7"}.
    /// </summary>
    public string[] GetTagID(string stemp)
    {
        string[] b = null;
        try
        {
            if (stemp != "")
            {
                b = stemp.Split(',');
            }
        }
        catch
        { }
        return b;
    }

    //加密文件名(增强安全性)
    public string EncrypFileName(string filename)
    {
        // The MD5 hash comes back as 32 hexadecimal characters.
        string Emp = FormsAuthentication.HashPasswordForStoringInConfigFile(filename, "md5");
        // With the braces the string is 34 characters long. Each Insert index already counts the
        // dashes added before it, so the hex splits into groups of 8-4-4-4-12 and the result is 38
        // characters shaped like a GUID in braces.
        Emp = "{" + Emp + "}";
        Emp = Emp.Insert(9, "-");
        Emp = Emp.Insert(14, "-");
        Emp = Emp.Insert(19, "-");
        Emp = Emp.Insert(24, "-");
        return Emp;
    }

    /// <summary>
    /// Convert.ToString turns null and DBNull into "". The Replace makes sure a single quote
    /// becomes &amp;#39;, because most fragments here put values inside single-quoted attributes
    /// such as value='...'.
    /// </summary>
    private static string HtmlText(object value)
    {
        return HttpUtility.HtmlEncode(Convert.ToString(value)).Replace("'", "&#39;");
    }

        /// <summary>
        /// Reads the first YX_SysInfo row. A sys_isclose of 0 redirects to Close.aspx, and 2
        /// returns the sys_isclosedes text exactly as stored, without encoding. Any other value, or
        /// an empty table, returns "".
        /// </summary>
        public string jieshu()
    {

        StringBuilder sb = new StringBuilder();
        string sqlList = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection connSQLServer = new System.Data.SqlClient.SqlConnection(sqlList);
        // The connection is opened and the query run before the try, so failures there reach the
        // caller. Only errors while reading the row are swallowed.
        connSQLServer.Open();

        string sqlSel = "select * from YX_SysInfo";
        SqlCommand OdbcInsert1msg = new SqlCommand(sqlSel, connSQLServer);
        SqlDataReader dr = OdbcInsert1msg.ExecuteReader();
        try
        {
            // Only the first row is looked at, even if the table holds several.
            if (dr.HasRows && dr.Read())
            {
                if (Convert.ToInt32(dr["sys_isclose"]) == 0)
                {
                    //网站关闭
                    HttpContext.Current.Response.Redirect("Close.aspx");
                    sb.Append("<table width='950' height='3' border='0' cellpadding='0' cellspacing='0' style='font-family:宋体; font-size:12px'>");
                    sb.Append("<tr>");
                    sb.Append("<td>关闭</td>");
                    sb.Append("</tr>");
                    sb.Append("</table>");
                }
                else if (Convert.ToInt32(dr["sys_isclose"]) == 2)
                {
                    //维护中
                    sb.Append(dr["sys_isclosedes"]);
                }

            }
        }
        catch
        {
        }
        finally
        {
            // The reader is closed before its connection. Exsql is closed here as well.
            dr.Close();
            Exsql.Close();
            connSQLServer.Close();
           
        }
        return sb.ToString();
    }
        /// <summary>
        /// Builds &lt;option&gt; elements for every YX_QuYu row whose YX_BigName equals the value
        /// returned by XmlOpt.ReadXml. It returns "" when no row matches or when reading fails.
        /// </summary>
        public string SeachArea()
        {
            StringBuilder sb = new StringBuilder();
            string sqlList = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
            SqlConnection connSQLServer = new System.Data.SqlClient.SqlConnection(sqlList);
            connSQLServer.Open();

            SqlCommand OdbcInsert1 = new SqlCommand("select * from YX_QuYu where YX_BigName=@BigName", connSQLServer);
            // The value is bound as a parameter, not joined into the SQL text.
            OdbcInsert1.Parameters.AddWithValue("@BigName", Convert.ToString(cylaRex.Web.XmlOpt.ReadXml()));
            SqlDataReader dr = OdbcInsert1.ExecuteReader();
            try
            {
                while (dr.Read())
                {
                    // A row with Area_ID 3 and Area_Name "A&B" gives <option
                    // value='3'>A&amp;B</option>.
                    sb.Append("<option value='" + HtmlText(dr["Area_ID"]) + "'>" + HtmlText(dr["Area_Name"]) + "</option>");
                }
            }
            catch
            {
            }
            finally
            {
                dr.Close();
                Exsql.Close();
                connSQLServer.Close();

            }
            return sb.ToString();
        }

        //显示登录状态
    public string ShowDengLu()
    {
        StringBuilder sb = new StringBuilder();
        // The visitor counts as logged in only when Session["admin"] is non-empty and
        // Session["GeRenLogin"] is exactly "yes". In every other case the login, register and
        // publish links are shown.
        if (Convert.ToString(HttpContext.Current.Session["admin"]) == null || Convert.ToString(HttpContext.Current.Session["admin"]) == "")
        {
            sb.Append("<a href='../logion.aspx' target='_blank'>登录</a>&nbsp; &nbsp;<a href='../region.aspx' target='_blank'>免费注册</a> &nbsp;<a href='../logion.aspx' target='_blank'>发布信息</a>&nbsp;");

        }
        else
        {
            if (Convert.ToString(HttpContext.Current.Session["GeRenLogin"]) != "yes")
            {
                sb.Append("<a href='../logion.aspx' target='_blank'>登录</a>&nbsp; &nbsp;<a href='../region.aspx' target='_blank'>免费注册</a> &nbsp;<a href='../logion.aspx' target='_blank'>发布信息</a>&nbsp;");
            }
            else
            {
               
                // The session name is encoded before it is shown. The publish link is relative to
                // the current page.
                sb.Append("<font color='red'>" + HtmlText(HttpContext.Current.Session["admin"]) + "</font>登陆成功&nbsp;<a href='Member/Member_AgentPepole/Default.aspx'> 发布信息</a>&nbsp;");
            }

        }

        return sb.ToString();
    }

        //显示登录状态
        public string DiChanShowDengLu()
        {
            // Uses the same session tests as ShowDengLu. The logged-in branch shows only the
            // greeting, without a publish link.
            StringBuilder sb = new StringBuilder();
            if (Convert.ToString(HttpContext.Current.Session["admin"]) == null || Convert.ToString(HttpContext.Current.Session["admin"]) == "")
            {
                sb.Append("<a href='../logion.aspx' target='_blank'>登录</a>&nbsp; &nbsp;<a href='../region.aspx' target='_blank'>免费注册 &nbsp;<a href='../logion.aspx' target='_blank'>发布信息</a>&nbsp;</a>");
            }
            else
            {
                if (Convert.ToString(HttpContext.Current.Session["GeRenLogin"]) != "yes")
                {
                    sb.Append("<a href='../logion.aspx' target='_blank'>登录</a>&nbsp; &nbsp;<a href='../region.aspx' target='_blank'>免费注册 &nbsp;<a href='../logion.aspx' target='_blank'>发布信息</a>&nbsp;</a>");

                }
                else
                {
                    sb.Append("<font color='red'>" + HtmlText(HttpContext.Current.Session["admin"]) + "</font>你已成功登陆");
                }

            }

            return sb.ToString();
        }

        //页面标题函数
    public string BiaoTi()
    {
        // Returns sys_name from the first YX_SysInfo row, or "" when the table is empty. There is
        // no try block here, so any database error reaches the caller.
        string returnValue = "";
        string sqlList = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection connSQLServer = new System.Data.SqlClient.SqlConnection(sqlList);
        connSQLServer.Open();

        string sqlSel = "select * from YX_SysInfo";
        SqlCommand OdbcInsert1msg = new SqlCommand(sqlSel, connSQLServer);
        SqlDataReader dr = OdbcInsert1msg.ExecuteReader();
        if (dr.HasRows && dr.Read())
        {
            returnValue = dr["sys_name"].ToString();
        }
        dr.Close();
        connSQLServer.Close();
        connSQLServer.Dispose();
        return returnValue.ToString();
    }
    /// <summary>
    /// Builds a ranking table of YX_Building rows by BU_Hit. num caps the row count (0 means no
    /// TOP), orderBy 1 sorts by hits ascending and any other value sorts descending, paiMing picks
    /// the rank style, and zishu sets the name width.
    /// </summary>
    private string cylaRex_HuoYueLouPan(int paiMing, int num, int zishu, int orderBy, int height, int width)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("<table width='" + width + "' height='" + height + "' border=\"0\" align=\"center\" cellpadding=\"2\" cellspacing=\"1\">");
        sb.Append("<tr><td  bordercolor=\"#ECE9D8\" bgcolor=\"#ECE9D8\"><span class=\"STYLE84\">排名</span></td>");
        sb.Append("<td height=\"21\" bordercolor=\"#ECE9D8\" bgcolor=\"#ECE9D8\"><span class=\"STYLE84\">楼盘名称</span></td>");
        sb.Append("<td height=\"21\" bordercolor=\"#ECE9D8\" bgcolor=\"#ECE9D8\"><span class=\"STYLE84\">人气</span></td></tr>");
        sb.Append("<tr><td height=\"6\" colspan=\"3\" bordercolor=\"#ECE9D8\"><hr /></td></tr>");

        // paiMing and num are reset to 1 and 10 only when CleanString.IsNumber rejects their
        // decimal text.
        if (!CleanString.IsNumber(Convert.ToString(paiMing)))
        {
            paiMing = 1;
        }
        if (!CleanString.IsNumber(Convert.ToString(num)))
        {
            num = 10;
        }
        string strSql;
        strSql = "SELECT  * FROM YX_Building  WHERE BU_ID<>0";
        if (num != 0)
        {
            // With num 5 the query begins "SELECT  top 5 * FROM YX_Building  WHERE BU_ID<>0", and
            // the ORDER BY text is appended right after it.
            strSql = "SELECT  top " + num + " * FROM YX_Building  WHERE BU_ID<>0";
        }
        if (orderBy == 1)
        {
            strSql = strSql + "order BY BU_Hit";
        }
        else
        {
            strSql = strSql + "order BY BU_Hit DESC";
        }
        // Uses YXSQL.SQLConnString, not the "cylaRex" config string used by jieshu and SeachArea.
        // An open failure is rethrown as a plain Exception that carries only the message.
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try { conn.Open(); }
        catch (Exception errMsg) { throw new Exception(errMsg.Message); }

        // sss is the 1-based rank. It numbers both the rank image and the text rank and goes up by
        // one after each row.
        int sss = 1;
        SqlCommand cmd = new SqlCommand(strSql, conn);
        try
        {
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                if (paiMing == 1)
                {
                    // With zishu 4, "ABCDEF" becomes "ABCD" and "AB" becomes "  AB". A negative
                    // zishu makes Substring or PadLeft throw, and that is rethrown as an
                    // Exception.
                    if (dr["BU_Name"].ToString().Length > zishu)
                    {

                        // Rank images are chosen by position: the first row uses top1.jpg, the
                        // second top2.jpg, and so on. The #cylaRex_TitleURL# marker is left in the
                        // output as literal text.
                        sb.Append("<tr><td width=\"33\" height=\"18\" align=\"left\"><img src='#cylaRex_TitleURL#skin/skin1/image/top" + sss.ToString() + ".jpg' width=\"18\" height=\"14\" /></td>");
                        sb.Append("<td width=\"93\" height=\"18\"><span class=\"STYLE13\"><a href='../showLP.aspx?BU_ID=" + HtmlText(dr["BU_ID"]) + "' target=_blank>" + HtmlText(dr["BU_Name"].ToString().Substring(0, zishu)) + "</span></td>");
                        sb.Append("<td width=\"44\" height=\"18\">" + dr["BU_Hit"].ToString() + "</td></tr>");
                    }
                    else
                    {
                        sb.Append("<tr><td width=\"33\" height=\"18\" align=\"left\"><img src='#cylaRex_TitleURL#skin/skin1/image/top" + sss.ToString() + ".jpg' width=\"18\" height=\"14\" /></td>");
                        sb.Append("<td width=\"93\" height=\"18\"><span class=\"STYLE13\"><a href='../showLP.aspx?BU_ID=" + HtmlText(dr["BU_ID"]) + "' target=_blank>" + HtmlText(dr["BU_Name"].ToString().PadLeft(zishu, ' ')) + "</span></td>");
                        sb.Append("<td width=\"44\" height=\"18\">" + dr["BU_Hit"].ToString() + "</td></tr>");
                    }
                }
                else
                {
                    // When paiMing is not 1 the rank is written as plain text, and the name is
                    // cut to zishu characters or left-padded with spaces to zishu.
                    sb.Append("<tr><td width=\"33\" height=\"18\" align=\"left\">" + sss.ToString() + " width=\"18\" height=\"14\" /></td>");
                    // Padding first and cutting afterwards always gives exactly zishu characters.
                    // With zishu 4, "ABCDEF" becomes "ABCD" and "AB" becomes "  AB".
                    sb.Append("<td width=\"93\" height=\"18\"><span class=\"STYLE13\"><a href='../showLP.aspx?BU_ID=" + HtmlText(dr["BU_ID"]) + "' target=_blank>" + HtmlText(dr["BU_Name"].ToString().PadLeft(zishu, ' ').Substring(0, zishu)) + "</span></td>");
                    sb.Append("<td width=\"44\" height=\"18\">" + dr["BU_Hit"].ToString() + "</td></tr>");
                }
                sss = sss + 1;
            }
            // The closing tag is added only after every row has been read, because any read error
            // is rethrown.
            sb.Append("</table>");
        }
        catch (Exception errMsg) { throw new Exception(errMsg.Message); }
        finally
        { Exsql.Close(); conn.Close(); }



        return sb.ToString();

    }
    /// <summary>
    /// Builds the rental listing from CylaRexRental as a header table followed by a nested table of
    /// rows. Connection failures become MyException "1001" and read failures become MyException
    /// "1002".
    /// </summary>
    public static string Hope_ChuZu(int total, int tableHeight, int tableWidth, int orderBy, int showZiShu)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("<table width='" + tableWidth + "'height='" + tableHeight + "' border=\"0\" align=\"center\" cellpadding=\"2\" cellspacing=\"1\">");
        sb.Append("<tr><td  width=\"200\" bordercolor=\"#ECE9D8\" bgcolor=\"#ECE9D8\"><span class=\"STYLE84\">地址</span></td>");
        sb.Append("<td width=\"100\" height=\"21\" bordercolor=\"#ECE9D8\" bgcolor=\"#ECE9D8\"><span class=\"STYLE84\">户型</span></td>");
        sb.Append("<td width=\"80\" height=\"21\" bordercolor=\"#ECE9D8\" bgcolor=\"#ECE9D8\"><span class=\"STYLE84\">面积</span></td>");
        sb.Append("<td width=\"70\" height=\"21\" bordercolor=\"#ECE9D8\" bgcolor=\"#ECE9D8\"><span class=\"STYLE84\">租金</span></td>");
        sb.Append("<tr><td height=\"6\" colspan=\"4\" bordercolor=\"#ECE9D8\"><hr width=\"100%\"/></td></tr>");
        //验证
        if (!CleanString.IsNumber(Convert.ToString(total)))
        {
            total = 0;
        }
        // A zero or negative total means no TOP, so every row is listed. For example, total 8 with
        // orderBy 0 gives "SELECT  top 8 * FROM CylaRexRental ORDER BY HR_ID DESC".
        if (total <= 0)
        {
            total = 0;
        }
        if (!CleanString.IsNumber(Convert.ToString(orderBy)))
        {
            orderBy = 0;
        }
        string strSql;
        strSql = "SELECT  * FROM CylaRexRental";
        if (total != 0)
        {
            strSql = "SELECT  top " + total + " * FROM CylaRexRental";
        }
        if (orderBy == 1)
        {
            strSql = strSql + "  ORDER BY HR_ID";
        }
        else
        {
            strSql = strSql + " ORDER BY HR_ID DESC";
        }
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try { conn.Open(); }
        catch (Exception ) { throw new MyException("1001", "数据库连接出错!"); }

        SqlCommand cmd = new SqlCommand(strSql, conn);
        try
        {
            int i = 1;
            SqlDataReader dr = cmd.ExecuteReader();
            sb.Append("<table border=\"0\" align=\"center\" cellpadding=\"2\" cellspacing=\"1\" width='430'><tr>");
            string household, houseoffice, washnum;
            while (dr.Read())
            {
                sb.Append("<td>");
                // Empty room counts default to "0", so the layout always shows three numbers.
                // Household "2", office "" and wash "1" give 2室0厅1卫.
                if (dr["HR_Household"].ToString() == "") { household = "0"; } else { household = dr["HR_Household"].ToString(); }
                if (dr["HR_HouseOffice"].ToString() == "") { houseoffice = "0"; } else { houseoffice = dr["HR_HouseOffice"].ToString(); }
                if (dr["HR_Housewash"].ToString() == "") { washnum = "0"; } else { washnum = dr["HR_Housewash"].ToString(); }
                string price;
                // Price unit code "1" is per day, "2" per month and "3" per quarter. Any other
                // value, including empty, is shown as per year.
                if (dr["HR_HouseHirePriceUnit"].ToString() == "1")
                {
                    price = "元/天";
                }
                else if (dr["HR_HouseHirePriceUnit"].ToString() == "2")
                {
                    price = "元/月";
                }
                else if (dr["HR_HouseHirePriceUnit"].ToString() == "3")
                {
                    price = "元/季";
                }
                else
                {
                    price = "元/年";
                }
                // An address longer than showZiShu is cut to showZiShu characters and followed by
                // "...", while the full address stays in the alt attribute. With showZiShu 5, a
                // 9-character address shows its first 5 characters and "...".
                if (dr["HR_SmoallArea"].ToString().Length > showZiShu)
                {
                    sb.Append("<tr><td/></td>");
                    sb.Append("<td align=\"left\" width=\"200\" ><a href='zuFang.aspx?HR_ID=" + HtmlText(dr["HR_ID"]) + "' alt='" + HtmlText(dr["HR_SmoallArea"]) + "' target=_blank>" + HtmlText(dr["HR_SmoallArea"].ToString().Substring(0, showZiShu)) + "...</td>");
                    sb.Append("<td width=\"100\">" + HtmlText(household) + "室" + HtmlText(houseoffice) + "厅" + HtmlText(washnum) + "卫</td>");
                    sb.Append("<td width=\"80\">" + HtmlText(dr["HR_Housesize"]) + "平米</td>");
                    sb.Append("<td width=\"70\">" + HtmlText(dr["HR_HouseHirePrice"]) + price + "</td>");
                    sb.Append("</td></tr>");
                }
                else
                {
                    sb.Append("<tr><td/></td>");
                    sb.Append("<td width=\"200\" align=\"left\" height=\"21\"><a href='zuFang.aspx?HR_ID=" + HtmlText(dr["HR_ID"]) + "' alt='" + HtmlText(dr["HR_SmoallArea"]) + "' target=_blank>" + HtmlText(dr["HR_SmoallArea"]) + "</td>");
                    sb.Append("<td>" + HtmlText(household) + "室" + HtmlText(houseoffice) + "厅" + HtmlText(washnum) + "卫</td>");
                    sb.Append("<td>" + HtmlText(dr["HR_Housesize"]) + "平米</td>");
                    sb.Append("<td>" + HtmlText(dr["HR_HouseHirePrice"]) + price + "</td>");
                    sb.Append("</td></tr>");
                }
                i++;
            }
            sb.Append("</tr></table>");
        }
        catch (Exception ) { throw new MyException("1002", "读取出租房源时出错!"); }
        finally
        {
            conn.Close();
        }
        return sb.ToString();

    }
    /// <summary>
    /// Builds the sale listing from the CylaRex table ordered by house_id. It uses the same total
    /// and orderBy rules and the same MyException codes as Hope_ChuZu, but it writes no header
    /// table.
    /// </summary>
    public static string Hope_ChuShou(int total, int tableHeight, int tableWidth, int orderBy, int showZiShu)
    {
        StringBuilder sb = new StringBuilder();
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
        string strSql;
        strSql = "SELECT  * FROM CylaRex";
        if (total != 0)
        {
            strSql = "SELECT  top " + total + " * FROM CylaRex";
        }
        if (orderBy == 1)
        {
            strSql = strSql + "  ORDER BY house_id";
        }
        else
        {
            strSql = strSql + " ORDER BY house_id DESC";
        }
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try { conn.Open(); }
        catch (Exception ) { throw new MyException("1001", "数据库连接出错!"); }

        SqlCommand cmd = new SqlCommand(strSql, conn);
        try
        {
            int i = 1;
            SqlDataReader dr = cmd.ExecuteReader();
            sb.Append("<table border=\"0\" align=\"center\" cellpadding=\"2\" cellspacing=\"1\" width='100%'><tr>");
            string household, houseoffice, washnum;
            while (dr.Read())
            {
                sb.Append("<td>");
                if (dr["houseroomnum"].ToString() == "") { household = "0"; } else { household = dr["houseroomnum"].ToString(); }
                if (dr["houseofficenum"].ToString() == "") { houseoffice = "0"; } else { houseoffice = dr["houseofficenum"].ToString(); }
                if (dr["housewashnum"].ToString() == "") { washnum = "0"; } else { washnum = dr["housewashnum"].ToString(); }

                if (dr["addrinfo"].ToString().Length > showZiShu)
                {
                    sb.Append("<tr><td/></td>");
                    // The href is not quoted, so house_id is URL-encoded to keep spaces and other
                    // characters from ending the attribute.
                    sb.Append("<td align=\"left\" width=\"200\" ><a href=showChuShou.aspx?house_id=" + HttpUtility.UrlEncode(Convert.ToString(dr["house_id"])) + " target=_blank>" + HtmlText(dr["addrinfo"].ToString().Substring(0, showZiShu)) + "...</td>");
                    sb.Append("<td align=\"center\">" + HtmlText(dr["houseroomnum"]) + "室" + HtmlText(dr["houseofficenum"]) + "厅" + HtmlText(dr["housewashnum"]) + "卫</td>");
                    sb.Append("<td align=\"center\">" + HtmlText(dr["housesize1"]) + "平米</td>");
                    // The price cell is inputprice followed directly by countexpress, with both
                    // values encoded.
                    sb.Append("<td align=\"center\">" + HtmlText(dr["inputprice"]) + HtmlText(dr["countexpress"]) + "</td>");
                    sb.Append("</td></tr>");
                }
                else
                {
                    sb.Append("<tr><td/></td>");
                    sb.Append("<td width=\"150\" align=\"left\" height=\"21\"><a href=showChuShou.aspx?house_id=" + HttpUtility.UrlEncode(Convert.ToString(dr["house_id"])) + " target=_blank>" + HtmlText(dr["addrinfo"]) + "</td>");
                    sb.Append("<td align=\"center\">" + HtmlText(household) + "室" + HtmlText(houseoffice) + "厅" + HtmlText(washnum) + "卫</td>");
                    sb.Append("<td align=\"center\">" + HtmlText(dr["housesize1"]) + "平米</td>");
                    sb.Append("<td align=\"center\">" + HtmlText(dr["inputprice"]) + HtmlText(dr["countexpress"]) + "</td>");
                    sb.Append("</td></tr>");
                }
                i++;
            }
            sb.Append("</tr></table>");
        }
        catch (Exception ) { throw new MyException("1002", "读取出租房源时出错!"); }
        finally
        {
            conn.Close();
        }
        return sb.ToString();

    }
    /// <summary>
    /// Builds a grid of recommended developments (BU_isRecommendation='1', as LouPanIsTuiJian sets it). A total of 0 or less becomes 6, so this
    /// method never lists every row.
    /// </summary>
    public static string Hope_TuiJianLP(int total, int tableHeight, int tableWidth, int imgWidth, int imgHeight, int orderBy, int showZiShu, int brNum)
    {
        // Each recommended building becomes a cell holding a small table with its picture, a name
        // link and a price line. The cells wrap into rows of brNum.
        StringBuilder sb = new StringBuilder();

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
        string strSql;
        strSql = "SELECT  * FROM YX_Building WHERE BU_isRecommendation='1'";
        if (total != 0)
        {
            // total is positive by this point, so the TOP clause is always used.
            strSql = "SELECT  top " + total + " * FROM YX_Building WHERE BU_isRecommendation='1'";
        }
        if (orderBy == 1)
        {
            strSql = strSql + "  ORDER BY BU_ID";
        }
        else
        {
            strSql = strSql + " ORDER BY BU_ID DESC";
        }
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try { conn.Open(); }
        catch (Exception ) { throw new MyException("1001", "数据库连接出错!"); }

        SqlCommand cmd = new SqlCommand(strSql, conn);
        int j = 1;
        // The reader is opened outside the try, so a query failure reaches the caller as the
        // SqlException itself and not as a MyException.
        SqlDataReader dr = cmd.ExecuteReader();
        sb.Append("<table cellpadding=\"0\" cellspacing=\"0\" border=\"1\">");
        sb.Append("<tr>");
        string Fprice;


        try
        {


            while (dr.Read())
            {
                // An empty BU_FromPrice shows a placeholder. Otherwise the encoded price gets a
                // per-square-metre suffix, so 8500 becomes "8500元/平米".
                if (dr["BU_FromPrice"].ToString() == "")
                {
                    Fprice = "售价待定";
                }
                else
                {
                    Fprice = HtmlText(dr["BU_FromPrice"]) + "元/平米";
                }


                // Names longer than showZiShu are cut to that length and followed by "...".
                // Shorter names are shown in full.
                if (dr["BU_Name"].ToString().Length > showZiShu)
                {
                    sb.Append("<td><table width='" + tableWidth + "' height='" + tableHeight + "' border=\"1\" cellpadding=\"0\" cellspacing=\"0\">");
                    sb.Append("<tr><td width=\"10\" bordercolor=\"#FF9900\"></td>");
                    // The picture path is encoded because it sits inside a single-quoted src
                    // attribute.
                    sb.Append("<td width=\"10\"><img src='" + HtmlText(dr["BU_Picture"]) + "' width='" + imgWidth + "' height='" + imgHeight + "' /></td><td width=\"10\"></td></tr>");
                    sb.Append("<tr><td  align=\"center\" colspan=\"3\"><a href='Member/SellFlats/ShowLpInfo.aspx?BU_ID=" + HtmlText(dr["BU_ID"]) + "'  target=_blank>" + HtmlText(dr["BU_Name"].ToString().Substring(0, showZiShu)) + "...<br></a></td></tr>");
                    sb.Append("<tr><td align=\"center\" colspan=\"3\">" + Fprice + "</td></tr>");
                    sb.Append("</table></td>");

                }
                else
                {
                    sb.Append("<td><table width='" + tableWidth + "' height='" + tableHeight + "' border=\"1\" cellpadding=\"0\" cellspacing=\"0\">");
                    sb.Append("<tr><td width=\"10\"></td>");
                    sb.Append("<td width=\"10\"><img src='" + HtmlText(dr["BU_Picture"]) + "' width='" + imgWidth + "' height='" + imgHeight + "' /></td><td width=\"10\" bordercolor=\"#FF9900\"></td></tr>");
                    sb.Append("<tr><td  align=\"center\" colspan=\"3\"><a href='Member/SellFlats/ShowLpInfo.aspx?BU_ID=" + HtmlText(dr["BU_ID"]) + "'  target=_blank>" + HtmlText(dr["BU_Name"]) + "<br></a></td></tr>");
                    sb.Append("<tr><td align=\"center\" colspan=\"3\">" + Fprice + "</td></tr>");
                    sb.Append("</table></td>");
                }
                // A row break is added after every brNum-th cell, because j is reset after each
                // break. With brNum 3 and 7 items the rows hold 3, 3 and 1 cells.
                if (j == brNum)
                {
                    //换行
                    sb.Append("</tr><tr>");
                    // If brNum is 0 or negative, j never matches it, so every cell stays in one
                    // row.
                    j = 0;
                }
                j++;
            }



        }
        catch
        { }
        finally
        {
            // Errors while reading are swallowed by the empty catch, so any cells built before the
            // failure are still returned.
            dr.Close();
            conn.Close();
            conn.Dispose();
        }


        // The closing tags are added after the finally block, so the markup is closed even after a
        // read error. When the cell count is a multiple of brNum, the output ends with an empty
        // "<tr></tr>" row.
        sb.Append("</tr></table>");
        return sb.ToString();

    }
}
