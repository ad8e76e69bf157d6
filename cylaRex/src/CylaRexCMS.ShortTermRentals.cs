/*
 * Builds HTML fragments for rental listing pages from SQL Server data. fangyuan reads every row of
 * YX_DQCZ, newest HR_ID first, and picks a ten-row slice from the "page" query value. It renders
 * each row as its own table and ends with a pager bar. The pager's links point back to
 * YX_DuanQiCZ.aspx and carry the bm, gjz, tchid, tchname and HID request values forward.
 * DuanQiCZ_R renders the ten newest checked, still-valid requests as compact blocks, with no
 * paging. Both methods open their own connection, report errors by writing an alert script into
 * the response, close in finally, and return whatever HTML was built before any failure.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data.SqlClient;
using CylaRex.InterfaseHtml;

public partial class CylaRexCMS:IHtmlTag
{

    /// <summary>
    /// Turns null into an empty string, URL-encodes the value so it fits in a query string, then
    /// attribute-encodes it for the single-quoted href it is placed in. For example, "a b&amp;c"
    /// becomes "a+b%26c".
    /// </summary>
    private static string UrlParam(string value)
    {
        return HttpUtility.HtmlAttributeEncode(HttpUtility.UrlEncode(value ?? string.Empty));
    }

    public string fangyuan()
    { 
        
         StringBuilder TableStr = new StringBuilder();
      
        // Paging is done in memory, not in SQL, so every request loads the whole table and then
        // keeps at most ten rows.
        string Comm = "SELECT  *  FROM YX_DQCZ ORDER BY HR_ID DESC ";//查询字符串
        SqlConnection Conn = new SqlConnection(YXSQL.SQLConnString);
        try                                           
        {
           Conn.Open() ;
        }
        //如果数据库连接失败则弹出提示
        catch (Exception e)                                 
        {
            // Execution goes on into the query block after this alert; it does not return here.
            System.Web.HttpContext.Current.Response.Write("<script>alert('数据库连接失败！详细信息：" + e.Message.ToString() + "');</script>");
        }

        try
        {
            SqlDataAdapter MyDataAdapter = new SqlDataAdapter();//创建数据适配器
            MyDataAdapter.SelectCommand = new SqlCommand(Comm, Conn);
            DataSet MyData = new DataSet();//创建数据集
            MyDataAdapter.Fill(MyData, "Table");//数据适配器把数据填充给数据集，数据表为“Table”
            DataTable MyTable = MyData.Tables["Table"];//创建数据表，用来读取数据集中表“MYDATA.TABLE”中的数据

            //创建循环体（一次循环显示一条记录）
            int Mycount = 0;
            int a = 1;
            int b = 1;

            int pagecount;
            int pages;

            //计算总记录数/一页显示的记录数=总页数，防止有小数加1，并赋给PAGES
            double pagess = Math.Ceiling(MyTable.Rows.Count / 10.0);

            //总页数
            pagecount = Convert.ToInt32(pagess.ToString());

            //变量的初值就是数据库第一条记录
            pages = 1;


            //获取跳转的页次值
            if (System.Web.HttpContext.Current.Request["page"] != null && System.Web.HttpContext.Current.Request["page"] != "")
            {
                // A value that is not numeric makes int.Parse throw, which sends control to the
                // outer catch and its redirect script.
                pages = int.Parse(System.Web.HttpContext.Current.Request["page"]);
            }
            //如果原来大于总页数，原来小于0，则赋值为第一页
            if (pages > pagecount || pages <= 0)
            {
                // An out-of-range value falls back to page 1, not to the last page. For example,
                // page=9 with 3 pages shows page 1. With 0 rows, pagecount is 0 and pages stays 1.
                pages = 1;
            }


            //假设当前是第五页，计算当前页码显示的第一行记录（由6-15页，假设每页显示10行记录），应为（（5-1）*10+1=41开始，因为第5页显示是41,42,43……50）
            a = (pages - 1) * 10 + 1;
            // a is the 1-based number of the first row on the page, so the loop below starts at
            // index a - 1.
            if (pages == 1)
            {
                a = 1;
            }


            //实现自动翻页
            b = 10 * pages;



            //条件(关键字)
            string gjz = System.Web.HttpContext.Current.Request["gjz"];
            // tchid and tchname, like gjz, are only copied into the pager links below.
            string tchid = System.Web.HttpContext.Current.Request["tchid"];
            string tchname = System.Web.HttpContext.Current.Request["tchname"];

            // HID defaults to 0 and is parsed as an int, so it goes into the links as a plain
            // number.
            int HID = 0;
            if (System.Web.HttpContext.Current.Request["HID"] != null && System.Web.HttpContext.Current.Request["HID"] != string.Empty)
            {
                HID = int.Parse(System.Web.HttpContext.Current.Request["HID"]);
            }
            if (System.Web.HttpContext.Current.Request["page"] != null)
            {
                int page = int.Parse(System.Web.HttpContext.Current.Request["page"]);
            }


            //设置最大阀值
            if (b > MyTable.Rows.Count)
            {
                // Clamps the page's last row to the table size. For example, 23 rows on page 3
                // gives a=21 and b=23, so i runs from 20 to 22 and shows three records.
                b = MyTable.Rows.Count;
            }

            //执行循环：使用循环语句从第11行到第20行
            for (int i = a - 1; i < b; i++)
            {

                // Each record gets its own 700px table with four rows. The photo cell spans all
                // four rows on the left.
                TableStr.Append("<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"width: 700px; color: #000000;border-collapse: collapse\">"); //只能用append，否则会出现覆盖的情况,只是用AppendLine的效果是全部都有一个空行
                TableStr.Append("<tr>");
                TableStr.Append("<td rowspan=\"4\" style=\"width: 77px; text-align: center\" valign=\"top\">");
                // The photo is taken from the UpLoad folder by the file name stored in TP_Name.
                TableStr.Append("<img ID=\"Label11\" src=\"UpLoad/" + HttpUtility.HtmlEncode(Convert.ToString(MyTable.Rows[i]["TP_Name"])) + "\" Height=\"130px\" Width=\"125px\"></td>");
                TableStr.Append("<td colspan=\"8\" style=\"padding-left: 20px; border-bottom: #b7c9d2 1px dashed; text-align: left;\">");
                // The city label is fixed text; only the area comes from the row.
                TableStr.Append("<img ID=\"Image8\" Height=\"10px\" src=\"images/qiugou.gif\" Width=\"10px\" />" + "城市：成都" + " &nbsp; &nbsp; &nbsp; &nbsp;" + " &nbsp; &nbsp; &nbsp; &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp;&nbsp; &nbsp;<img ID=\"Image1\" Height=\"10px\" src=\"images/qiugou.gif\" Width=\"10px\" />区域：" + HttpUtility.HtmlEncode(Convert.ToString(MyTable.Rows[i]["Area_Name"])) + "</td>");
                TableStr.Append("</tr>");
                TableStr.Append("<tr>");
                TableStr.Append("<td colspan=\"7\" style=\"padding-left: 20px; border-bottom: #b7c9d2 1px dashed; text-align: left;\" valign=\"middle\">");
                // The detail link passes HR_BianHao URL-encoded and then HTML-encoded, and shows
                // the encoded detail address as the link text.
                TableStr.Append("<img ID=\"Image2\" Height=\"10px\" src=\"images/qiugou.gif\""); TableStr.Append("Width=\"10px\" />" + "地址：" + "<a href=\"DetailChuZu.aspx?HR_BianHao=" + HttpUtility.HtmlEncode(HttpUtility.UrlEncode(Convert.ToString(MyTable.Rows[i]["HR_BianHao"]))) + "\" Target=\"_blank\">" + HttpUtility.HtmlEncode(Convert.ToString(MyTable.Rows[i]["HR_DetailAddress"])) + "</a></td>");//将取得的数据返回
                TableStr.Append("<td colspan=\"1\" style=\"width: 145px; border-bottom: #b7c9d2 1px dashed; text-align: left;\" valign=\"middle\">");
                // Size, floor, room counts, hits and date are appended through the object's
                // ToString, so a DBNull column shows as empty text.
                TableStr.Append("<img ID=\"Image4\" runat=\"server\" Height=\"10px\" src=\"images/qiugou.gif\""); TableStr.Append("Width=\"10px\" />" + "面积：" + MyTable.Rows[i]["HR_HouseSize"] + "平米&nbsp;</td>");
                TableStr.Append("</tr>");
                TableStr.Append("<tr>");
                TableStr.Append("<td colspan=\"6\" style=\"padding-left: 20px; border-bottom: #b7c9d2 1px dashed; height: 10px; text-align: left;\" valign=\"middle\">");
                TableStr.Append("<img ID=\"Image5\" Height=\"10px\" src=\"images/qiugou.gif\""); TableStr.Append("Width=\"10px\" />" + "楼层：" + MyTable.Rows[i]["HR_Housefloor"] + "/" + MyTable.Rows[i]["HR_HousefloorTotol"] + "层");
                TableStr.Append("</td>");
                TableStr.Append("<td colspan=\"1\" style=\"border-bottom: #b7c9d2 1px dashed; height: 10px; text-align: left;\" valign=\"middle\">");
                TableStr.Append("<img ID=\"Image6\" runat=\"server\" Height=\"10px\" src=\"images/qiugou.gif\""); TableStr.Append("Width=\"10px\" />" + "户型：" + MyTable.Rows[i]["HR_Household"] + "室" + MyTable.Rows[i]["HR_HouseOffice"] + "厅</td>");
                TableStr.Append("<td colspan=\"1\" style=\"width: 145px; border-bottom: #b7c9d2 1px dashed; height: 10px; text-align: left;\" valign=\"middle\">");
                TableStr.Append("<img ID=\"Image7\" Height=\"10px\" src=\"images/qiugou.gif\""); TableStr.Append("Width=\"10px\" />" + "人气：" + MyTable.Rows[i]["HR_Hit"] + "</td>");
                TableStr.Append("</tr>");
                TableStr.Append("<tr>");
                TableStr.Append("<td colspan=\"6\" style=\"padding-left: 20px; width: 207px; border-bottom: #b7c9d2 1px dashed;" + "text-align: left\" valign=\"middle\">");
                TableStr.Append("<span style=\"color: #003399\"><span style=\"color: #000000\">");
                // The price value and its unit, appended on the next line, share one span, so they
                // render together with no separator.
                TableStr.Append("<img ID=\"Image9\" runat=\"server\" Height=\"10px\" src=\"images/qiugou.gif\""); TableStr.Append("Width=\"10px\" />" + "租金：" + "</span><span style=\"color: windowtext\">" + MyTable.Rows[i]["HR_HouseHirePrice"] + "");//租金字符
                TableStr.Append(HttpUtility.HtmlEncode(Convert.ToString(MyTable.Rows[i]["HR_HouseHirePriceUnit"])) + "</span></td>");//租金单位
                TableStr.Append("<td colspan=\"1\" style=\"border-bottom: #b7c9d2 1px dashed; text-align: left\" valign=\"middle\">");
                TableStr.Append("<img ID=\"Image9\" runat=\"server\" Height=\"10px\" src=\"images/qiugou.gif\""); TableStr.Append("Width=\"10px\" />" + "装修程度：" + (HttpUtility.HtmlEncode(Convert.ToString(MyTable.Rows[i]["HR_RepairDegree"]))) + "</td>");
                TableStr.Append("<td colspan=\"1\" style=\"width: 145px; border-bottom: #b7c9d2 1px dashed; text-align: left\" valign=\"middle\">");
                TableStr.Append("<img ID=\"Image11\" Height=\"10px\" src=\"images/qiugou.gif\""); TableStr.Append("Width=\"10px\"/>" + "发布日期：" + MyTable.Rows[i]["HR_PublishDate"] + "</td>");
                TableStr.Append("</tr>");
                TableStr.Append("</table>");

                Mycount++;
            }
            // The pager bar is always appended after the records, even when no rows were shown.
            TableStr.Append("<table width=\"100%\" height=\"25\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\">");
            TableStr.Append("<tr> ");
            TableStr.Append("<td width=\"45%\" align=\"center\">总共有 <font color=red>" + pagecount + " </font> 页,当前为第 <font color=red>" + pages + "</font> 页 </td>");
            TableStr.Append("<td width=\"3%\">|</td>");
            TableStr.Append("<td width=\"52%\"> ");

            //设置页面的操作按钮
            if (pages < 2)
            {
                // On the first page, "first" and "previous" are shown as plain text with no link.
                TableStr.Append("&nbsp;首 页&nbsp;&nbsp;&nbsp;上一页&nbsp;&nbsp;&nbsp;");
            }
            else
            {
                // Each pager link rebuilds the full query string so the bm, gjz, tchid, tchname
                // and HID values stay the same from page to page.
                TableStr.Append("&nbsp;<a href='YX_DuanQiCZ.aspx?page=1&bm=" +
                    UrlParam(System.Web.HttpContext.Current.Request["bm"]) + "&gjz=" + UrlParam(gjz) + "&tchid=" + UrlParam(tchid) + "&tchname=" + UrlParam(tchname)
                    + "&HID=" + HID + "'>首 页</a>&nbsp;&nbsp;&nbsp;" +
                    "<a href='YX_DuanQiCZ.aspx?page=" + (pages - 1).ToString() + "&bm=" + UrlParam(System.Web.HttpContext.Current.Request["bm"]) +
                    "&gjz=" + UrlParam(gjz) + "&tchid=" + UrlParam(tchid) + "&tchname=" + UrlParam(tchname) + "&HID=" + HID + "'>上一页</a>&nbsp;&nbsp;&nbsp;");
            }
            // On the last page, or when there are 0 pages (pagecount - pages is -1), "next" and
            // "last" are shown as plain text.
            if (pagecount - pages < 1)
            {
                TableStr.Append("下一页&nbsp;&nbsp;&nbsp;尾 页");
            }
            else
            {
                // The "last" link jumps straight to page pagecount.
                TableStr.Append("<a href='YX_DuanQiCZ.aspx?page=" + (pages + 1).ToString() + "&bm=" + UrlParam(System.Web.HttpContext.Current.Request["bm"]) +
                    "&gjz=" + UrlParam(gjz) + "&tchid=" + UrlParam(tchid) + "&tchname=" + UrlParam(tchname) + "&HID=" + HID + "'>下一页</a>&nbsp;&nbsp;&nbsp;" +
                    "<a href='YX_DuanQiCZ.aspx?page=" + pagecount.ToString() + "&bm=" + UrlParam(System.Web.HttpContext.Current.Request["bm"]) +
                    "&gjz=" + UrlParam(gjz) + "&tchid=" + UrlParam(tchid) + "&tchname=" + UrlParam(tchname) + "&HID=" + HID + "'>尾 页</a>");
            }
            TableStr.Append("</td>");
            TableStr.Append("</tr>");
            TableStr.Append("</table>");


        }
        catch (Exception e)
        {
            // On any error, the alert also sends the browser to Index.aspx, and the method still
            // returns the HTML appended before the exception.
            System.Web.HttpContext.Current.Response.Write("<script>alert('查询数据库中的记录时发生错误！详细信息:" + e.Message.ToString() + "');window.location='Index.aspx';</script>");
        }
        finally
        {
            // Close runs in finally, so it is reached whether or not Open succeeded.
            Conn.Close();
        }

        return TableStr.ToString();
    }




   
    /// <summary>
    /// 资料库需求列表Html保存
    /// </summary>
    /// <returns></returns>
    public string DuanQiCZ_R()
    {
        // Keeps only requests with TE_Check=1 and TE_Validity above 0, joins the area table to get
        // Area_Name, and takes the ten highest TE_ID values.
        string Comm = "SELECT top 10 *  FROM YX_QiuZu AS A  inner join YX_QuYu AS B on A.Area_ID=B.Area_ID WHERE  A.TE_Check=1 and A.TE_Validity>0 ORDER BY TE_ID DESC";//查询字符串
        SqlConnection Conn = new SqlConnection(YXSQL.SQLConnString);
        StringBuilder TableStr = new StringBuilder();
        // The open-and-alert pattern is the same as in fangyuan: a failed Open writes an alert and
        // execution goes on to the query block.
        try                                           //如果数据库连接失败则弹出提示
        {
            Conn.Open();
        }
        catch (Exception e)                                 //如果数据库连接失败则弹出提示
        {
            System.Web.HttpContext.Current.Response.Write("<script>alert('数据库连接失败！详细信息：" + e.Message.ToString() + "');</script>");
        }

        try
        {
            SqlDataAdapter MyDataAdapter = new SqlDataAdapter();//创建数据适配器
            MyDataAdapter.SelectCommand = new SqlCommand(Comm, Conn);
            DataSet MyData = new DataSet();//创建数据集
            MyDataAdapter.Fill(MyData, "Table");//数据适配器把数据填充给数据集，数据表为“Table”
            DataTable MyTable = MyData.Tables["Table"];//创建数据表，用来读取数据集中表“MYDATA.TABLE”中的数据

            //创建循环体（一次循环显示一条记录）
            for (int i = 0; i < MyTable.Rows.Count; i++)
            {
                // Each request is rendered as a 200px table holding a single cell of text lines.
                TableStr.Append("<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"width: 200px\">");
                TableStr.Append("<tr>");
                TableStr.Append("<td style=\"padding-left: 10px; border-bottom: #b7c9d2 1px dashed;" + "text-align: left;\">");//一定要搞清楚字符串加。和不加“+”的区别
                TableStr.Append("区域：" + HttpUtility.HtmlEncode(Convert.ToString(MyTable.Rows[i]["Area_Name"])) + "");
                TableStr.Append("日期：" + MyTable.Rows[i]["TE_PublishDate"] + "");
                TableStr.Append("<br />");
                // The detail link passes TE_BianHao encoded for both URL and attribute use, and
                // shows the encoded TE_SmallArea as the link text.
                TableStr.Append("地址：" + "<a ID=\"HyperLink1\" href=\"DetailQiuZu.aspx?TE_BianHao=" + HttpUtility.HtmlEncode(HttpUtility.UrlEncode(Convert.ToString(MyTable.Rows[i]["TE_BianHao"]))) + "\" Target=\"_blank\">" + HttpUtility.HtmlEncode(Convert.ToString(MyTable.Rows[i]["TE_SmallArea"])) + "</a><br />");
                // Size, floor and rent are each shown as a min--max pair taken from the paired
                // columns.
                TableStr.Append("面积：" + MyTable.Rows[i]["TE_SizeMin"] + "" + "--" + MyTable.Rows[i]["TE_SizeMax"] + "平米&nbsp;");
                TableStr.Append("楼层：" + MyTable.Rows[i]["TE_FloorMin"] + "" + "--" + MyTable.Rows[i]["TE_FloorMax"] + "层<br />");
                TableStr.Append("租金：" + MyTable.Rows[i]["TE_HireMin"] + "" + "--" + MyTable.Rows[i]["TE_HireMax"] + "元/月<br />");
                // Two layouts are shown side by side, A or B, each as a room count and a hall
                // count.
                TableStr.Append("户型：" + MyTable.Rows[i]["TE_HouseHoldA"] + "室" + MyTable.Rows[i]["TE_HouseOfficeA"] + "厅或" + MyTable.Rows[i]["TE_HouseHoldB"] + "室" + MyTable.Rows[i]["TE_HouseOfficeB"] + "厅");
                TableStr.Append("</tr>");
                TableStr.Append("</table>");
            }
        }
        catch (Exception e)
        {
            // As in fangyuan, a query error alerts and redirects to Index.aspx, and the blocks
            // built so far are still returned.
            System.Web.HttpContext.Current.Response.Write("<script>alert('查询数据库中的记录时发生错误！详细信息:" + e.Message.ToString() + "');window.location='Index.aspx';</script>");
        }
        finally
        {
            Conn.Close();//关闭数据库连接
        }

        return TableStr.ToString();
    }




}
