/*
 * Builds HTML fragments as strings for a property listing site: two ranked address tables read
 * from the database, and three search panels made of fixed filter links. The two ranking methods
 * share one flow: they build a TOP-n query whose sort column is picked by orderBy, open a
 * connection, and write a header table. They then stream rows from a SqlDataReader into a second
 * table, numbering them from 01, and close the connection in a finally block. Addresses reach
 * links through AddrHref and visible text through HtmlEncode. The search panel methods read no
 * data; they join fixed links with layout values from the caller, and two of them insert line
 * breaks counted per row.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using CylaRex.InterfaseHtml;

public partial class CylaRexCMS : IHtmlTag
{
    /// <summary>
    /// Turns an address into a value for a single-quoted href: URL-encoding first makes it a valid
    /// query string value, then HTML-encoding makes it safe inside the attribute. The order
    /// matters, since HTML-encoding first would produce entity ampersands that URL-encoding would
    /// then escape again. Example: "A B" becomes "A+B".
    /// </summary>
    private static string AddrHref(string addr)
    {
        return HttpUtility.HtmlEncode(HttpContext.Current.Server.UrlEncode(addr));
    }
    //二手房热点地区
    public static string Hope_ESFReDianDQ(int total, int paimingWidth, int dizhiWidth, int renqiWidth, int dizhiZiShu, int orderBy, int border, int height, string titleColor, string borderColor, string bgColor, string xiaoquLogo, string renqiLogo)
     {
         // Returns a header table followed by a data table, ranking second-hand listings from
         // YX_ChuShou; total caps the number of rows and orderBy picks the measure both sorted on
         // and shown.
         StringBuilder str = new StringBuilder();
        
         // Only checked listings with a positive release-day value are ranked. For example,
         // total=10 with orderBy=2 asks for the ten listings with the highest House_CommentNum;
         // any orderBy other than 1 or 2 falls to House_YuYueNum.
         string sql = "SELECT TOP " + total + " * FROM YX_ChuShou WHERE House_IsCheck=1 AND House_ReleaseDay>0";
         if (orderBy == 1)
             sql += "ORDER BY House_Hit DESC";
         else if (orderBy == 2)
             sql += "ORDER BY House_CommentNum DESC";
         else
             sql += "ORDER BY House_YuYueNum DESC";
         // The connection is created outside the try so the finally block can reach it; it closes
         // on every exit, including an exception thrown by ExecuteReader or Read.
         SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
         try
         {
         try
         {
             conn.Open();
         }
         catch (Exception e)
         {
             // An open failure is passed to ShowMsg.Show_Msg together with the exception message;
             // the catch does not return, so control goes on to build and run the command.
             ShowMsg.Show_Msg("查询数据库中的房屋出租信息失败！详细信息：" + e.Message.ToString() + "");
         }
         SqlDataReader dr; 
         SqlCommand myCommand = new SqlCommand(sql, conn);
         dr = myCommand.ExecuteReader();
         // The column headings sit in their own table; they reuse paimingWidth, dizhiWidth and
         // renqiWidth so they line up with the data cells below.
         str.Append("<table  border=" + border + " bordercolor=" + borderColor + " cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed;border-collapse:collapse\" class=\"hei1\">");
         str.Append("<tr><td width=" + paimingWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong>排名</strong></td>");
         str.Append("<td width=" + dizhiWidth + " align=\"left\" valign=\"middle\"><strong>地址</strong></td>");
         str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\"><strong>人气</strong></td>");
         str.Append("</tr></table>");
         // The data table opens a single row here; each record then appends its three cells and a
         // closing row tag.
         str.Append( "<table border=" + border + " bordercolor=" + borderColor + " cellspacing=\"0\" style=\"border-collapse:collapse\"><tr>");
       
         // Rank counter; rows arrive in the query's sort order, so 1 is the highest value of the
         // chosen measure.
         int i = 1;
         string tempI = "";
         while (dr.Read())
         {
             tempI=i.ToString();
             // One-digit ranks are zero-padded: i=7 gives "07", while i=10 stays "10".
             if (i < 10)
               {
                   tempI = tempI.PadLeft(2, '0');
               }
               else
               {
                   tempI = i.ToString() ;
               }
             if (dr["House_Addrinfo"].ToString().Length > dizhiZiShu)
             {
                 str.Append("<td width=" + paimingWidth + " height=\"24\" align=\"middle\" valign=\"middle\"><font color='#CC0000'>" + tempI + "</font></td>");
                 // The address cell links to JingPinXiaoQuCS.aspx with the address as its query
                 // value, and shows the HTML-encoded address as the link text, after the
                 // xiaoquLogo markup.
                 str.Append("<td width=" + dizhiWidth + " align=\"left\" valign=\"middle\">" + xiaoquLogo + "<a href='JingPinXiaoQuCS.aspx?House_Addrinfo=" + AddrHref(dr["House_Addrinfo"].ToString())
                     + "' target=_blank>" + HttpUtility.HtmlEncode(dr["House_Addrinfo"].ToString()) + "</a></td>");
                 // The popularity cell prints the same column the query sorted on, so the
                 // displayed numbers decrease down the list; each variant links to the same
                 // address page as the address cell.
                 if (orderBy == 1)
                     str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\">" + renqiLogo + "<a href='JingPinXiaoQuCS.aspx?House_Addrinfo=" + AddrHref(dr["House_Addrinfo"].ToString())
                     + "' target=_blank>" + dr["House_Hit"].ToString() + "</a></td>");
                 else if (orderBy == 2)
                     str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\">" + renqiLogo + "<a href='JingPinXiaoQuCS.aspx?House_Addrinfo=" + AddrHref(dr["House_Addrinfo"].ToString())
                     + "' target=_blank>" + dr["House_CommentNum"].ToString() + "</a></td>");
                 else
                     str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\">" + renqiLogo + "<a href='JingPinXiaoQuCS.aspx?House_Addrinfo=" + AddrHref(dr["House_Addrinfo"].ToString())
                     + "' target=_blank>" + dr["House_YuYueNum"].ToString() + "</a></td>");
             }
             else
             {
                 str.Append("<td width=" + paimingWidth + " height=\"24\" align=\"middle\" valign=\"middle\"><font color='#CC0000'>" + tempI + "</font></td>");
                 str.Append("<td width=" + dizhiWidth + " align=\"left\" valign=\"middle\">" + xiaoquLogo + "<a href='JingPinXiaoQuCS.aspx?House_Addrinfo=" + AddrHref(dr["House_Addrinfo"].ToString())
                     + "' target=_blank>" + HttpUtility.HtmlEncode(dr["House_Addrinfo"].ToString()) + "</a></td>");
                 if (orderBy == 1)
                     str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\">" + renqiLogo + "<a href='JingPinXiaoQuCS.aspx?House_Addrinfo=" + AddrHref(dr["House_Addrinfo"].ToString())
                     + "' target=_blank>" + dr["House_Hit"].ToString() + "</a></td>");
                 else if (orderBy == 2)
                     str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\">" + renqiLogo + "<a href='JingPinXiaoQuCS.aspx?House_Addrinfo=" + AddrHref(dr["House_Addrinfo"].ToString())
                     + "' target=_blank>" + dr["House_CommentNum"].ToString() + "</a></td>");
                 else
                     str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\">" + renqiLogo + "<a href='JingPinXiaoQuCS.aspx?House_Addrinfo=" + AddrHref(dr["House_Addrinfo"].ToString())
                     + "' target=_blank>" + dr["House_YuYueNum"].ToString() + "</a></td>");
             }


             // Closes the record's row and moves the rank on for the next record.
             str.Append("</tr>");
             i++;
         }
                  
             str.Append("</tr></table>");
             // The reader is closed before returning; the returned string is built first, and then
             // the finally block closes the connection.
             dr.Close();

             return str.ToString();
         }
         finally
         {
             conn.Close();
         }
     }


    //出租房热点地区
    public static string Hope_CZFReDianDQ(int total, int paimingWidth, int dizhiWidth, int renqiWidth, int dizhiZiShu, int orderBy, int border, int height, string titleColor, string borderColor, string bgColor, string xiaoquLogo, string renqiLogo)
    {
        // Same flow as the second-hand ranking, but reads rentals from YX_ChuZu using HR_ columns,
        // links to JingPinXiaoQuCZ.aspx, and can shorten the visible address.
        StringBuilder str = new StringBuilder();

        // Only checked rentals with a positive HR_PublishPeriod are ranked; orderBy 1 sorts by
        // HR_Hit, 2 by HR_CommentNum, and any other value by HR_YueYueNum.
        string sql = "SELECT TOP " + total + " * FROM YX_ChuZu WHERE HR_IsCheck=1 AND HR_PublishPeriod>0";
        if (orderBy == 1)
            sql += "ORDER BY HR_Hit DESC";
        else if (orderBy == 2)
            sql += "ORDER BY HR_CommentNum DESC";
        else
            sql += "ORDER BY HR_YueYueNum DESC";
        // Created outside the try so that the finally block can close it whether the query
        // succeeds or throws.
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
        try
        {
            conn.Open();
        }
        catch (Exception e)
        {
            // The failure is reported through ShowMsg.Show_Msg, and execution then continues to
            // ExecuteReader.
            ShowMsg.Show_Msg("查询数据库中的房屋出租信息失败！详细信息：" + e.Message.ToString() + "");
        }
        SqlDataReader dr;
        SqlCommand myCommand = new SqlCommand(sql, conn);
        dr = myCommand.ExecuteReader();
        
        // Header table with widths shared with the data cells, so the columns align across the two
        // tables.
        str.Append("<table  border=" + border + " bordercolor=" + borderColor + " cellspacing=\"0\" style=\"border-bottom:#b7c9d2 1px  dashed;border-collapse:collapse\" class=\"hei1\">");
        str.Append("<tr><td width=" + paimingWidth + " height=\"24\" align=\"left\" valign=\"middle\"><strong>排名</strong></td>");
        str.Append("<td width=" + dizhiWidth + " align=\"left\" valign=\"middle\"><strong>地址</strong></td>");
        str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\"><strong>人气</strong></td>");
        str.Append("</tr></table>");

        str.Append("<table border=" + border + " bordercolor=" + borderColor + " cellspacing=\"0\" style=\"border-collapse:collapse\"><tr>");
        // Rank counter in sort order; it is padded to two digits below, so 3 shows as "03".
        int i = 1;

        string tempI = "";
        while (dr.Read())
        {
            tempI = i.ToString();
            if (i < 10)
            {
                tempI = tempI.PadLeft(2, '0');
            }
            else
            {
                tempI = i.ToString();
            }
            // Addresses longer than dizhiZiShu characters are shortened for display only. With
            // dizhiZiShu=5, an 8-character address shows its first 5 characters, while the href
            // still carries the full address. A negative dizhiZiShu makes Substring throw
            // ArgumentOutOfRangeException.
            if (dr["HR_XiaoQuDZ"].ToString().Length > dizhiZiShu)
            {
                str.Append("<td width=" + paimingWidth + " height=\"24\" align=\"middle\" valign=\"middle\"><font color='#CC0000'>" + tempI + "</font></td>");
                str.Append("<td width=" + dizhiWidth + " align=\"left\" valign=\"middle\">" + xiaoquLogo + "<a href='JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=" + AddrHref(dr["HR_XiaoQuDZ"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(dr["HR_XiaoQuDZ"].ToString().Substring(0, dizhiZiShu)) + "</a></td>");
                // The number shown matches the sort column chosen in the query, so the ranking and
                // the figures agree.
                if (orderBy == 1)
                    str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\">" + renqiLogo + "<a href='JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=" + AddrHref(dr["HR_XiaoQuDZ"].ToString()) + "' target=_blank>" + dr["HR_Hit"].ToString() + "</a></td>");
                else if (orderBy == 2)
                    str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\">" + renqiLogo + "<a href='JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=" + AddrHref(dr["HR_XiaoQuDZ"].ToString()) + "' target=_blank>" + dr["HR_CommentNum"].ToString() + "</a></td>");
                else
                    str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\">" + renqiLogo + "<a href='JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=" + AddrHref(dr["HR_XiaoQuDZ"].ToString()) + "' target=_blank>" + dr["HR_YueYueNum"].ToString() + "</a></td>");
            }
            else
            {
                str.Append("<td width=" + paimingWidth + " height=\"24\" align=\"middle\" valign=\"middle\"><font color='#CC0000'>" + tempI + "</font></td>");
                // Addresses at or under the limit are shown whole; the link targets match the
                // shortened branch.
                str.Append("<td width=" + dizhiWidth + " align=\"left\" valign=\"middle\">" + xiaoquLogo + "<a href='JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=" + AddrHref(dr["HR_XiaoQuDZ"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(dr["HR_XiaoQuDZ"].ToString()) + "</a></td>");
                if (orderBy == 1)
                    str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\">" + renqiLogo + "<a href='JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=" + AddrHref(dr["HR_XiaoQuDZ"].ToString()) + "' target=_blank>" + dr["HR_Hit"].ToString() + "</a></td>");
                else if (orderBy == 2)
                    str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\">" + renqiLogo + "<a href='JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=" + AddrHref(dr["HR_XiaoQuDZ"].ToString()) + "' target=_blank>" + dr["HR_CommentNum"].ToString() + "</a></td>");
                else
                    str.Append("<td width=" + renqiWidth + " align=\"left\" valign=\"middle\">" + renqiLogo + "<a href='JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=" + AddrHref(dr["HR_XiaoQuDZ"].ToString()) + "' target=_blank>" + dr["HR_YueYueNum"].ToString() + "</a></td>");

            }





            // Ends this record's row; i then advances the rank.
            str.Append("</tr>");
            i++;
        }

        str.Append("</tr></table>");
        // Closes the reader before returning; the finally block then closes the connection.
        dr.Close();

        return str.ToString();
        }
        finally
        {
            conn.Close();
        }
    }
    //二手房查询
    public static string Hope_ErShouFangCX(int height, int border, int firstWidth, int secondWidth,int hxBR,int lxBR,int jgBR, string borderColor, string firstBGColor, string secongBGColor)
    {
        // Builds a three-row search panel of links to YX_SearchESF.aspx: room count (HX), area
        // range (MJMin/MJMax) and price range (JGMin/JGMax). Each row has its own counter: after
        // each of the first three links, the count goes up and a line break is added when it is a
        // multiple of that row's break value. For example, hxBR=2 breaks after the second link,
        // giving two per line; 4 or more gives no break; 0 throws DivideByZeroException.
        StringBuilder str = new StringBuilder();
        int hxcount = 0; int lxcount = 0; int jgcount = 0;
        str.Append("<table  border=" + border + " cellpadding=\"0\" cellspacing=\"0\" style=\"border-collapse:collapse\" bordercolor=" + borderColor + "><tr>");
        // The label cell stacks its two characters with a line break so the label reads vertically
        // in a narrow column of width firstWidth.
        str.Append("<td height=" + height + " width=" + firstWidth + " bgcolor=" + firstBGColor + "><p align=\"center\"><span style='font-weight:bold'>户<br />型</span></td>");       
        str.Append("<td width='100%' bgcolor=" + secongBGColor + " align='left'>&nbsp;<a href=\"YX_SearchESF.aspx?HX=1\" target=\"_blank\">[一室]</a>&nbsp;");hxcount++;if (hxcount % hxBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchESF.aspx?HX=2\" target=\"_blank\">[二室]</a>&nbsp;"); hxcount++; if (hxcount % hxBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchESF.aspx?HX=3\" target=\"_blank\">[三室]</a>&nbsp;"); hxcount++; if (hxcount % hxBR == 0) { str.Append("<br />"); }
        // The fourth link ends the row, so no count or break follows it; the same markup opens the
        // area row.
        str.Append("&nbsp;<a href=\"YX_SearchESF.aspx?HX=4\" target=\"_blank\">[四室]</a></td></tr><tr><td height=" + height + " bgcolor=" + firstBGColor + " align='left'><p align=\"center\"><span style='font-weight:bold'>面<br />积</span></td>");       
        // Area links are counted against lxBR; in the href, &amp; is the encoded ampersand, which
        // the browser reads as & between the two parameters.
        str.Append("<td width='100%' bgcolor=" + secongBGColor + " align='left'>&nbsp;<a href=\"YX_SearchESF.aspx?MJMin=0&amp;MJMax=40\" target=\"_blank\">[40平以下]</a>&nbsp;"); lxcount++; if (lxcount % lxBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchESF.aspx?MJMin=40&amp;MJMax=80\" target=\"_blank\">[40-80平]</a>&nbsp;"); lxcount++; if (lxcount % lxBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchESF.aspx?MJMin=80&amp;MJMax=120\" target=\"_blank\">[80-120平]</a>&nbsp;"); lxcount++; if (lxcount % lxBR == 0) { str.Append("<br />"); }
        // The top area bracket passes 0 as MJMax, like the top price bracket further down.
        str.Append("&nbsp;<a href=\"YX_SearchESF.aspx?MJMin=120&amp;MJMax=0\" target=\"_blank\">[120平以上]</a></td></tr><tr><td bgcolor=" + firstBGColor + " align='left'><p align=\"center\"><span style='font-weight:bold'>价<br />格</span></td>");
        // The price row is the only place where secondWidth sets a width, and its breaks are
        // counted against jgBR.
        str.Append("<td height=" + height + " width=" + secondWidth + " bgcolor=" + secongBGColor + " align='left'>&nbsp;<a href=\"YX_SearchESF.aspx?JGMin=0&amp;JGMax=40\" target=\"_blank\">[40万以下]</a>&nbsp;"); jgcount++; if (jgcount % jgBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchESF.aspx?JGMin=40&amp;JGMax=80\" target=\"_blank\">[40-80万]</a>&nbsp"); jgcount++; if (jgcount % jgBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchESF.aspx?JGMin=80&amp;JGMax=120\" target=\"_blank\">[80万-120万]</a>"); jgcount++; if (jgcount % jgBR == 0) { str.Append("<br />"); }
        // The last price link closes the panel and is not counted.
        str.Append("<a href=\"YX_SearchESF.aspx?JGMin=120&amp;JGMax=0\" target=\"_blank\">[120万以上]</a></td></tr></table>");

        return str.ToString();

    }
    //出租房查询
    public static string Hope_ChuZuFangCX(int height, int border, int firstWidth, int secondWidth, int hxBR, int lxBR, int jgBR, string borderColor, string firstBGColor, string secongBGColor)
    {
        // Same layout and break counting as the second-hand panel, but the links go to
        // YX_SearchCZF.aspx with area brackets at 50, 100 and 150 and rent brackets at 1000, 1500
        // and 2000. A zero break value also throws DivideByZeroException here.
        StringBuilder str = new StringBuilder();
        int hxcount = 0; int lxcount = 0; int jgcount = 0;
        str.Append("<table  border=" + border + " cellpadding=\"0\" cellspacing=\"0\" style=\"border-collapse:collapse\" bordercolor=" + borderColor + "><tr>");
        str.Append("<td height=" + height + " width=" + firstWidth + " bgcolor=" + firstBGColor + "><p align=\"center\"><span style='font-weight:bold'>户<br />型</span></td>");      
        str.Append("<td width='100%' bgcolor=" + secongBGColor + ">&nbsp;<a href=\"YX_SearchCZF.aspx?HX=1\" target=\"_blank\">[一室]</a>&nbsp;"); hxcount++; if (hxcount % hxBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchCZF.aspx?HX=2\" target=\"_blank\">[二室]</a>&nbsp;"); hxcount++; if (hxcount % hxBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchCZF.aspx?HX=3\" target=\"_blank\">[三室]</a>&nbsp;"); hxcount++; if (hxcount % hxBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchCZF.aspx?HX=4\" target=\"_blank\">[四室]</a></td></tr><tr><td height=" + height + " bgcolor=" + firstBGColor + "><p align=\"center\"><span style='font-weight:bold'>面<br />积</span></td>");        
        // Area links are counted against lxBR; a break is added when the count reaches a multiple
        // of it.
        str.Append("<td width='100%' bgcolor=" + secongBGColor + ">&nbsp;<a href=\"YX_SearchCZF.aspx?MJMin=0&amp;MJMax=50\" target=\"_blank\">[50平以下]</a>&nbsp;"); lxcount++; if (lxcount % lxBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchCZF.aspx?MJMin=50&amp;MJMax=100\" target=\"_blank\">[50-100平]</a>&nbsp;"); lxcount++; if (lxcount % lxBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchCZF.aspx?MJMin=100&amp;MJMax=150\" target=\"_blank\">[100-150平]</a>&nbsp;"); lxcount++; if (lxcount % lxBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchCZF.aspx?MJMin=150&amp;MJMax=0\" target=\"_blank\">[150平以上]</a></td></tr><tr><td bgcolor=" + firstBGColor + "><p align=\"center\"><span style='font-weight:bold'>租<br />金</span></td>");
        // Rent links are counted against jgBR; the fourth link closes the table without a check.
        str.Append("<td height=" + height + " width='100%' bgcolor=" + secongBGColor + ">&nbsp;<a href=\"YX_SearchCZF.aspx?JGMin=0&amp;JGMax=1000\" target=\"_blank\">[1000以下]</a>&nbsp;"); jgcount++; if (jgcount % jgBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchCZF.aspx?JGMin=1000&amp;JGMax=1500\" target=\"_blank\">[1000-1500]</a>&nbsp"); jgcount++; if (jgcount % jgBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchCZF.aspx?JGMin=1500&amp;JGMax=2000\" target=\"_blank\">[1500-2000]</a>&nbsp;"); jgcount++; if (jgcount % jgBR == 0) { str.Append("<br />"); }
        str.Append("&nbsp;<a href=\"YX_SearchCZF.aspx?JGMin=2000&amp;JGMax=0\" target=\"_blank\">[2000以上]</a></td></tr></table>");

        return str.ToString();

    }

    //新房查询
    public static string Hope_XinFangCX(int height, int border, int firstWidth, int secondWidth,int hxBR,int lxBR,int jgBR, string borderColor, string firstBGColor, string secongBGColor)
    {
        // Builds a new-home search panel whose links go to jishijiting.aspx with numeric HuXingID,
        // LeiXingID and JiaGeID values. Unlike the other two panels, its line breaks are fixed
        // after the second link of each row rather than counted.
        StringBuilder str = new StringBuilder();

        // The table spans the full width of its container; firstWidth and secondWidth size the
        // label and link cells.
        str.Append("<table  border=" + border + " cellpadding=\"0\" width=\"100%\" cellspacing=\"0\" style=\"border-collapse:collapse\" bordercolor=" + borderColor + "><tr>");
        str.Append("<td height=" + height + " width=" + firstWidth + " bgcolor=" + firstBGColor + "><p align=\"center\"><span color='000000' style='font-weight:bold'>户<br />型</span></td>");
        str.Append("<td width=" + secondWidth + " bgcolor=" + secongBGColor + ">&nbsp;<a href=\"jishijiting.aspx?HuXingID=1\" target=\"_blank\">[一室]</a>&nbsp;");
        str.Append("&nbsp;<a href=\"jishijiting.aspx?HuXingID=2\" target=\"_blank\">[二室]</a>&nbsp;"); str.Append("<br>");
        str.Append("&nbsp;<a href=\"jishijiting.aspx?HuXingID=3\" target=\"_blank\">[三室]</a>&nbsp;");
        str.Append("&nbsp;<a href=\"jishijiting.aspx?HuXingID=4\" target=\"_blank\">[四室]</a></td></tr><tr><td height=" + height + " bgcolor=" + firstBGColor + "><p align=\"center\"><span color='000000' style='font-weight:bold'>类<br />型</span></td>");        
        str.Append("<td width=" + secondWidth + " bgcolor=" + secongBGColor + ">&nbsp;<a href=\"jishijiting.aspx?LeiXingID=1\" target=\"_blank\">[住宅]</a>&nbsp;");
        str.Append("&nbsp;<a href=\"jishijiting.aspx?LeiXingID=2\" target=\"_blank\">[别墅]</a><br>");
        str.Append("&nbsp;<a href=\"jishijiting.aspx?LeiXingID=3\" target=\"_blank\">[公寓]</a>&nbsp;");
        str.Append("&nbsp;<a href=\"jishijiting.aspx?LeiXingID=4\" target=\"_blank\">[写字楼]</a></td></tr><tr><td bgcolor=" + firstBGColor + "><p align=\"center\"><span color='000000' style='font-weight:bold'>价<br />格</span></td>");
        // The price row has three links and, like the other rows, breaks after the second one.
        str.Append("<td height=" + height + " width='100%' bgcolor=" + secongBGColor + ">&nbsp;<a href=\"jishijiting.aspx?JiaGeID=1\" target=\"_blank\">[3千元以下]</a>");        
        str.Append("&nbsp;<a href=\"jishijiting.aspx?JiaGeID=2\" target=\"_blank\">[3千-5千]</a><br>");
        str.Append("&nbsp;<a href=\"jishijiting.aspx?JiaGeID=3\" target=\"_blank\">[5千-8千]</a></td></tr></table>");

        return str.ToString();

    }
}
