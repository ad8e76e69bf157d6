/*
 * Lists every YX_TuiJianCS row, newest house_id first, in a paged GridView1 with the paging
 * commands FIR, PRE, NEXT and LAST and a page-number drop-down. bindGV reloads the whole table on
 * each call, so each paging handler first sets GridView1.PageIndex and then calls bindGV, which
 * rebinds and refreshes the navigation links and labels.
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

public partial class YX_TuiJianCS : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.Title = "房屋推荐出售列表--安家房产网--专业的房产门户解决方案";
        // Only the first request binds here; later binds come from the paging handlers.
        if (!IsPostBack)
        {
            bindGV();
        }
    }
    /// <summary>
    /// Fills a DataSet with the full query result, binds it to GridView1, and then sets the
    /// drop-down, the labels and the enabled state of LinkButton1 to LinkButton4 from PageIndex and
    /// PageCount.
    /// </summary>
    private void bindGV()
    {
        string sql = "SELECT  *  FROM YX_TuiJianCS order by house_id desc";
        SqlConnection Conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            Conn.Open();
        }
        catch (Exception eBCS)
        {
            Response.Write("<script>alert('数据库连接失败！详细信息：" + eBCS.Message.ToString() + "');</script>");
        }
        try
        {
            SqlDataAdapter ParentDataAdapter = new SqlDataAdapter();
            ParentDataAdapter.SelectCommand = new SqlCommand(sql, Conn);
            DataSet MyDataSet = new DataSet();
            ParentDataAdapter.Fill(MyDataSet, "Table");
            GridView1.DataSource = MyDataSet.Tables["Table"];
            GridView1.DataBind();
            GridView1.AllowPaging = true;
            GridView1.PageSize = 5;

            // Items "1" to PageCount are built only on the first request, so index i stands for
            // page i+1; for example, PageCount 3 gives "1", "2", "3". On postback only the
            // selection follows PageIndex.
            if (!IsPostBack)
            {
                ArrayList cats = new ArrayList();//创建一个动态数组，存储所有的页数
                for (int i = 1; i <= GridView1.PageCount; ++i)//将GridView全部页数读到数组中
                {
                    cats.Add(i.ToString());
                }
                DropDownList1.DataSource = cats;//数组绑定到跳转pageCount下拉列表中
                DropDownList1.DataBind();
            }
            if (IsPostBack)
            {
                DropDownList1.SelectedIndex = GridView1.PageIndex;
                lb_total.Text = GridView1.Rows.Count.ToString();// 总记录数
                Label3.Text = (GridView1.PageIndex + 1).ToString();// 页码
            }

            int ResultCount = MyDataSet.Tables["Table"].Rows.Count;

            #region 翻页处理导航项服务器端实现
            // On the first page the first two links are disabled, and on the last page the last
            // two. With PageCount 1, or 0 where PageCount - 1 is -1, all four are disabled.
            if (GridView1.PageIndex == 0)//处理第一页的情况
            {
                LinkButton1.Enabled = false;
                LinkButton2.Enabled = false;
            }
            else
            {
                LinkButton1.Enabled = true;
                LinkButton2.Enabled = true;
            }
            if (GridView1.PageIndex >= GridView1.PageCount - 1)//处理最后一页的情况
            {
                LinkButton3.Enabled = false;
                LinkButton4.Enabled = false;
            }
            else
            {
                LinkButton3.Enabled = true;
                LinkButton4.Enabled = true;
            }
            #endregion

            // For example, 12 fetched rows give "共有12条房源，详细结果如下：".
            if (ResultCount > 0)
            {
                Label3.Text = "共有" + ResultCount + "条房源，详细结果如下：";
            }
            else
            {
                Label3.Text = "该类别下暂时没有房源信息";
            }
        }
        catch (Exception eBCS)
        {
            Response.Write("<script>alert('查询数据库中的记录时发生错误！详细信息:" + eBCS.Message.ToString() + "');window.location='~/Index.aspx';</script>");
        }
        finally
        {
            Conn.Close();
        }

    }

    /// <summary>
    /// 后台设定每行数据样式
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only data rows get the hover handlers; the script keeps the old background in c and
        // restores it on mouseout.
        for (int colindex = 0; colindex <= GridView1.Rows.Count; colindex++)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F3F7F8'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            }
        }
    }

    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {

        GridView1.PageIndex = DropDownList1.SelectedIndex;


        bindGV();

    }
    /// <summary>
    /// FIR goes to page 0 and LAST to PageCount - 1. PRE and NEXT step by one but stop at the ends,
    /// so NEXT on index 2 of 3 pages stays at 2. Any other command changes nothing but still
    /// rebinds.
    /// </summary>
    protected void LinkButton_Command(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "FIR":
                GridView1.PageIndex = GridView1.PageIndex = 0;//处理首页

                break;
            case "PRE":
                GridView1.PageIndex = GridView1.PageIndex = (GridView1.PageIndex <= 0 ? GridView1.PageIndex : --GridView1.PageIndex);//上一页
                break;

            case "NEXT":
                GridView1.PageIndex = GridView1.PageIndex = (GridView1.PageIndex < GridView1.PageCount - 1 ? ++GridView1.PageIndex : GridView1.PageIndex);//下一页
                break;
            case "LAST":
                GridView1.PageIndex = GridView1.PageIndex = GridView1.PageCount - 1;//处理尾页
                break;
        }
        bindGV();
    }
    protected void GridView1_PageIndexChanged1(object sender, EventArgs e)
    {
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
    }
}
