/*
 * Builds HTML listing tables for a property site from three record sets: wanted-to-buy posts
 * joined to their area, agency sale listings, and agency wanted-to-buy posts. Each builder
 * composes a SELECT TOP query whose sort column is chosen by orderBy, then opens a connection and
 * streams the rows through a SqlDataReader. It emits a header table, then a body table with one
 * row per record. Long addresses are cut to dizhiZiShu characters with "..." appended, and each
 * cell links to a detail page keyed by the record number. The reader and then the connection are
 * closed before the markup is returned. UrlParam encodes the values placed in those link query
 * strings.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AjaxPro;

using CylaRex;
using CylaRex.InterfaseHtml;

public partial class CylaRexCMS : IHtmlTag
{
    /// <summary>
    /// Returns the HTML for the newest wanted-to-buy posts. Only rows with CS_IsCheck = 1 and a
    /// positive CS_PublishDay are listed. Area_Name comes from the YX_QuYu join on Area_ID, so a
    /// post whose Area_ID has no matching area row is dropped by the inner join. Because total is
    /// an int, the TOP clause can only receive digits. For example, total = 10 gives "SELECT top 10
    /// *", and total = 0 returns no rows, which leaves the header table followed by an empty body
    /// table.
    /// </summary>
    public static string Hope_ZuiXinQG(int quyuWidrh, int dizhiWidth, int mianjiWidth, int shoujiaWidth, int guishuWidth, int dizhiZiShu, int orderBy, int height, int total, int border,   string quyuLogo, string dizhiLogo, string borderColor, string bgcolor)
    {
        System.Text.StringBuilder sbHtml = new System.Text.StringBuilder();
        string strSql = @"SELECT top " + total + @" *  FROM YX_QiuGou AS A  inner join YX_QuYu AS B on A.Area_ID=B.Area_ID WHERE A.CS_IsCheck=1 and A.CS_PublishDay>0 ";
        {
            // orderBy 1 sorts by publish date and 2 by hit count; every other value, including 0
            // or 3, falls through to CS_YuYueNum.
            if (orderBy == 1) { strSql += " ORDER BY A.CS_PublishDate DESC"; }
            else if (orderBy == 2) { strSql += " ORDER BY A.CS_Hit DESC"; }
            else { strSql += " ORDER BY A.CS_YuYueNum DESC"; }
        }

        SqlConnection connection = new SqlConnection(YXSQL.SQLConnString);
        try { connection.Open(); }
        catch (Exception ex) { ShowMsg.Show_Msg("查询数据库中的房屋求购信息失败！详细信息：" + ex.Message.ToString() + ""); }

        SqlDataReader dr;
        SqlCommand cmd = new SqlCommand(strSql, connection);
        // The reader borrows the open connection, so the connection must stay open until the loop
        // below finishes reading.
        dr = cmd.ExecuteReader();

        // The header is a separate table from the body. It carries the dashed bottom border and a
        // fixed 24-pixel row height, while body rows use the height argument. The header has four
        // columns, matching the four cells each body row writes.
        sbHtml.Append(@"<table  border=" + border + @" cellspacing=""0"" style=""border-bottom:#b7c9d2 1px  dashed; border-collapse:collapse"" class=""hei1"">");
        sbHtml.Append(@"<tr><td width=" + quyuWidrh + @" height=""24"" align=""left"" valign=""middle""><strong> 区域</strong></td>");
        sbHtml.Append(@"<td width=" + dizhiWidth + @" height=""24"" align=""left"" valign=""middle""><strong> 地址</strong></td>");
        sbHtml.Append(@"<td width=" + mianjiWidth + @" height=""24"" align=""left"" valign=""middle""><strong> 面积</strong></td>");
        sbHtml.Append(@"<td width=" + shoujiaWidth + @" height=""24"" align=""left"" valign=""middle""><strong> 售价</strong></td>");



        sbHtml.Append(@"</tr></table>");
        // The body table takes the caller's border width and borderColor; its column widths repeat
        // the header widths so the two tables line up.
        sbHtml.Append(@"<table border=" + border + @" cellspacing=""0"" style=""border-collapse:collapse"" bordercolor=" + borderColor + @">");

        string strMianJi, strShouJia;

        while (dr.Read())
        {
            // Range strings are built once per row and reused by both branches. For example,
            // CS_SizeMin 80 and CS_SizeMax 120 give "80-120平米", and CS_PriceMin 50 and CS_PriceMax
            // 90 give "50-90万元".
            strMianJi = HtmlText(dr["CS_SizeMin"]) + "-" + HtmlText(dr["CS_SizeMax"]) + "平米";
            strShouJia = HtmlText(dr["CS_PriceMin"]) + "-" + HtmlText(dr["CS_PriceMax"]) + "万元";

            sbHtml.Append("<tr>");
            // A null CS_XiaoQuDZ becomes an empty string through ToString, so it has length 0 and
            // takes the untruncated branch. With dizhiZiShu = 8, a 12-character address shows its
            // first 8 characters plus "...", while an address of exactly 8 characters is shown
            // whole.
            if (dr["CS_XiaoQuDZ"].ToString().Length > dizhiZiShu)
            {
                sbHtml.Append(@"<td width=" + quyuWidrh + @" height=" + height + @" align=""left"" valign=""top"">" + quyuLogo + HtmlText(dr["Area_Name"]) + @"</td>");
                // The address is cut before HtmlText is applied, so the dizhiZiShu limit counts
                // characters of the stored text, not of the encoded output.
                sbHtml.Append(@"<td width=" + dizhiWidth + @" height=" + height + @" align=""left"" valign=""top"">" + dizhiLogo + @"<a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + HtmlText(dr["CS_XiaoQuDZ"].ToString().Substring(0, dizhiZiShu)) + @"...</a></td>");
                sbHtml.Append(@"<td width=" + mianjiWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + strMianJi + @"</a></td>");
                sbHtml.Append(@"<td width=" + shoujiaWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + strShouJia + @"</a></td>");
            }
            else
            {
                sbHtml.Append(@"<td width=" + quyuWidrh + @" height=" + height + @" align=""left"" valign=""top"">" + quyuLogo + HtmlText(dr["Area_Name"]) + @"</td>");
                sbHtml.Append(@"<td width=" + dizhiWidth + @" height=" + height + @" align=""left"" valign=""top"">" + dizhiLogo + @"<a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + HtmlText(dr["CS_XiaoQuDZ"]) + @"</a></td>");
                sbHtml.Append(@"<td width=" + mianjiWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + strMianJi + @"</a></td>");
                sbHtml.Append(@"<td width=" + shoujiaWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + strShouJia + @"</a></td>");
            }
            sbHtml.Append(@"</tr>");
        }

        // The reader is closed first and then the connection, after all rows have been appended.
        dr.Close();
        connection.Close();

        sbHtml.Append(@"</table>");
        return sbHtml.ToString();
    }

    /// <summary>
    /// Returns the HTML for agency sale listings, reading every row of YX_ZhongJieCS with no
    /// filter. Area_Name and ac_shopname are read from the same row, so that source must expose
    /// both columns. Compared with the wanted-to-buy tables, this adds a fifth column for
    /// ac_shopname and shows a single size (House_Size1) and a single price (House_InputPrice)
    /// instead of ranges.
    /// </summary>
    public static string Hope_ZhongJieCS(int quyuWidrh, int dizhiWidth, int mianjiWidth, int shoujiaWidth, int guishuWidth, int dizhiZiShu, int orderBy, int height, int total, int border, string quyuLogo, string dizhiLogo, string borderColor, string bgcolor)
    {
        System.Text.StringBuilder sbHtml = new System.Text.StringBuilder();
        string strSql = @"SELECT top " + total + @" *  FROM YX_ZhongJieCS";
        {
            // This builder has a fourth ordering: 3 sorts by comment count, and any value other
            // than 1, 2 or 3 sorts by reservation count.
            if (orderBy == 1) { strSql += " ORDER BY House_PublishDate DESC"; }
            else if (orderBy == 2) { strSql += " ORDER BY House_Hit DESC"; }
            else if (orderBy == 3) { strSql += " ORDER BY House_CommentNum DESC"; }
            else { strSql += " ORDER BY House_YuYueNum DESC"; }
        }
        //  1:更新时间  2: 浏览量  3: 评论数 4: 预约数 
        SqlConnection connection = new SqlConnection(YXSQL.SQLConnString);
        try { connection.Open(); }
        catch (Exception ex) { ShowMsg.Show_Msg("查询数据库中的房屋出售信息失败！详细信息：" + ex.Message.ToString() + ""); }

        SqlDataReader dr;
        SqlCommand cmd = new SqlCommand(strSql, connection);
        // Rows are read while the connection opened above remains open; both are closed after the
        // loop.
        dr = cmd.ExecuteReader();

        sbHtml.Append(@"<table  border=" + border + @" cellspacing=""0"" style=""border-bottom:#b7c9d2 1px  dashed; border-collapse:collapse"" class=""hei1"">");
        //table中套了table这样才有线
        sbHtml.Append(@"<tr><td width=" + quyuWidrh + @" height=""24"" align=""left"" valign=""middle""><strong> 区域</strong></td>");
        sbHtml.Append(@"<td width=" + dizhiWidth + @" height=""24"" align=""left"" valign=""middle""><strong> 地址</strong></td>");
        sbHtml.Append(@"<td width=" + mianjiWidth + @" height=""24"" align=""left"" valign=""middle""><strong> 面积</strong></td>");
        sbHtml.Append(@"<td width=" + shoujiaWidth + @" height=""24"" align=""left"" valign=""middle""><strong> 售价</strong></td>");
        // The fifth header column, 归属, closes the header row and the header table in the same
        // append.
        sbHtml.Append(@"<td width=" + guishuWidth + @" height=""24"" align=""left"" valign=""middle""><strong> 归属</strong></td></tr></table>");

        sbHtml.Append(@"<table border=" + border + @" cellspacing=""0"" style=""border-collapse:collapse"" bordercolor=" + borderColor + @">");

        while (dr.Read())
        {
            sbHtml.Append("<tr>");
            // Same truncation rule as the wanted-to-buy list, here applied to House_Addrinfo.
            if (dr["House_Addrinfo"].ToString().Length > dizhiZiShu)
            {
                sbHtml.Append(@"<td width=" + quyuWidrh + @" height=" + height + @" align=""left"" valign=""top"">" + quyuLogo + HtmlText(dr["Area_Name"]) + @"</td>");
                // Each link carries two parameters: House_BianHao and mz, which holds the full
                // untruncated address even when the visible text is cut.
                sbHtml.Append(@"<td width=" + dizhiWidth + @" height=" + height + @" align=""left"" valign=""top"">" + dizhiLogo + @"<a href='DetailChuShou.aspx?House_BianHao=" + UrlParam(dr["House_BianHao"]) + @"&mz=" + UrlParam(dr["House_Addrinfo"]) + @"' target=_blank>" + HtmlText(dr["House_Addrinfo"].ToString().Substring(0, dizhiZiShu)) + @"...</a></td>");
                sbHtml.Append(@"<td width=" + mianjiWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailChuShou.aspx?House_BianHao=" + UrlParam(dr["House_BianHao"]) + @"&mz=" + UrlParam(dr["House_Addrinfo"]) + @"' target=_blank>" + HtmlText(dr["House_Size1"]) + @"平米</a></td>");
                sbHtml.Append(@"<td width=" + shoujiaWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailChuShou.aspx?House_BianHao=" + UrlParam(dr["House_BianHao"]) + @"&mz=" + UrlParam(dr["House_Addrinfo"]) + @"' target=_blank>" + HtmlText(dr["House_InputPrice"]) + @"万元</a></td>");
                sbHtml.Append(@"<td width=" + guishuWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailChuShou.aspx?House_BianHao=" + UrlParam(dr["House_BianHao"]) + @"&mz=" + UrlParam(dr["House_Addrinfo"]) + @"' target=_blank>" + HtmlText(dr["ac_shopname"]) + @"</a></td>");
            }
            else
            {
                sbHtml.Append(@"<td width=" + quyuWidrh + @" height=" + height + @" align=""left"" valign=""top"">" + quyuLogo + HtmlText(dr["Area_Name"]) + @"</td>");
                sbHtml.Append(@"<td width=" + dizhiWidth + @" height=" + height + @" align=""left"" valign=""top"">" + dizhiLogo + @"<a href='DetailChuShou.aspx?House_BianHao=" + UrlParam(dr["House_BianHao"]) + @"&mz=" + UrlParam(dr["House_Addrinfo"]) + @"' target=_blank>" + HtmlText(dr["House_Addrinfo"]) + @"</a></td>");
                sbHtml.Append(@"<td width=" + mianjiWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailChuShou.aspx?House_BianHao=" + UrlParam(dr["House_BianHao"]) + @"&mz=" + UrlParam(dr["House_Addrinfo"]) + @"' target=_blank>" + HtmlText(dr["House_Size1"]) + @"平米</a></td>");
                sbHtml.Append(@"<td width=" + shoujiaWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailChuShou.aspx?House_BianHao=" + UrlParam(dr["House_BianHao"]) + @"&mz=" + UrlParam(dr["House_Addrinfo"]) + @"' target=_blank>" + HtmlText(dr["House_InputPrice"]) + @"万元</a></td>");
                sbHtml.Append(@"<td width=" + guishuWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailChuShou.aspx?House_BianHao=" + UrlParam(dr["House_BianHao"]) + @"&mz=" + UrlParam(dr["House_Addrinfo"]) + @"' target=_blank>" + HtmlText(dr["ac_shopname"]) + @"</a></td>");
            }
            sbHtml.Append(@"</tr>");
        }

        dr.Close();
        connection.Close();

        sbHtml.Append(@"</table>");
        return sbHtml.ToString();
    }


    public static string Hope_ZhongJieQG(int quyuWidrh, int dizhiWidth, int mianjiWidth, int shoujiaWidth, int guishuWidth, int dizhiZiShu, int orderBy, int height, int total, int border, string quyuLogo, string dizhiLogo, string borderColor, string bgcolor)
    {
        System.Text.StringBuilder sbHtml = new System.Text.StringBuilder();
        // Agency wanted-to-buy posts are read from YX_ZhongJieQG with no WHERE clause, unlike the
        // filtered, joined query in Hope_ZuiXinQG.
        string strSql = @"SELECT top " + total + @" *  FROM YX_ZhongJieQG";
        {
            // orderBy 1 sorts by publish date and 2 by hits; every other value, 3 included, sorts
            // by CS_YuYueNum, matching the legend below.
            if (orderBy == 1) { strSql += " ORDER BY CS_PublishDate DESC"; }
            else if (orderBy == 2) { strSql += " ORDER BY CS_Hit DESC"; }
            else { strSql += " ORDER BY CS_YuYueNum DESC"; }
        }
        //1:更新时间 2: 浏览量  3: 预约数 
        SqlConnection connection = new SqlConnection(YXSQL.SQLConnString);
        try { connection.Open(); }
        catch (Exception ex) { ShowMsg.Show_Msg("查询数据库中的房屋求购信息失败！详细信息：" + ex.Message.ToString() + ""); }

        SqlDataReader dr;
        SqlCommand cmd = new SqlCommand(strSql, connection);
        dr = cmd.ExecuteReader();

        // The header has five columns to match the five cells each body row writes, the last being
        // ac_shopname.
        sbHtml.Append(@"<table  border=" + border + @" cellspacing=""0"" style=""border-bottom:#b7c9d2 1px  dashed; border-collapse:collapse"" class=""hei1"">");
        sbHtml.Append(@"<tr><td width=" + quyuWidrh + @" height=""24"" align=""left"" valign=""middle""><strong> 区域</strong></td>");
        sbHtml.Append(@"<td width=" + dizhiWidth + @" height=""24"" align=""left"" valign=""middle""><strong> 地址</strong></td>");
        sbHtml.Append(@"<td width=" + mianjiWidth + @" height=""24"" align=""left"" valign=""middle""><strong> 面积</strong></td>");
        sbHtml.Append(@"<td width=" + shoujiaWidth + @" height=""24"" align=""left"" valign=""middle""><strong> 售价</strong></td>");
        sbHtml.Append(@"<td width=" + guishuWidth + @" height=""24"" align=""left"" valign=""middle""><strong> 归属</strong></td></tr></table>");

        sbHtml.Append(@"<table border=" + border + @" cellspacing=""0"" style=""border-collapse:collapse"" bordercolor=" + borderColor + @">");

        string strMianJi, strShouJia;

        while (dr.Read())
        {
            // Here strMianJi holds only the range, such as "80-120"; the 平米 unit is appended at
            // the area cell in the else branch, while the truncated branch writes the bare range.
            strMianJi = HtmlText(dr["CS_SizeMin"]) + "-" + HtmlText(dr["CS_SizeMax"]);
            strShouJia = HtmlText(dr["CS_PriceMin"]) + "-" + HtmlText(dr["CS_PriceMax"]) + "万元";
          

            sbHtml.Append("<tr>");
            // A null CS_XiaoQuDZ yields an empty string and takes the else branch; longer
            // addresses are cut to dizhiZiShu characters plus "...".
            if (dr["CS_XiaoQuDZ"].ToString().Length > dizhiZiShu)
            {
                sbHtml.Append(@"<td width=" + quyuWidrh + @" height=" + height + @" align=""left"" valign=""top"">" + quyuLogo + HtmlText(dr["Area_Name"]) + @"</td>");
                // These links point to the same DetailQiuGou.aspx page as the non-agency
                // wanted-to-buy list, keyed only by CS_BianHao.
                sbHtml.Append(@"<td width=" + dizhiWidth + @" height=" + height + @" align=""left"" valign=""top"">" + dizhiLogo + @"<a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + HtmlText(dr["CS_XiaoQuDZ"].ToString().Substring(0, dizhiZiShu)) + @"...</a></td>");
                sbHtml.Append(@"<td width=" + mianjiWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + strMianJi + @"</a></td>");
                sbHtml.Append(@"<td width=" + shoujiaWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + strShouJia + @"</a></td>");
                sbHtml.Append(@"<td width=" + guishuWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + HtmlText(dr["ac_shopname"]) + @"</a></td>");
            }
            else
            {
                sbHtml.Append(@"<td width=" + quyuWidrh + @" height=" + height + @" align=""left"" valign=""top"">" + quyuLogo + HtmlText(dr["Area_Name"]) + @"</td>");
                sbHtml.Append(@"<td width=" + dizhiWidth + @" height=" + height + @" align=""left"" valign=""top"">" + dizhiLogo + @"<a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + HtmlText(dr["CS_XiaoQuDZ"]) + @"</a></td>");
                sbHtml.Append(@"<td width=" + mianjiWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + strMianJi + @"平米</a></td>");
                sbHtml.Append(@"<td width=" + shoujiaWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + strShouJia + @"</a></td>");
                sbHtml.Append(@"<td width=" + guishuWidth + @" height=" + height + @" align=""left"" valign=""top""><a href='DetailQiuGou.aspx?CS_BianHao=" + UrlParam(dr["CS_BianHao"]) + @"' target=_blank>" + HtmlText(dr["ac_shopname"]) + @"</a></td>");
            }
            sbHtml.Append(@"</tr>");
        }

        // The reader is closed before the connection, once every row has been appended.
        dr.Close();
        connection.Close();

        sbHtml.Append(@"</table>");
        return sbHtml.ToString();
    }

    /// <summary>
    /// Prepares a database value for a single-quoted href query string. Convert.ToString turns null
    /// or DBNull into an empty string, giving an empty parameter. The value is URL-encoded first so
    /// it stays one query value, then HTML-encoded for the attribute. For example, "A 1&amp;b"
    /// becomes "A+1%26b", and HtmlEncode leaves that unchanged.
    /// </summary>
    private static string UrlParam(object value)
    {
        return HttpUtility.HtmlEncode(HttpUtility.UrlEncode(Convert.ToString(value)));
    }
}
