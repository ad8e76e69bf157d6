/*
 * Lists every row of YX_DQQZ, highest TE_ID first, in a GridView paged by its own controls: a
 * drop-down of page numbers and four link buttons. Each paging action sets GridView1.PageIndex and
 * calls bindGV again, which reruns the full query, rebinds the grid and resets the labels and
 * button states for the new index.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class YX_DuanQiQZ : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.Title = "短期求租--蓝桥置业网--专业的房产门户解决方案";
        if (!IsPostBack)
        {

            // Only the first load binds here; after that, the paging handlers call bindGV
            // themselves.
            bindGV();
        }
    }

    private void bindGV()
    {
        //定义SQL语句：查询全部短期求租信息
        string str = "select * from YX_DQQZ order by TE_ID DESC";
        //建立数据库连接
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            con.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        try
        {
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(str, con);
            DataSet ds = new DataSet();
            // The whole table is loaded on every bind, and the grid then shows only the rows for
            // PageIndex.
            da.Fill(ds, "Table");
            GridView1.DataSource = ds.Tables["Table"];
            GridView1.DataBind();
            // The markup already turns paging on with pages of 10, so PageCount is right on the
            // first bind too.
            GridView1.AllowPaging = true;
            GridView1.PageSize = 10;
            //给下拉列表绑定数据源
            if (!IsPostBack)
            {
                // The drop-down items run from 1 to PageCount and are built only on the first
                // load, so later binds do not rebuild them; 23 rows at 10 per page give items 1, 2
                // and 3.
                ArrayList Value = new ArrayList();
                for (int i = 1; i <= GridView1.PageCount; i++)
                {
                    Value.Add(i.ToString());
                }
                DropDownList1.DataSource = Value;
                DropDownList1.DataBind();
            }
            if (IsPostBack)
            {
                // Item i holds page i+1, so the zero-based PageIndex is also the item index.
                // lb_total shows the rows on the current page, which is 3 on the last page of 23
                // rows; Label3 is set again below, and that later text is what renders.
                DropDownList1.SelectedIndex = GridView1.PageIndex;
                lb_total.Text = GridView1.Rows.Count.ToString();
                Label3.Text = (GridView1.PageIndex + 1).ToString();
            }

            int HouseNum = ds.Tables["Table"].Rows.Count;
            // First and previous are disabled on page 0, and next and last are disabled on the
            // final page. With no rows PageCount is 0, so 0 >= -1 holds and all four buttons are
            // disabled.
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

            if (GridView1.PageIndex >= (GridView1.PageCount) - 1)
            {
                LinkButton3.Enabled = false;
                LinkButton4.Enabled = false;
            }
            else
            {
                LinkButton3.Enabled = true;
                LinkButton4.Enabled = true;
            }
            if (HouseNum > 0)
            {
                Label3.Text = "共有" + HouseNum + "条房源，详细结果如下：";
            }
            else
            {
                Label3.Text = "该类别下暂时没有房源信息";
            }
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('查询数据库中的记录时发生错误！详细信息:" + ex.Message.ToString() + "');window.location='~/Index.aspx';</script>");
        }
        finally
        {
            con.Close();
        }
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        for (int i = 0; i <= GridView1.Rows.Count; i++)
        {
            // For data rows, mouseover saves the row's own background colour in the page-level
            // script variable c and sets a highlight, and mouseout restores c.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                //得到gridview的行原背景色
                e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F3F7F8'");//注意到这里添加的是onmouseover事件
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            }
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridView1.PageIndex = DropDownList1.SelectedIndex;
        bindGV();
    }
    protected void GridView1_PageIndexChanged(object sender, EventArgs e)
    {

    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {

    }
    protected void LinkButton_Command(object sender, CommandEventArgs e)
    {
        // PRE and NEXT leave the index unchanged at the first or last page, and LAST uses Math.Max
        // so an empty grid stays on index 0. With PageCount 3, NEXT from index 2 keeps 2.
        switch (e.CommandName)
        {
            case "FIR": GridView1.PageIndex = GridView1.PageIndex = 0; break;
            case "PRE":
                GridView1.PageIndex = (GridView1.PageIndex <= 0) ? GridView1.PageIndex = GridView1.PageIndex : GridView1.PageIndex = GridView1.PageIndex - 1;
                break;
            case "NEXT":
                GridView1.PageIndex = (GridView1.PageIndex >= GridView1.PageCount - 1) ? GridView1.PageIndex = GridView1.PageIndex : GridView1.PageIndex = GridView1.PageIndex + 1;
                break;
            case "LAST": GridView1.PageIndex = GridView1.PageIndex = Math.Max(0, GridView1.PageCount - 1); break;
        }
        bindGV();
    }
}
