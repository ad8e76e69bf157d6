/*
 * Builds HTML fragments that list wanted-to-rent records from YX_QiuZu joined to YX_QuYu for the
 * area name, keeping only rows with TE_Check=1 and TE_Validity>0. Each method builds its SQL from
 * the filter and ordering arguments, opens its own connection from YXSQL.SQLConnString and reads
 * the rows with a data reader. It writes a one-row header table with fixed 24-pixel cells, then a
 * second table with one row per record. The two methods share no state: Hope_DuanQiQZ filters by
 * minimum rent period, and Hope_GeRenQZ can filter by type and links every cell to the detail
 * page.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CylaRex.InterfaseHtml;

public partial class CylaRexCMS : IHtmlTag
{    
    /// <summary>
    /// 用于【求租限期】的内容输出
    /// 【qiuzuJieXian】为求租的期限 为1 ：1个月，为2：2个月，为3：3个月，为4：半年
    /// 【quyuWidrh】为区域的宽度；【dizhiWidth】地址的宽度；【huxingWidth】户型的宽度；
    /// 【mianjiWidth】面积的宽度；【zujinWidth】租金的宽度；【dizhiZiShu】地址显示的字数；
    /// 【orderBy】发布的排序方式：1时间排序【默认】；2点击排序；3通过预约排序[必须<=3]
    /// 【height】为每条求租的高度；
    /// 【total】为每页显示的条数；
    /// 【border】为表格框架的大小；
    /// 【quyuLogo】为区域前面的图标； 【dizhiLogo】地址前面的图标
    /// 【borderColor】为边框的颜色；
    /// 【bgcolor】为属性边框的颜色；
    /// </summary>
    public static string Hope_DuanQiQZ(int qiuzuJieXian, int quyuWidrh, int dizhiWidth, int huxingWidth, int mianjiWidth, int zujinWidth, int dizhiZiShu, int orderBy, int height, int total, int border, string quyuLogo, string dizhiLogo, string borderColor, string bgcolor)
    {
        // The whole fragment is built here and returned as one string, so nothing reaches the page
        // until every row has been read.
        StringBuilder sbr = new StringBuilder();
        //创建要查询出防火屋的查询
        string sql= "SELECT top "+total+" *  FROM YX_QiuZu AS A  inner join YX_QuYu AS B on A.Area_ID=B.Area_ID WHERE  A.TE_Check=1 and A.TE_Validity>0 and A.TE_Type='个人求租' and A.TE_IsHeZu='不合租'";
        // The period filter works cumulatively: each step also admits all shorter periods. For
        // example, qiuzuJieXian=2 keeps rows whose TE_HireMinNum is '1个月' or '2个月'.
        if (qiuzuJieXian == 1)
        {
            sql += " and A.TE_HireMinNum='1个月'";
        }
        else if (qiuzuJieXian == 2)
        {
            sql += " and (A.TE_HireMinNum='1个月' or A.TE_HireMinNum='2个月')";
        }
        else if (qiuzuJieXian == 3)
        {
            sql += " and (A.TE_HireMinNum='1个月' or A.TE_HireMinNum='2个月' or A.TE_HireMinNum='3个月')";
        }
        else
        {
            // Any value other than 1, 2 or 3, including 4, 0 or a negative number, lands here and
            // admits all four periods up to '半年'.
            sql += " and (A.TE_HireMinNum='1个月' or A.TE_HireMinNum='2个月' or A.TE_HireMinNum='3个月' or A.TE_HireMinNum='半年')";
        }


        //排序方式
        if (orderBy== 1)
        {
            // This ORDER BY is applied before TOP, so the first total rows are the newest. total
            // must be zero or more; 0 gives a table with only a header.
            sql += " ORDER BY A.TE_PublishDate DESC";
        }
        else if (orderBy == 2)
        {
            // orderBy=2 ranks by the hit count TE_Hit.
            sql += " ORDER BY A.TE_Hit DESC";
        }
        else 
        {
            // Any orderBy other than 1 or 2 ranks by the booking count TE_YuYueNum.
            sql += " ORDER BY A.TE_YuYueNum DESC";
        }

        // Each call opens a connection of its own and closes it before returning.
        SqlConnection yx_myconn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            yx_myconn.Open();
        }
        catch (Exception ex)
        {
            // An open failure is reported through ShowMsg.Show_Msg, with the exception message
            // added to the text.
            ShowMsg.Show_Msg("查询数据库中的房屋出租信息失败！详细信息：" + ex.Message.ToString() + "");
        }

        SqlCommand yx_mycomm = new SqlCommand(sql, yx_myconn);
        // The reader streams rows forward only, so each record must be fully rendered inside the
        // loop before Read moves on.
        SqlDataReader yx_myreader= yx_mycomm.ExecuteReader();
        // The header and the body are two separate tables. Column alignment therefore depends only
        // on both tables receiving the same width arguments.
        sbr.Append("<table  border=" + border + " cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed; border-collapse:collapse\" class=\"hei1\">");
        //表格标题
        sbr.Append("<tr><td width="+quyuWidrh+" height=\"24\" align=\"left\" valign=\"middle\"><strong> 区域</strong></td>");
        sbr.Append("<td width=" + dizhiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 地址</strong></td>");
        sbr.Append("<td width=" + huxingWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 户型</strong></td>");
        sbr.Append("<td width=" + mianjiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 面积</strong></td>");
        sbr.Append("<td width=" + zujinWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 租金</strong></td></tr></table>");
        //表格内容
        sbr.Append("<table border=" + border + " cellspacing=\"0\" style=\"border-collapse:collapse\" bordercolor="+borderColor+">");
        // Room type, rent and size are built as ranges from paired A/B, Min/Max columns. For
        // example, rent 800 and 1200 becomes "800--1200元/月". Each result is HTML-encoded once and
        // reused in the row.
        while (yx_myreader.Read())
        {
            //拼凑出户型
            string fangxing=HttpUtility.HtmlEncode(yx_myreader["TE_HouseHoldA"].ToString()+"室"+ yx_myreader["TE_HouseOfficeA"].ToString()+"厅-"
                            +yx_myreader["TE_HouseHoldB"].ToString()+"室"+yx_myreader["TE_HouseOfficeB"].ToString()+"厅");
            //拼凑出租金
            string zujin=HttpUtility.HtmlEncode(yx_myreader["TE_HireMin"].ToString()+"--"+yx_myreader["TE_HireMax"].ToString()+"元/月");
            //拼凑面积
            string mianji=HttpUtility.HtmlEncode(yx_myreader["TE_SizeMin"].ToString()+"--"+yx_myreader["TE_SizeMax"].ToString()+"平米");

            sbr.Append("<tr>");
                // dizhiZiShu caps the address text and must be zero or more, because Substring
                // needs a non-negative length. With dizhiZiShu=8, a 12-character TE_SmallArea
                // shows its first 8 characters and "...". An address of exactly 8 characters is
                // not greater than the limit, so it takes the else branch.
                if(yx_myreader["TE_SmallArea"].ToString().Length>dizhiZiShu)//地址判断显示几位数
                {
                    sbr.Append("<td width="+quyuWidrh+" height=" + height + " align=\"left\" valign=\"top\">"+quyuLogo+HttpUtility.HtmlEncode(yx_myreader["Area_Name"].ToString())+"</td>");//写区域
                    // Database text is HTML-encoded and the record number is URL-encoded for the
                    // query string. quyuLogo, dizhiLogo, border, borderColor and the width
                    // arguments are inserted as given, so callers must pass them as ready markup
                    // or attribute values.
                    sbr.Append("<td width=" + dizhiWidth + " height="+height+" align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailQiuZu.aspx?TE_BianHao=" + HttpUtility.UrlEncode(yx_myreader["TE_BianHao"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(yx_myreader["TE_SmallArea"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");//写地址
                    sbr.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\">" + fangxing + "</td>");//写户型
                    sbr.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + mianji + "</td>");//写面积
                    sbr.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\">" + zujin + "</td>");//写租金
                }
                else
                {
                    sbr.Append("<td width=" + quyuWidrh + " height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + HttpUtility.HtmlEncode(yx_myreader["Area_Name"].ToString()) + "</td>");//写区域
                    sbr.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailQiuZu.aspx?TE_BianHao=" + HttpUtility.UrlEncode(yx_myreader["TE_BianHao"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(yx_myreader["TE_SmallArea"].ToString()) + "...</a></td>");//写地址
                    sbr.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\">" + fangxing + "</td>");//写户型
                    sbr.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + mianji + "</td>");//写面积
                    sbr.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\">" + zujin + "</td>");//写租金
                }
            sbr.Append("</tr>");
        }
        sbr.Append("</table>");
        // The reader is closed before the connection that it reads from.
        yx_myreader.Close();
        yx_myconn.Close();
        return sbr.ToString();
    }

    /// <summary>
    /// 【最新求租信息】==【求租】
    /// 【zuixinQZ】为【0】表示个人的求租，其他==全部
    /// 【quyuWidrh】为区域的宽度；【dizhiWidth】地址的宽度；【huxingWidth】户型的宽度；
    /// 【mianjiWidth】面积的宽度；【zujinWidth】租金的宽度；【dizhiZiShu】地址显示的字数；
    /// 【orderBy】发布的排序方式：1时间排序【默认】；2点击排序；3通过预约排序[必须<=3]
    /// 【height】为每条求租的高度；
    /// 【total】为每页显示的条数；
    /// 【border】为表格框架的大小；
    /// 【quyuLogo】为区域前面的图标； 【dizhiLogo】地址前面的图标
    /// 【borderColor】为边框的颜色；
    /// 【bgcolor】为属性边框的颜色；
    /// </summary>
    public static string Hope_GeRenQZ(int zuixinQZ, int quyuWidrh, int dizhiWidth, int huxingWidth, int mianjiWidth, int zujinWidth, int dizhiZiShu, int orderBy, int height, int total, int border, string quyuLogo, string dizhiLogo, string borderColor, string bgcolor)
    {
        // Unlike Hope_DuanQiQZ, this method has no rent-period or shared-rental filter unless
        // zuixinQZ is 0.
        StringBuilder sbr = new StringBuilder();
        //创建要查询出防火屋的查询
        string sql = "SELECT top "+total+" *  FROM YX_QiuZu AS A  inner join YX_QuYu AS B on A.Area_ID=B.Area_ID WHERE  A.TE_Check=1 and A.TE_Validity>0 ";
        // Only 0 narrows the list. Any other value lists every approved, valid record of all
        // types.
        if (zuixinQZ == 0)
        {
            // With zuixinQZ=0, the list keeps individual requests whose TE_IsHeZu is anything
            // other than '不合租'.
            sql += "  and A.TE_Type='个人求租' and A.TE_IsHeZu!='不合租'";
        }

        //排序方式
        if (orderBy == 1)
        {
            // Rows are ranked by TE_ID first. The column chosen by orderBy only decides the order
            // among rows that share a TE_ID.
            sql += " ORDER BY TE_ID DESC,A.TE_PublishDate DESC";
        }
        else if (orderBy == 2)
        {
            sql += " ORDER BY TE_ID DESC,A.TE_Hit DESC";
        }
        else
        {
            sql += " ORDER BY TE_ID DESC,A.TE_YuYueNum DESC";
        }

        // The connection handling here follows the same steps as Hope_DuanQiQZ: open, report
        // failure through ShowMsg, then run the query.
        SqlConnection yx_myconn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            yx_myconn.Open();
        }
        catch (Exception ex)
        {
            ShowMsg.Show_Msg("查询数据库中的房屋出租信息失败！详细信息：" + ex.Message.ToString() + "");
        }

        SqlCommand yx_mycomm = new SqlCommand(sql, yx_myconn);
        // The header table written next matches Hope_DuanQiQZ's header, so both lists can sit side
        // by side with the same width arguments.
        SqlDataReader yx_myreader = yx_mycomm.ExecuteReader();
        sbr.Append("<table  border=" + border + " cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed; border-collapse:collapse\" class=\"hei1\">");
        //表格标题
        sbr.Append("<tr><td width="+quyuWidrh+" height=\"24\" align=\"left\" valign=\"middle\"><strong> 区域</strong></td>");
        sbr.Append("<td width=" + dizhiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 地址</strong></td>");
        sbr.Append("<td width=" + huxingWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 户型</strong></td>");
        sbr.Append("<td width=" + mianjiWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 面积</strong></td>");
        sbr.Append("<td width=" + zujinWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong> 租金</strong></td></tr></table>");
        //表格内容
        sbr.Append("<table border=" + border + " cellspacing=\"0\" style=\"border-collapse:collapse\" bordercolor=" + borderColor + ">");
        while (yx_myreader.Read())
        {
            //拼凑出户型
            string fangxing = HttpUtility.HtmlEncode(yx_myreader["TE_HouseHoldA"].ToString() + "室" + yx_myreader["TE_HouseOfficeA"].ToString() + "厅-"
                            + yx_myreader["TE_HouseHoldB"].ToString() + "室" + yx_myreader["TE_HouseOfficeB"].ToString() + "厅");
            //拼凑出租金
            string zujin = HttpUtility.HtmlEncode(yx_myreader["TE_HireMin"].ToString() + "--" + yx_myreader["TE_HireMax"].ToString() + "元/月");
            //拼凑面积
            string mianji = HttpUtility.HtmlEncode(yx_myreader["TE_SizeMin"].ToString() + "--" + yx_myreader["TE_SizeMax"].ToString() + "平米");
            // The record number is URL-encoded once per row and reused in all four links, so every
            // cell except the area name opens the same DetailQiuZu.aspx page.
            string bianhao = HttpUtility.UrlEncode(yx_myreader["TE_BianHao"].ToString());

            sbr.Append("<tr>");
            // The truncation rule matches Hope_DuanQiQZ: dizhiZiShu must be zero or more. Only
            // addresses longer than dizhiZiShu are cut and marked with "...".
            if (yx_myreader["TE_SmallArea"].ToString().Length > dizhiZiShu)//地址判断显示几位数
            {
                sbr.Append("<td width="+quyuWidrh+" height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + HttpUtility.HtmlEncode(yx_myreader["Area_Name"].ToString()) + "</td>");//写区域
                sbr.Append("<td width=" + dizhiWidth + " height=" + height + " align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailQiuZu.aspx?TE_BianHao=" + bianhao + "' target=_blank>" + HttpUtility.HtmlEncode(yx_myreader["TE_SmallArea"].ToString().Substring(0, dizhiZiShu)) + "...</a></td>");//写地址
                sbr.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + bianhao + "' target=_blank>" + fangxing + "</a></td>");//写户型
                sbr.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + bianhao + "' target=_blank>" + mianji + "</a></td>");//写面积
                sbr.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + bianhao + "' target=_blank>" + zujin + "</a></td>");//写租金
            }
            else
            {
                sbr.Append("<td width="+quyuWidrh+" height=" + height + " align=\"left\" valign=\"top\">" + quyuLogo + HttpUtility.HtmlEncode(yx_myreader["Area_Name"].ToString()) + "</td>");//写区域
                // In this branch the address is short enough to show in full, so it is written
                // without "...".
                sbr.Append("<td width=" + dizhiWidth + " height="+height+" align=\"left\" valign=\"top\">" + dizhiLogo + "<a href='DetailQiuZu.aspx?TE_BianHao=" + bianhao + "' target=_blank>" + HttpUtility.HtmlEncode(yx_myreader["TE_SmallArea"].ToString()) + "</a></td>");//写地址
                sbr.Append("<td width=" + huxingWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + bianhao + "' target=_blank>" + fangxing + "</a></td>");//写户型
                sbr.Append("<td width=" + mianjiWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + bianhao + "' target=_blank>" + mianji + "</a></td>");//写面积
                sbr.Append("<td width=" + zujinWidth + " height=" + height + " align=\"left\" valign=\"top\"><a href='DetailQiuZu.aspx?TE_BianHao=" + bianhao + "' target=_blank>" + zujin + "</a></td>");//写租金
            }
            sbr.Append("</tr>");
        }
        sbr.Append("</table>");
        // Both the reader and the connection are closed before the fragment is returned.
        yx_myreader.Close();
        yx_myconn.Close();
        // The caller receives two adjacent tables as one string, ready to write into the page.
        return sbr.ToString();
    }
}
