/*
 * Lists every row of YX_ZhongJieQZ, with no filter, in a paged GridView of 5 rows per page, latest
 * TE_PublishDate first. Page_Load binds on the first request only. Postbacks from the page
 * drop-down or the four link buttons change GridView1.PageIndex and then call bindGV, which
 * re-queries and rebinds. bindGV then keeps the drop-down selection, the enabled state of the
 * navigation buttons and the lb_total and Label3 text in step with the current page.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
public partial class UC_UC_ZhongJieQZ :System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack)//如果是第一次加载则绑定
        {
            this.bindGV();
        }
    }

    //绑定数据记录
    private void bindGV()
    {
        // No WHERE clause, so every row in the table is listed and counted; the DESC sort puts the
        // latest TE_PublishDate on page 1.
        string strSql = "SELECT  *  FROM YX_ZhongJieQZ ORDER BY TE_PublishDate DESC";//查询语句返回一个数据集


        SqlConnection sconn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            // A failed Open only writes an alert; the query block below still runs and reports the
            // failure through its own catch.
            sconn.Open();//连接数据库
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }


        try
        {
            SqlDataAdapter cmd = new SqlDataAdapter();
            cmd.SelectCommand = new SqlCommand(strSql,sconn);
            DataSet ds = new DataSet();
            cmd.Fill(ds, "Table");                                  //将数据集里的数据放到数据表Table中
            GridView1.DataSource = ds.Tables["Table"];
            GridView1.DataBind();                              //将此GridView绑上数据

            GridView1.AllowPaging = true;                          //启用分页机制
            // Five rows per page, set after DataBind, so this applies from the next bind on. For
            // example, 12 rows give PageCount 3, with pages of 5, 5 and 2 rows.
            GridView1.PageSize = 5;//分页栏位

            ArrayList position_page_num = new ArrayList();              //下拉框的item

            if (!IsPostBack)
            {
                // First load only. With 12 rows this adds "1", "2" and "3", so item index k stands
                // for page index k.
                for (int return_value = 1; return_value <= GridView1.PageCount; return_value++)
                    position_page_num.Add(return_value.ToString());    //引用add()方法，给下拉框的item赋值为1到总计页数值
                DropDownList1.DataSource = position_page_num;
                DropDownList1.DataBind();                           //绑定数据源
            }

            if (IsPostBack)                                        //如果不是第二次加载，如果是回发，设定总计、条数和下拉框类表的值
            {
                DropDownList1.SelectedIndex = GridView1.PageIndex;//在下拉框类表中查找指定文本值的项，并将选择移至该项
                // Counts only the displayed page: with 12 rows, page index 2 gives 2.
                lb_total.Text = GridView1.Rows.Count.ToString();//得到Gridview的记录条数
                Label3.Text = (GridView1.PageIndex + 1).ToString();//当前页赋值给标签3
            }

            int rec = ds.Tables["Table"].Rows.Count;//得到数据取得的行数
            if (GridView1.PageIndex == 0)
            {
                LinkButton1.Enabled = false;
                LinkButton2.Enabled = false;
            }//如果是第一页，禁用首页和上一页两个按钮
            else
            {
                LinkButton1.Enabled = true;
                LinkButton2.Enabled = true;
            }//否则，启用这两个按钮
            // True on the last page, for example index 2 of 3. It is also true when PageCount is 0
            // or 1, so next/last are disabled then as well.
            if (GridView1.PageIndex >= (GridView1.PageCount - 1))
            {
                LinkButton3.Enabled = false;
                LinkButton4.Enabled = false;
            }//如果是最后一页，禁用下一页和末页个按钮
            else
            {
                LinkButton3.Enabled = true;
                LinkButton4.Enabled = true;
            }//否则，启用下一页和末页个按钮

            // rec is the full row count from the DataTable, not the page count or the rows on the
            // current page.
            if (rec > 0)
            {
                Label3.Text = "共有" + rec + "条房源，详细结果如下：";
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
            // Always runs; closing an already closed connection does not throw.
            sconn.Close();	
        }

    }


    //重画事件
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only data rows get the hover handlers. The old background color is kept in the global
        // script variable c and restored on mouseout.
        for (int i = 0; i <= GridView1.Rows.Count; i++)
        {
            if (e.Row.RowType == DataControlRowType.DataRow) //当鼠标停留时更改背景色 
            {
                e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F3F7F8'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            }
        }
    }


    //下拉框选择事件，当选择下一页
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Applies the drop-down's zero-based index as the page index, then rebinds so that page is
        // shown.
        GridView1.PageIndex = DropDownList1.SelectedIndex;
        bindGV();
    }

    //GridView1的换页事件
    protected void GridView1_PageIndexChanged(object sender, EventArgs e)
    {

    }

    //索引变化事件
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {

    }

    //按钮单击事件
    protected void LinkButton_Command(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "FIR":               //单击为第一页时
                GridView1.PageIndex = GridView1.PageIndex = 0;
                break;

            case "PRE":                 //单击为上一页时
                // Keeps the index at 0 on the first page instead of going negative.
                GridView1.PageIndex = (GridView1.PageIndex <= 0) ? GridView1.PageIndex : GridView1.PageIndex - 1; 
                break;

            case "NEXT":            //单击为下一页时
                GridView1.PageIndex = (GridView1.PageIndex < (GridView1.PageCount - 1)) ?
                    GridView1.PageIndex + 1 : GridView1.PageIndex;
                break;

            case "LAST":              //单击为最后页时
                // Math.Max keeps the index at 0 when PageCount is 0. PageCount comes from the last
                // bind, because this postback has not rebound yet.
                GridView1.PageIndex = GridView1.PageIndex = Math.Max(0, GridView1.PageCount - 1);
                break;
        }
        bindGV();         //最后一定要绑上数据源
    }
}
