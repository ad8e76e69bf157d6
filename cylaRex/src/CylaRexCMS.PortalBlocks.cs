/*
 * Builds HTML fragments for a property portal from SQL Server tables: rental listings, friend
 * links, agency shops, newest buildings, most-commented buildings and most-visited buildings. Each
 * public static method follows the same path. It normalizes its count and order arguments,
 * assembles a SELECT with TOP and ORDER BY, and opens its own connection from YXSQL.SQLConnString.
 * It then streams rows through a SqlDataReader and appends table cells to a string or
 * StringBuilder. No state is shared between the methods. A failure to open the connection is
 * always rethrown as MyException with code "1001". Read failures are handled per method: some
 * rethrow, some are absorbed, and the rest propagate.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.SqlClient;

using CylaRex.InterfaseHtml;


public partial class CylaRexCMS : IHtmlTag
{

    /// <summary>
    /// 楼盘出租
    /// </summary>
    /// <param name="type">一级分类1,二级分类2</param>
    /// <param name="total">显示条数0为全部</param>
    /// <param name="orderBy">排序:0递减,1正序</param>
    /// <param name="showZiShu">展示分类标题字数</param>
    /// <param name="brNum">几条换行</param>
    /// <returns>Html字符串</returns>
    public static string Hope_FangWuCZ(int type, int total, int tableHeight, int tableWidth, int imgWidth, int imgHeight, int orderBy, int showZiShu, int brNum)
    {
        // Builds a grid of rental cards from cylarexrental. Each row becomes a nested table with
        // the picture, the linked area text and the price. Cards wrap into a new outer row every
        // brNum items.
        System.Text.StringBuilder sqlHtml = new System.Text.StringBuilder();

        if (CleanString.IsNumber(Convert.ToString(total)) == false)
        {
            total = 6;
        }

        // After this check total is always at least 1, so the TOP form below always replaces the
        // plain SELECT.
        if (total <= 0)
        {
            total = 6;
        }

        if (CleanString.IsNumber(Convert.ToString(orderBy)) == false)
        {
            orderBy = 0;
        }

        string sql = "SELECT  * FROM cylarexrental  ";

        if (total != 0)
        {
            sql = "SELECT  top " + total + " * FROM cylarexrental  ";
        }

        // A type of 1 selects HR_Type=1. Any other value, such as 0 or 3, falls through to
        // HR_Type=2.
        if (type == 1)
        {
            sql += "where HR_Type=1";
        }
        else
        {
            sql += "where HR_Type=2";
        }

        // An orderBy of 1 gives ascending HR_ID. Every other value gives descending.
        if (orderBy == 1)
        {
            sql += "  ORDER BY HR_ID";
        }
        else
        {
            sql += " ORDER BY HR_ID DESC";
        }

        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);

        try
        {
            // The exception thrown by Open is replaced by MyException "1001", so the original
            // error detail is not passed on.
            conn.Open();  //连接数据库
        }
        catch (System.Exception)
        {
            throw new MyException("1001", "数据库连接出错!");  //连接出错的话抛出MyException
        }

        //SqlCommand
        SqlCommand cmd = new SqlCommand(sql, conn);

        //计数器
        int number = 1;

        SqlDataReader sqlr;
        string price = null;
        string priceUnit = null;
        // The query runs before the try block below, so an error from ExecuteReader reaches the
        // caller directly instead of the empty catch.
        sqlr = cmd.ExecuteReader();

        // The outer table opens with one row here. The closing tags are appended after the finally
        // block, so the returned markup is closed even when reading stops early.
        sqlHtml.Append("<table cellpadding=\"0\" cellspacing=\"0\" border=\"1\">");
        sqlHtml.Append("<tr>");

        try
        {
            while (sqlr.Read())  //循环数据库,
            {
                // An empty price shows the placeholder text. A database NULL also lands here,
                // because DBNull.ToString() returns an empty string. Other prices are HTML-encoded
                // before output.
                if (sqlr["HR_HouseHirePrice"].ToString() == "")
                {
                    price = "售价待定";
                }
                else
                {
                    price = HttpUtility.HtmlEncode(sqlr["HR_HouseHirePrice"].ToString());
                }


                // Unit codes "1", "2" and "3" map to per day, per month and per quarter. Any other
                // value, empty included, shows per year.
                if (sqlr["HR_HouseHirePriceUnit"].ToString() == "1")
                {
                    priceUnit = "元/天";
                }
                else if (sqlr["HR_HouseHirePriceUnit"].ToString() == "2")
                {
                    priceUnit = "元/月";
                }
                else if (sqlr["HR_HouseHirePriceUnit"].ToString() == "3")
                {
                    priceUnit = "元/季";
                }
                else
                {
                    priceUnit = "元/年";
                }



                // When HR_SmoallArea is longer than showZiShu, only its first showZiShu characters
                // are kept, followed by "...". For example, with showZiShu 4, a six-character text
                // shows four characters plus "...". The two branches also place the orange
                // bordercolor on different spacer cells.
                if (sqlr["HR_SmoallArea"].ToString().Length > showZiShu)  //字符数够的话
                {
                    sqlHtml.Append("<td><table width='" + tableWidth + "' height='" + tableHeight + "' border=\"1\" cellpadding=\"0\" cellspacing=\"0\">");
                    sqlHtml.Append("<tr><td width=\"10\" bordercolor=\"#FF9900\"></td>");
                    // The picture path is HTML-encoded into src, while HR_ID is URL-encoded into
                    // the zuFang.aspx query string.
                    sqlHtml.Append("<td width=\"10\"><img src='" + HttpUtility.HtmlEncode(sqlr["HR_Picture"].ToString()) + "' width='" + imgWidth + "' height='" + imgHeight + "' /></td><td width=\"10\"></td></tr>");
                    sqlHtml.Append("<tr><td  align=\"center\" colspan=\"3\"><a href='zuFang.aspx?HR_ID=" + HttpUtility.UrlEncode(sqlr["HR_ID"].ToString()) + "'  target=_blank>"
                        + HttpUtility.HtmlEncode(sqlr["HR_SmoallArea"].ToString().Substring(0, showZiShu)) + "...<br></a></td></tr>"
                        + "<tr><td align=\"center\" colspan=\"3\">" + price + priceUnit + "</td></tr>");
                    sqlHtml.Append("</table></td>");
                }
                else                             //如果不够
                {
                    sqlHtml.Append("<td><table width='" + tableWidth + "' height='" + tableHeight + "' border=\"1\" cellpadding=\"0\" cellspacing=\"0\">");
                    sqlHtml.Append("<tr><td width=\"10\"></td>");
                    sqlHtml.Append("<td width=\"10\"><img src='" + HttpUtility.HtmlEncode(sqlr["HR_Picture"].ToString()) + "' width='" + imgWidth + "' height='" + imgHeight + "' /></td><td width=\"10\" bordercolor=\"#FF9900\"></td></tr>");
                    sqlHtml.Append("<tr><td  align=\"center\" colspan=\"3\"><a href='zuFang.aspx?HR_ID=" + HttpUtility.UrlEncode(sqlr["HR_ID"].ToString()) + "'  target=_blank>"
                        + HttpUtility.HtmlEncode(sqlr["HR_SmoallArea"].ToString()) + "<br></a></td></tr>"
                        + "<tr><td align=\"center\" colspan=\"3\">" + price + priceUnit + "</td></tr>");
                    sqlHtml.Append("</table></td>");
                }


                //换行判断
                if (brNum > 0 && number % brNum == 0)
                {
                    // With brNum 3, the counter reaches 3, 6, 9 and so on, and the row closes
                    // after each of those cards. A brNum of zero or less never wraps, which keeps
                    // every card in one row.
                    sqlHtml.Append("</tr><tr>");
                }
                number += 1;//计数器
            }
        }
        catch { }
        finally  //执行后
        {
            // Runs whether the loop finished or threw. Because the catch above is empty, any read
            // or formatting error ends the loop silently, and the cards built so far are still
            // returned.
            sqlr.Close();  //关闭Reader
            conn.Close();  //关闭数据库
            conn.Dispose();  //销毁
        }

        sqlHtml.Append("</tr></table>");
        return sqlHtml.ToString();
    }

    /// <summary>
    /// 友情链接
    /// </summary>
    /// <param name="type">输出类型1文本2图片</param>
    /// <param name="count">显示条数0为全部</param>
    /// <param name="brnum">每排几条</param>
    /// <param name="order">排序:0递减,1正序</param>
    /// <param name="isTJ">是否只显示推荐</param>
    /// <returns>Html字符串</returns>
    public static string Hope_FriendSite(int type, int count, int brnum, int isTJ, int order)
    {
        // Renders friendlinks rows as text links or image links, brnum cells per row.
        string sqlHtml = "";
        if (CleanString.IsNumber(Convert.ToString(type)) == false)
        {
            type = 1;
        }
        if (CleanString.IsNumber(Convert.ToString(count)) == false)
        {
            count = 0;
        }
        // A count of zero or less stays 0, which keeps the unbounded SELECT. A positive count
        // switches the query to TOP count.
        if (count <= 0)
        {
            count = 0;
        }
        if (CleanString.IsNumber(Convert.ToString(brnum)) == false)
        {
            brnum = 6;
        }
        // Forcing brnum to at least 1 keeps the modulo in the loop from dividing by zero.
        if (brnum <= 0)
        {
            brnum = 6;
        }
        if (CleanString.IsNumber(Convert.ToString(order)) == false)
        {
            order = 0;
        }

        // friend_id<>0 gives the query a WHERE clause, so the optional AND filter below can always
        // be appended.
        string sql = "SELECT  * FROM friendlinks  WHERE friend_id<>0";
        if (count != 0)
        {
            sql = "SELECT  top " + count + " * FROM friendlinks  WHERE friend_id<>0";
        }


        // An isTJ of 1 keeps only rows with YX_TJ=1. Any other value returns every row that passed
        // the friend_id filter.
        if (isTJ == 1)
        { sql = sql + " AND YX_TJ=1  "; }
        // An order of 1 sorts ascending by friend_order. Any other value sorts descending.
        if (order == 1)
        { sql = sql + "  ORDER BY friend_order"; }
        else
        { sql = sql + " ORDER BY friend_order DESC"; }

        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString); //创建数据库连接：Conn

        try
        {
            conn.Open();  //连接数据库
        }
        catch (System.Exception)
        {
            throw new MyException("1001", "数据库连接出错!");  //连接出错的话抛出MyException
        }

        SqlDataReader sqlr;            //声明DataRead的变量
        SqlCommand cmd = new SqlCommand(sql, conn);  //执行sql语句

        try
        {
            // Here the query runs inside the try block, so failures while executing or reading are
            // rethrown as MyException "1002" rather than returning partial HTML.
            sqlr = cmd.ExecuteReader();  //执行sql语句

            int num = 1;                     //int num 为循环条件,递增

            //输出表格HTML代码
            sqlHtml = "<table border=0 cellpadding=5 cellspacing=0 align=left><tr>";//HTML表格开标签
            while (sqlr.Read())  //遍历Data
            {
                sqlHtml = sqlHtml + "<td>";                             //HTML标签:表格里的格子


                // A type of 1 shows the encoded friend_title as text. Any other value shows
                // friend_pic from the Admin/Admin_FriendLink/friendLink/ folder at a fixed 88 by
                // 35 size.
                if (type == 1)
                {
                    sqlHtml = sqlHtml + "<a href='" + HttpUtility.HtmlEncode(sqlr["friend_url"].ToString()) + "' target=_blank>" + HttpUtility.HtmlEncode(sqlr["friend_title"].ToString()) + "</a>";
                }
                else
                {
                    sqlHtml = sqlHtml + "<a href='" + HttpUtility.HtmlEncode(sqlr["friend_url"].ToString()) + "' target=_blank><img src='Admin/Admin_FriendLink/friendLink/" + HttpUtility.HtmlEncode(sqlr["friend_pic"].ToString()) + "' width=88 height=35 border=0></a>";
                }


                sqlHtml = sqlHtml + "</td>";                    //HTML标签:表格里的格子

                // With brnum 6, a new row starts after the 6th, 12th and later links.
                if ((num % brnum) == 0)                                //换行
                {
                    sqlHtml = sqlHtml + "</tr><tr>";                //HTML标签:换行
                }
                num++;
            }
            sqlHtml = sqlHtml + "</tr></table>";                        //HTML表格闭标签

        }
        catch (System.Exception)
        {
            throw new MyException("1002", "读取友情链接时出错!");  //连接出错的话抛出MyException
        }
        finally  //执行后
        {
            conn.Close();  //关闭数据库
            conn.Dispose();  //销毁
        }


        // This is reached only when reading succeeded, because a read error leaves through the
        // MyException above.
        return sqlHtml;
    }

    /// <summary>
    /// 中介店铺
    /// </summary>
    /// <param name="total">条数</param>
    /// <param name="tableWidth">表格宽度</param>
    /// <param name="tableHeight">表格高度</param>
    /// <param name="imgWidth">图片宽度</param>
    /// <param name="imgHeight">图片高度</param>
    /// <param name="rightWidth">文字宽度</param>
    /// <param name="orderBy">排序</param>
    /// <param name="showZiShu">分类标题字数</param>
    /// <param name="brNum">行数</param>
    /// <returns></returns>
    public static string Hope_ZhongJieDP(int total, int tableHeight, int tableWidth, int imgWidth, int imgHeight, int rightWidth, int orderBy, int showZiShu, int brNum)
    {

        // Lists agency shops from YX_Member_User with user_type=1. Each shop gets a card with an
        // image beside five info rows, and cards wrap every brNum items.
        System.Text.StringBuilder sqlHtml = new System.Text.StringBuilder();

        if (CleanString.IsNumber(Convert.ToString(total)) == false)
        {
            total = 6;
        }

        if (total <= 0)
        {
            total = 6;
        }

        if (CleanString.IsNumber(Convert.ToString(orderBy)) == false)
        {
            orderBy = 0;
        }

        // total is at least 1 by this point, so the TOP query below always replaces this one.
        string sql = "SELECT  * FROM YX_Member_User where user_type=1";

        if (total != 0)
        {
            sql = "SELECT  top " + total + " * FROM YX_Member_User where user_type=1";
        }

        // An orderBy of 1 sorts ascending by User_MsgCount. Any other value sorts descending.
        if (orderBy == 1)
        {
            sql += "  ORDER BY User_MsgCount";
        }
        else
        {
            sql += " ORDER BY User_MsgCount DESC";
        }

        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);

        try
        {
            conn.Open();  //连接数据库
        }
        catch (System.Exception)
        {
            throw new MyException("1001", "数据库连接出错!");  //连接出错的话抛出MyException
        }

        //SqlCommand
        SqlCommand cmd = new SqlCommand(sql, conn);

        //计数器
        int number = 1;

        SqlDataReader sqlr;
        // Reading has no try block in this method, so any error from the query or the loop
        // propagates to the caller.
        sqlr = cmd.ExecuteReader();

        // tableWidth and tableHeight size the outer table here, not each card.
        sqlHtml.Append("<table  width='" + tableWidth + "' height='" + tableHeight + "' border=\"1\" bordercolor=\"#FF9900\"><tr>");

        while (sqlr.Read())  //循环数据库,
        {
            // Only the length comparison chooses the branch. Neither branch shortens User_Name,
            // which is not printed at all.
            if (sqlr["User_Name"].ToString().Length > showZiShu)  //字符数够的话
            {
                sqlHtml.Append("<td><table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
                // The image cell spans five rows with rowspan, covering the name, address, shop
                // count, phone and article count rows. The image and the enter link both point to
                // showZhongJieDP.aspx with User_ID URL-encoded.
                sqlHtml.Append("<tr><td rowspan=\"5\"><a href='showZhongJieDP.aspx?User_ID=" + HttpUtility.UrlEncode(sqlr["User_ID"].ToString()) + "'  target=_blank><img border=\"0\" width='" + imgWidth + "' height='" + imgHeight + "' src='" + HttpUtility.HtmlEncode(sqlr["User_Face"].ToString()) + "'/></a></td>"
                    + "<td width='" + rightWidth + "'>店铺名称:" + HttpUtility.HtmlEncode(sqlr["BuildName"].ToString()) + "</td></tr>");
                sqlHtml.Append("<tr><td align=\"left\">店铺地址:" + HttpUtility.HtmlEncode(sqlr["Area"].ToString()) + "</td></tr>");
                sqlHtml.Append("<tr><td align=\"left\">店铺数量:" + HttpUtility.HtmlEncode(sqlr["ShopCount"].ToString()) + "</td></tr>");
                sqlHtml.Append("<tr><td align=\"left\">电话:" + HttpUtility.HtmlEncode(sqlr["PhoneZongJie"].ToString()) + "</td></tr>");
                sqlHtml.Append("<tr><td align=\"left\">信息数量:" + HttpUtility.HtmlEncode(sqlr["User_ArticleCount"].ToString()) + "</td></tr>");
                sqlHtml.Append("<tr><td align=\"center\"><a href='showZhongJieDP.aspx?User_ID=" + HttpUtility.UrlEncode(sqlr["User_ID"].ToString()) + "'  target=_blank>进入该店铺</a></td>"
                    + "<td align=\"left\">人气:" + HttpUtility.HtmlEncode(sqlr["User_IsReadCount"].ToString()) + "</td></tr>");
                sqlHtml.Append("</table></td>");
            }
            else                             //如果不够
            {
                sqlHtml.Append("<td><table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
                sqlHtml.Append("<tr><td rowspan=\"5\"><a href='showZhongJieDP.aspx?User_ID=" + HttpUtility.UrlEncode(sqlr["User_ID"].ToString()) + "'  target=_blank><img border=\"0\" width='" + imgWidth + "' height='" + imgHeight + "' src='" + HttpUtility.HtmlEncode(sqlr["User_Face"].ToString()) + "'/></a></td>"
                    + "<td width='" + rightWidth + "'>店铺名称:" + HttpUtility.HtmlEncode(sqlr["BuildName"].ToString()) + "</td></tr>");
                sqlHtml.Append("<tr><td align=\"left\">店铺地址:" + HttpUtility.HtmlEncode(sqlr["Area"].ToString()) + "</td></tr>");
                sqlHtml.Append("<tr><td align=\"left\">店铺数量:" + HttpUtility.HtmlEncode(sqlr["ShopCount"].ToString()) + "</td></tr>");
                sqlHtml.Append("<tr><td align=\"left\">电话:" + HttpUtility.HtmlEncode(sqlr["PhoneZongJie"].ToString()) + "</td></tr>");
                sqlHtml.Append("<tr><td align=\"left\">信息数量:" + HttpUtility.HtmlEncode(sqlr["User_ArticleCount"].ToString()) + "</td></tr>");
                sqlHtml.Append("<tr><td align=\"center\"><a href='showZhongJieDP.aspx?User_ID=" + HttpUtility.UrlEncode(sqlr["User_ID"].ToString()) + "'  target=_blank>进入该店铺</a></td>"
                    + "<td align=\"left\">人气:" + HttpUtility.HtmlEncode(sqlr["User_IsReadCount"].ToString()) + "</td></tr>");
                sqlHtml.Append("</table></td>");
            }


            //换行判断
            if (brNum > 0 && number % brNum == 0)
            {
                // The wrap rule matches the rental grid: with brNum 2, a new row starts after
                // every second card, and zero or less never wraps.
                sqlHtml.Append("</tr><tr>");
            }
            number += 1;//计数器
        }
        // Cleanup runs only when the loop completes without throwing.
        sqlr.Close();  //关闭Reader
        conn.Close();  //关闭数据库
        conn.Dispose();  //销毁
        sqlHtml.Append("</tr></table>");//HTML表格闭标签

        return sqlHtml.ToString();
    }


    /// <summary>
    /// 最新楼盘
    /// </summary>
    /// <param name="total">显示条数0为全部</param>
    /// <param name="orderBy">排序:0递减,1正序</param>
    /// <param name="showZiShu">展示分类标题字数</param>
    /// <param name="isMarquee">是否走马灯</param>
    /// <param name="speed">速度</param>
    /// <param name="logo">logo</param>
    /// <param name="width1">标题宽度</param>
    /// <param name="width2">地段宽度</param>
    /// <param name="width3">时间宽度</param>
    /// <returns>Html字符串</returns>
    public static string Hope_ZuiXinKP(int total, int orderBy, int showZiShu, int isMarquee, int speed, string logo,
        int width1, int width2, int width3)
    {
        // A logo of exactly "#" is swapped for "*". Every other logo string is placed before each
        // link as given.
        if (logo.Equals("#"))//由于sql中#会导致isNumber函数错误。由于前台传logo参数需要#来实现不存在#则"-1",把#变换为"*"
        {
            logo = "*";
        }

        System.Text.StringBuilder sqlHtml = new System.Text.StringBuilder();
        // Same normalization as the other methods: total ends up at least 1, and the TOP total
        // query below always replaces the TOP 10 one.
        if (CleanString.IsNumber(Convert.ToString(total)) == false)
        {
            total = 6;
        }

        if (total <= 0)
        {
            total = 6;
        }

        if (CleanString.IsNumber(Convert.ToString(orderBy)) == false)
        {
            orderBy = 0;
        }

        // The inner join with yx_area supplies Area_name for each building. Buildings whose
        // area_id has no match in yx_area are dropped from the result.
        string sql = "select top 10 * from yx_building as a inner join  yx_area as b  on a.area_id=b.area_id ";

        if (total != 0)
        {
            sql = "SELECT  top " + total + " * from yx_building as a inner join  yx_area as b  on a.area_id=b.area_id ";
        }

        // orderBy 0 lists the newest BU_PublishDate first. A value of 1 sorts by BU_Name
        // descending, then date ascending. Any other value sorts by Area_id descending, then date
        // and name.
        if (orderBy == 0)
        {
            sql += "  ORDER BY a.BU_PublishDate DESC";
        }
        else if (orderBy == 1)
        {
            sql += " ORDER BY a.BU_Name DESC, a.BU_PublishDate";
        }
        else
        {
            sql += " ORDER BY a.Area_id DESC, a.BU_PublishDate, a.BU_Name";
        }

        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();  //连接数据库
        }
        catch (System.Exception)
        {
            throw new MyException("1001", "数据库连接出错!");  //连接出错的话抛出MyException
        }

        SqlDataReader sqlr;
        SqlCommand cmd = new SqlCommand(sql, conn);
        sqlr = cmd.ExecuteReader();


        // An isMarquee of 1 wraps the table in an upward-scrolling marquee. speed becomes its
        // scrollamount, and the scrolling pauses while the mouse is over it.
        if (isMarquee == 1) { sqlHtml.Append("<marquee align=\"top\" direction=\"up\" onMouseOut=\"this.start()\" onMouseOver=\"this.stop()\"  scrollamount='" + speed + "'>"); }


        //输出表格HTML代码
        sqlHtml.Append("<table border=\"0\"><tr>");
        while (sqlr.Read())  //遍历Data
        {
            // For example, with showZiShu 6, a ten-character name shows its first six characters
            // plus "...". Shorter or equal names are shown whole.
            if (sqlr["BU_Name"].ToString().Length > showZiShu)  //字符数够的话
            {
                // BU_ID is written into the showLP.aspx query string without URL encoding, unlike
                // the ID links in the methods above.
                sqlHtml.Append("<td width='" + width1 + "'>" + logo + "<a href='showLP.aspx?BU_ID=" + sqlr["BU_ID"].ToString() + "'  target=_blank>"
                    + HttpUtility.HtmlEncode(sqlr["BU_Name"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                sqlHtml.Append("<td width='" + width2 + "'>" + HttpUtility.HtmlEncode(sqlr["Area_name"].ToString()) + "</td>");
                // Keeps the first ten characters of the publish date's string form. That form must
                // be at least ten characters long, or Substring throws.
                sqlHtml.Append("<td width='" + width3 + "'>" + sqlr["BU_PublishDate"].ToString().Substring(0, 10) + "</td>");
                sqlHtml.Append("</tr></tr>");
                // When not scrolling, a <br> follows only entries whose names were truncated.
                if (isMarquee == 0) { sqlHtml.Append("<br>"); }
            }
            else                             //如果不够
            {
                sqlHtml.Append("<td width='" + width1 + "'>" + logo + "<a href='showLP.aspx?BU_ID=" + sqlr["BU_ID"].ToString() + "'  target=_blank>" + HttpUtility.HtmlEncode(sqlr["BU_Name"].ToString()) + "</a></td>");
                sqlHtml.Append("<td width=width='" + width2 + "'>" + HttpUtility.HtmlEncode(sqlr["Area_name"].ToString()) + "</td>");
                sqlHtml.Append("<td width='" + width3 + "'>" + sqlr["BU_PublishDate"].ToString().Substring(0, 10) + "</td>");
                sqlHtml.Append("</tr></tr>");
            }
        }
        // There is no try block here, so this cleanup is skipped if any row throws.
        sqlr.Close();  //关闭Reader
        conn.Close();  //关闭数据库
        conn.Dispose();  //销毁
        sqlHtml.Append("</tr></table>");//HTML表格闭标签

        if (isMarquee == 1) { sqlHtml.Append("</marquee>"); }
        return sqlHtml.ToString();
    }


    /// <summary>
    /// 热评楼盘
    /// </summary>
    /// <param name="total">显示条数0为全部</param>
    /// <param name="orderBy">排序:0递减,1正序</param>
    /// <param name="showZiShu">展示分类标题字数</param>
    /// <param name="isMarquee">是否走马灯</param>
    /// <param name="speed">速度</param>
    /// <param name="logo">logo</param>
    /// <param name="width1">标题宽度</param>
    /// <param name="width2">评论数目宽度</param>
    /// <returns></returns>
    public static string Hope_RePingLP(int total, int orderBy, int showZiShu, int isMarquee, int speed, string logo,
        int width1, int width2)
    {
        // The same "#" to "*" swap as in the newest-buildings list.
        if (logo.Equals("#"))//由于sql中#会导致isNumber函数错误。由于前台传logo参数需要#来实现不存在#则"-1",把#变换为"*"
        {
            logo = "*";
        }

        // Lists buildings ranked by comment count, in the same row layout and marquee option as
        // the newest-buildings list, but without the area join.
        System.Text.StringBuilder sqlHtml = new System.Text.StringBuilder();
        if (CleanString.IsNumber(Convert.ToString(total)) == false)
        {
            total = 6;
        }

        if (total <= 0)
        {
            total = 6;
        }

        if (CleanString.IsNumber(Convert.ToString(orderBy)) == false)
        {
            orderBy = 0;
        }

        // total is at least 1 by now, so TOP total always replaces TOP 10.
        string sql = "SELECT TOP 10 * FROM YX_Building ";

        if (total != 0)
        {
            sql = "SELECT  TOP " + total + " * FROM YX_Building ";
        }

        // orderBy 0 puts the most-commented buildings first. Any other value reverses the order.
        if (orderBy == 0)
        {
            sql += "ORDER BY BU_CommentNum DESC";
        }
        else
        {
            sql += "ORDER BY BU_CommentNum";
        }

        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();  //连接数据库
        }
        catch (System.Exception)
        {
            throw new MyException("1001", "数据库连接出错!");  //连接出错的话抛出MyException
        }

        SqlDataReader sqlr;
        SqlCommand cmd = new SqlCommand(sql, conn);
        sqlr = cmd.ExecuteReader();


        if (isMarquee == 1) { sqlHtml.Append("<marquee align=\"top\" direction=\"up\" onMouseOut=\"this.start()\" onMouseOver=\"this.stop()\" scrollamount='" + speed + "'>"); }

        //输出表格HTML代码
        sqlHtml.Append("<table border=\"0\"><tr>");
        while (sqlr.Read())  //遍历Data
        {
            if (sqlr["BU_Name"].ToString().Length > showZiShu)  //字符数够的话
            {
                sqlHtml.Append("<td width='" + width1 + "'>" + logo + "<a href='showLP.aspx?BU_ID=" + sqlr["BU_ID"].ToString() + "'  target=_blank>"
                    + HttpUtility.HtmlEncode(sqlr["BU_Name"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                // BU_CommentNum is printed straight from the row, centered in a width2 cell.
                sqlHtml.Append("<td align=\"center\" width='" + width2 + "'>" + sqlr["BU_CommentNum"].ToString() + "</td>");
                sqlHtml.Append("</tr></tr>");
                if (isMarquee == 0) { sqlHtml.Append("<br>"); }
            }
            else                             //如果不够
            {
                sqlHtml.Append("<td width='" + width1 + "'>" + logo + "<a href='showLP.aspx?BU_ID=" + sqlr["BU_ID"].ToString() + "'  target=_blank>" + HttpUtility.HtmlEncode(sqlr["BU_Name"].ToString()) + "</a></td>");
                sqlHtml.Append("<td align=\"center\" width=width='" + width2 + "'>" + sqlr["BU_CommentNum"].ToString() + "</td>");
                sqlHtml.Append("</tr></tr>");
            }
        }
        // As in the newest-buildings list, no try block guards the reader, so an exception skips
        // this cleanup.
        sqlr.Close();  //关闭Reader
        conn.Close();  //关闭数据库
        conn.Dispose();  //销毁
        sqlHtml.Append("</tr></table>");//HTML表格闭标签

        if (isMarquee == 1) { sqlHtml.Append("</marquee>"); }
        return sqlHtml.ToString();
    }

    /// <summary>
    /// 人气排名
    /// </summary>
    /// <param name="total">显示条数0为全部</param>
    /// <param name="orderBy">排序:0递减,1正序</param>
    /// <param name="showZiShu">展示分类标题字数</param>
    /// <param name="isMarquee">是否走马灯</param>
    /// <param name="speed">速度</param>
    /// <param name="logo">logo</param>
    /// <param name="width1">标题宽度</param>
    /// <param name="width2">人气数目宽度</param>
    /// <returns></returns>
    public static string Hope_RenQiPH(int total, int orderBy, int showZiShu, int isMarquee, int speed, string logo,
        int width1, int width2)
    {
        // Lists buildings ranked by BU_Hit, using the same layout as the comment ranking. Here
        // logo is used as given, with no "#" substitution.
        System.Text.StringBuilder sqlHtml = new System.Text.StringBuilder();
        if (CleanString.IsNumber(Convert.ToString(total)) == false)
        {
            total = 6;
        }

        if (total <= 0)
        {
            total = 6;
        }

        if (CleanString.IsNumber(Convert.ToString(orderBy)) == false)
        {
            orderBy = 0;
        }

        string sql = "SELECT TOP 10 * FROM YX_Building ";

        if (total != 0)
        {
            sql = "SELECT  TOP " + total + " * FROM YX_Building ";
        }

        // orderBy 0 shows the highest hit counts first. Any other value shows the lowest first.
        if (orderBy == 0)
        {
            sql += "ORDER BY BU_Hit DESC";
        }
        else
        {
            sql += "ORDER BY BU_Hit";
        }

        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();  //连接数据库
        }
        catch (System.Exception)
        {
            throw new MyException("1001", "数据库连接出错!");  //连接出错的话抛出MyException
        }

        SqlDataReader sqlr;
        SqlCommand cmd = new SqlCommand(sql, conn);
        sqlr = cmd.ExecuteReader();

        if (isMarquee == 1) { sqlHtml.Append("<marquee align=\"top\" direction=\"up\" onMouseOut=\"this.start()\" onMouseOver=\"this.stop()\"  scrollamount='" + speed + "'>"); }

        //输出表格HTML代码
        sqlHtml.Append("<table border=\"0\"><tr>");
        // The empty catch means a failing row, such as a negative showZiShu making Substring
        // throw, ends the list silently while keeping the rows already built.
        try
        {
            while (sqlr.Read())  //遍历Data
            {
                if (sqlr["BU_Name"].ToString().Length > showZiShu)  //字符数够的话
                {
                    // The link uses ../showLP.aspx, one folder above the page, unlike the two
                    // building lists above.
                    sqlHtml.Append("<td width='" + width1 + "'>" + logo + "<a href='../showLP.aspx?BU_ID=" + sqlr["BU_ID"].ToString() + "'  target=_blank>"
                        + HttpUtility.HtmlEncode(sqlr["BU_Name"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                    sqlHtml.Append("<td align=\"center\" width='" + width2 + "'>" + sqlr["BU_Hit"].ToString() + "</td>");
                    sqlHtml.Append("</tr></tr>");
                    if (isMarquee == 0) { sqlHtml.Append("<br>"); }
                }
                else                             //如果不够
                {
                    sqlHtml.Append("<td width='" + width1 + "'>" + logo + "<a href='../showLP.aspx?BU_ID=" + sqlr["BU_ID"].ToString() + "'  target=_blank>" + HttpUtility.HtmlEncode(sqlr["BU_Name"].ToString()) + "</a></td>");
                    sqlHtml.Append("<td align=\"center\" width=width='" + width2 + "'>" + sqlr["BU_Hit"].ToString() + "</td>");
                    sqlHtml.Append("</tr></tr>");
                }
            }
        }
        catch { }
        finally  //执行后
        {
            // Runs on both normal and failed reads, so the reader and connection are released
            // before the closing tags are appended.
            sqlr.Close();  //关闭Reader
            conn.Close();  //关闭数据库
            conn.Dispose();  //销毁
        }

        sqlHtml.Append("</tr></table>");//HTML表格闭标签
        if (isMarquee == 1) { sqlHtml.Append("</marquee>"); }
        return sqlHtml.ToString();
    }


}
