/*
 * Shows listings from YX_ChuShou, joined to YX_QuYu by Area_ID, in a paged GridView of 20 rows per
 * page. The query selects House_Type '中介出售' in addition to the check and release-day filters.
 * Page_Load binds on the first request only. After that, the drop-down and the four link buttons
 * set GridView1.PageIndex and call bindGV, which re-queries and rebinds, then updates the
 * drop-down selection, the enabled state of the navigation buttons and the totals in lb_total and
 * Label3.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
public partial class UC_UC_ZhongJieCS :System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)//如果是第一次加载则绑定
        {
            this.bindGV();
        }
    }

    //绑定数据记录
    private void bindGV()
    {
        // Only agency listings with House_IsCheck equal to 1 and House_ReleaseDay greater than 0
        // are shown, joined to their district. There is no ORDER BY, so the row order, and with it
        // which rows land on each page, is not fixed by the query.
        string strSql = "SELECT  *  FROM YX_ChuShou AS A  inner join YX_QuYu AS B on A.Area_ID=B.Area_ID WHERE A.House_IsCheck=1 and A.House_ReleaseDay>0 and A.House_Type='中介出售'";//查询语句返回一个数据集

        SqlConnection sconn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            // If Open fails, the alert is written and execution continues into the query block,
            // whose own catch handles the failure.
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

            // Set after DataBind, so they govern the next bind. PageCount read below reflects the
            // bind just performed.
            GridView1.AllowPaging = true;                          //启用分页机制
            GridView1.PageSize = 20;//分页栏位

            ArrayList position_page_num = new ArrayList();              //下拉框的item

            if (!IsPostBack)
            {
                // Filled on first load only. For example, 40 rows at 20 per page give PageCount 2
                // and items "1" and "2", so item index equals page index.
                for (int return_value = 1; return_value <= GridView1.PageCount; return_value++)
                    position_page_num.Add(return_value.ToString());    //引用add()方法，给下拉框的item赋值为1到总计页数值
                DropDownList1.DataSource = position_page_num;
                DropDownList1.DataBind();                           //绑定数据源
            }

            if (IsPostBack)                                        //如果不是第二次加载，如果是回发，设定总计、条数和下拉框类表的值
            {
                DropDownList1.SelectedIndex = GridView1.PageIndex;//在下拉框类表中查找指定文本值的项，并将选择移至该项
                // Only the current page's rows are counted: 40 rows on page index 1 give 20.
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
            // The >= disables next/last on the last page, and also when PageCount is 0 or 1, since
            // index 0 is then at or past PageCount - 1.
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

            if (rec > 0)
            {
                // rec is the number of rows the whole query returned, so 40 rows give the message
                // with 40.
                Label3.Text = "共有" + rec + "条房源，详细结果如下：";
            }
            else
            {
                Label3.Text = "该类别下暂时没有房源信息";
            }

        }
        catch (Exception ex)
        {
            // Any failure while querying or binding ends here, with an alert carrying the
            // exception message followed by a script that sets window.location.
            Response.Write("<script>alert('查询数据库中的记录时发生错误！详细信息:" + ex.Message.ToString() + "');window.location='~/Index.aspx';</script>");
        }
        finally 
        {
            // Runs on every path; closing a connection that is already closed does not throw.
            sconn.Close();	
        }

    }


    //重画事件
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // For data rows only, mouseover keeps the old background color in the global script
        // variable c and applies the highlight; mouseout restores it from c.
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
        // The selected item's zero-based index is the target page index. The rebind is needed
        // because Page_Load does not bind on postbacks.
        GridView1.PageIndex = DropDownList1.SelectedIndex;
        bindGV();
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
                // On the first page the index stays at 0.
                GridView1.PageIndex = (GridView1.PageIndex <= 0) ? GridView1.PageIndex : GridView1.PageIndex - 1; 
                break;

            case "NEXT":            //单击为下一页时
                // Moves forward only while below PageCount - 1, using the page count from the last
                // bind.
                GridView1.PageIndex = (GridView1.PageIndex < (GridView1.PageCount - 1)) ?
                    GridView1.PageIndex + 1 : GridView1.PageIndex;
                break;

            case "LAST":              //单击为最后页时
                // Math.Max yields 0 rather than -1 when PageCount is 0.
                GridView1.PageIndex = GridView1.PageIndex = Math.Max(0, GridView1.PageCount - 1);
                break;
        }
        bindGV();         //最后一定要绑上数据源
    }
    protected void GridView1_PageIndexChanged1(object sender, EventArgs e)
    {

    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {

    }

}
