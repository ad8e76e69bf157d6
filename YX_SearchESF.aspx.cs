/*
 * Searches sale listings in YX_ChuShou by room count, floor area or price taken from the query
 * string and shows them in a paged GridView. Each listing is joined to its default picture in
 * YX_TuPian and its area name in YX_QuYu. bindGV chooses one SQL statement, fills a DataSet, and
 * updates the grid, the page drop-down, the pager links and the result label. It runs on first
 * load and again after each page change from the drop-down or the first/previous/next/last links.
 * Only checked rows with House_ReleaseDay above zero are returned, newest house_id first.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class YX_SearchESF : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Title = "二手房搜索结果--示例房产网--专业的房产门户解决方案";
        if (!IsPostBack)
        {
            bindGV();
        }
    }

    private void bindGV()
    {
        // Convert.ToInt32 turns a missing parameter into 0, so any absent value below reads as 0.
        // A non-numeric value throws here, before any try block.
        int HX = Convert.ToInt32(Request.QueryString["HX"]);
        int MJMin = Convert.ToInt32(Request.QueryString["MJMin"]);
        int MJMax = Convert.ToInt32(Request.QueryString["MJMax"]);
        int JGMin = Convert.ToInt32(Request.QueryString["JGMin"]);
        int JGMax = Convert.ToInt32(Request.QueryString["JGMax"]);

        string sqls;

        // With neither MJMin nor JGMin given, the search is by rooms: HX 1 means at most one room
        // and HX 4 means four or more. Any other value is an exact count, so HX=2 gives
        // House_RoomNum=2 and a missing HX gives 0.
        if (string.IsNullOrEmpty(Request.QueryString["MJMin"]) && string.IsNullOrEmpty(Request.QueryString["JGMin"]))
        {
            if (HX == 1)
            {
                sqls = "SELECT  A.*,B.TP_BianHao,b.tp_name,c.area_name  FROM YX_ChuShou a inner join yx_tupian b on a.house_bianhao=b.tp_bianhao inner join yx_quyu c on a.area_id =c.area_id where b.tp_isdefault=1 and House_RoomNum<=" + HX + " and House_ReleaseDay>0 and House_IsCheck=1 order by house_id desc";
            }
            else if (HX == 4)
            {
                sqls = "SELECT  A.*,B.TP_BianHao,b.tp_name,c.area_name  FROM YX_ChuShou a inner join yx_tupian b on a.house_bianhao=b.tp_bianhao inner join yx_quyu c on a.area_id =c.area_id where b.tp_isdefault=1 and House_RoomNum>=" + HX + " and House_ReleaseDay>0 and House_IsCheck=1 order by house_id desc";
            }
            else
            {
                sqls = "SELECT  A.*,B.TP_BianHao,b.tp_name,c.area_name  FROM YX_ChuShou a inner join yx_tupian b on a.house_bianhao=b.tp_bianhao inner join yx_quyu c on a.area_id =c.area_id where b.tp_isdefault=1 and House_RoomNum=" + HX + " and House_ReleaseDay>0 and House_IsCheck=1 order by house_id desc";
            }
        }
        else if (string.IsNullOrEmpty(Request.QueryString["JGMin"]) && string.IsNullOrEmpty(Request.QueryString["HX"]))
        {
            // Area search, reached when MJMin is given but JGMin and HX are not. MJMin 0 means
            // below MJMax and MJMax 0 means above MJMin. Otherwise the range is inclusive, so
            // MJMin=50&MJMax=90 gives House_Size1 between 50 and 90.
            if (Convert.ToInt32(Request.QueryString["MJMin"]) == 0)
            {
                sqls = "SELECT  A.*,B.TP_BianHao,b.tp_name,c.area_name  FROM YX_ChuShou A INNER JOIN YX_TuPian B on a.House_bianhao=b.TP_BianHao inner join yx_quyu c on a.area_id =c.area_id where b.tp_isdefault=1 and  A.House_Size1<" + MJMax + " and A.House_ReleaseDay>0 and A.House_IsCheck=1 order by A.house_id desc ";

            }
            else if (Convert.ToInt32(Request.QueryString["MJMax"]) == 0)
            {

                sqls = "SELECT  A.*,B.TP_BianHao,b.tp_name,c.area_name  FROM YX_ChuShou A INNER JOIN YX_TuPian B on a.House_bianhao=b.TP_BianHao inner join yx_quyu c on a.area_id =c.area_id where b.tp_isdefault=1 and  A.House_Size1>" + MJMin + " and A.House_ReleaseDay>0 and A.House_IsCheck=1 order by A.house_id desc";
            }
            else
            {
                sqls = "SELECT  A.*,B.TP_BianHao,b.tp_name,c.area_name  FROM YX_ChuShou A INNER JOIN YX_TuPian B on a.House_bianhao=b.TP_BianHao inner join yx_quyu c on a.area_id =c.area_id where b.tp_isdefault=1 and  A.House_Size1 between " + MJMin + " and " + MJMax + " and A.House_ReleaseDay>0 and A.House_IsCheck=1 order by A.house_id desc";
            }
        }
        else if (Convert.ToInt32(Request.QueryString["JGMin"]) == 0)
        {
            // Every remaining request filters by House_InputPrice, including ones where HX comes
            // with an area or price. A JGMin of 0 or absent means below JGMax, JGMax 0 means above
            // JGMin, and otherwise both bounds are inclusive.
            sqls = "SELECT  A.*,B.TP_BianHao,b.tp_name,c.area_name  FROM YX_ChuShou A INNER JOIN YX_TuPian B on a.House_bianhao=b.TP_BianHao inner join yx_quyu c on a.area_id =c.area_id where b.tp_isdefault=1 and  A.House_InputPrice<" + JGMax + " and A.House_ReleaseDay>0 and A.House_IsCheck=1 order by A.house_id desc";


        }
        else if (Convert.ToInt32(Request.QueryString["JGMax"]) == 0)
        {

            sqls = "SELECT  A.*,B.TP_BianHao,b.tp_name,c.area_name  FROM YX_ChuShou A INNER JOIN YX_TuPian B on a.House_bianhao=b.TP_BianHao inner join yx_quyu c on a.area_id =c.area_id where b.tp_isdefault=1 and  A.House_InputPrice>" + JGMin + " and A.House_ReleaseDay>0 and A.House_IsCheck=1 order by A.house_id desc";
        }
        else
        {
            sqls = "SELECT  A.*,B.TP_BianHao,b.tp_name,c.area_name  FROM YX_ChuShou A INNER JOIN YX_TuPian B on a.House_bianhao=b.TP_BianHao inner join yx_quyu c on a.area_id =c.area_id where b.tp_isdefault=1 and  A.House_InputPrice between " + JGMin + " and " + JGMax + " and A.House_ReleaseDay>0 and A.House_IsCheck=1 order by A.house_id desc";
        }
        // If Open fails, an alert is written and execution continues. SqlDataAdapter.Fill opens a
        // closed connection itself, so a second failure lands in the catch below.
        SqlConnection sqlconn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            sqlconn.Open();
        }
        catch (Exception e2)
        {
            Response.Write("<script>alert('数据库连接失败！详细信息：" + e2.Message.ToString() + "');</script>");
        }
        try
        {
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(sqls, sqlconn);
            DataSet ds = new DataSet();
            sda.Fill(ds, "Table");
            GridView1.DataSource = ds.Tables["Table"];
            GridView1.DataBind();
            GridView1.AllowPaging = true;
            GridView1.PageSize = 20;
            if (!IsPostBack)
            {
                ArrayList arrPageNo = new ArrayList();

                // One entry per page, labelled 1 to PageCount, so an entry's index equals the
                // zero-based PageIndex. The list is built only on first load.
                for (int i = 1; i <= GridView1.PageCount; i++)
                {
                    arrPageNo.Add(i.ToString());
                }

                DropDownList1.DataSource = arrPageNo;
                DropDownList1.DataBind();

            }
            if (IsPostBack)
            {
                DropDownList1.SelectedIndex = GridView1.PageIndex;
                // Rows.Count is the number of rows on the current page only, not the full result
                // size.
                lb_total.Text = GridView1.Rows.Count.ToString();
                Label3.Text = ((GridView1.PageIndex) + 1).ToString();
            }
            int countrows = ds.Tables["Table"].Rows.Count;
            // First/previous are off on page 0 and next/last are off on the final page. With zero
            // or one page, all four links are disabled.
            if (GridView1.PageIndex == 0)
            {
                LinkButton1.Enabled = false;
                LinkButton2.Enabled = false;
            }
            else
            {
                LinkButton1.Enabled = true;
                LinkButton2.Enabled = true;
            }


            if (GridView1.PageIndex >= (GridView1.PageCount - 1))
            {
                LinkButton3.Enabled = false;
                LinkButton4.Enabled = false;
            }
            else
            {
                LinkButton3.Enabled = true;
                LinkButton4.Enabled = true;
            }
            // countrows counts every matching row across all pages, so 45 matches report 45 while
            // the grid shows 20 per page.
            if (countrows > 0)
            {
                Label3.Text = "共有" + countrows + "条房源，详细结果如下：";
            }
            else
            {
                Label3.Text = "该类别下暂时没有房源信息";
            }
        }
        catch (Exception e_SelectToGridView)
        {
            Response.Write("<script>alert('查询数据库中的记录时发生错误！详细信息:" + e_SelectToGridView.Message.ToString() + "');window.location='~/Index.aspx';</script>");
        }
        finally
        {
            sqlconn.Close();
        }
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        for (int i = 0; i <= GridView1.Rows.Count; i++)
        {
            // Only data rows get the hover effect, and the script keeps the old colour in a
            // page-global c to restore it on mouseout.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F3F7F8'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            }
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The drop-down index maps directly to the zero-based page, and bindGV must then reload
        // the data for the new page to show.
        GridView1.PageIndex = DropDownList1.SelectedIndex;
        bindGV();
    }
    protected void LinkButton_Command(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "FIR":
                GridView1.PageIndex = GridView1.PageIndex = 0;
                break;
            case "PRE":
                // PRE and NEXT stay within 0 to PageCount-1, so pressing them at either end leaves
                // the page unchanged.
                GridView1.PageIndex = GridView1.PageIndex = GridView1.PageIndex > 0 ? --GridView1.PageIndex : GridView1.PageIndex;
                break;
            case "NEXT":
                GridView1.PageIndex = GridView1.PageIndex = GridView1.PageIndex < (GridView1.PageCount - 1) ? GridView1.PageIndex + 1 : GridView1.PageIndex;
                break;
            case "LAST":
                // Math.Max keeps LAST at page 0 when the result has no pages.
                GridView1.PageIndex = GridView1.PageIndex = Math.Max(0, GridView1.PageCount - 1);
                break;
        }
        // The grid's data is not kept between requests here, so each page change rebinds from the
        // database.
        bindGV();
    }
    protected void GridView1_PageIndexChanged1(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Because NewPageIndex is never applied, a page change raised by the grid's own pager leaves
    /// the page unchanged.
    /// </summary>
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {

    }
}
