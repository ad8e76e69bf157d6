/*
 * Shows the rows of YX_JingPinXQCS whose House_Addrinfo equals the House_Addrinfo query-string
 * value in a paged GridView, highest house_id first, and puts that value into the page title.
 * Page_Load binds only on the first request. On postbacks, the drop-down handler and the four
 * link-button commands first move GridView1.PageIndex and then call bindGV, which re-runs the
 * query and rebinds. bindGV also fills the page drop-down once, keeps its selection in step with
 * the page index, sets the first/previous and next/last buttons from PageIndex and PageCount, and
 * writes the row total into Label3.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
public partial class UC_UC_JingPinXQCS : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included. When the query string has no House_Addrinfo
        // the value is null, and the concatenation leaves nothing between the two dashes.
        this.Page.Title = "精品小区出售--" + System.Convert.ToString(this.Page.Request.QueryString["House_Addrinfo"]) + "--易想房产网--专业的房产门户解决方案";
        if (!IsPostBack)//如果是第一次加载则绑定
        {
            // Postbacks skip this bind, so each handler below must call bindGV itself, or the grid
            // keeps the rows and page it already had.
            this.bindGV();
        }
    }

    //绑定数据记录
    private void bindGV()
    {
        string str = System.Convert.ToString(this.Page.Request.QueryString["House_Addrinfo"]);

        string strSql = "SELECT  *  FROM YX_JingPinXQCS WHERE House_Addrinfo=@House_Addrinfo order by house_id desc";//查询语句返回一个数据集

        SqlConnection sconn = new SqlConnection(YXSQL.SQLConnString);
        // A failed Open only writes an alert script and does not return, so control still reaches
        // the query block below, and that block's catch handles the failure again.
        try
        {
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
            // A missing query value is sent as an empty string, so the query then matches only
            // rows whose House_Addrinfo is empty. The value goes in as a parameter, not as part of
            // the SQL text.
            cmd.SelectCommand.Parameters.AddWithValue("@House_Addrinfo", str ?? string.Empty);
            DataSet ds = new DataSet();
            cmd.Fill(ds, "Table");                                  //将数据集里的数据放到数据表Table中
            GridView1.DataSource = ds.Tables["Table"];
            GridView1.DataBind();                              //将此GridView绑上数据

            // Paging is switched on and sized only after DataBind has run, so PageCount and Rows
            // read below come from the settings in force at bind time. These two values govern the
            // next bind.
            GridView1.AllowPaging = true;                          //启用分页机制
            GridView1.PageSize = 20;//分页栏位

            ArrayList position_page_num = new ArrayList();              //下拉框的item

            if (!IsPostBack)
            {
                // Builds the page numbers as text. For example, 45 rows at 20 per page give
                // PageCount 3 and the items "1", "2", "3". They are not rebuilt on postbacks, so
                // item index k keeps standing for page index k.
                for (int return_value = 1; return_value <= GridView1.PageCount; return_value++)
                    position_page_num.Add(return_value.ToString());    //引用add()方法，给下拉框的item赋值为1到总计页数值
                DropDownList1.DataSource = position_page_num;
                DropDownList1.DataBind();                           //绑定数据源
            }

            if (IsPostBack)                                        //如果不是第二次加载，如果是回发，设定总计、条数和下拉框类表的值
            {
                DropDownList1.SelectedIndex = GridView1.PageIndex;//在下拉框类表中查找指定文本值的项，并将选择移至该项
                // Rows holds only the current page's rows: with 45 rows and PageIndex 2 this shows
                // 5, not 45.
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
            // With 45 rows the last index is 2. The >= also disables next/last when PageCount is 0
            // or 1, because index 0 is then at or past PageCount - 1.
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
            // Runs whether Open or the query failed or not; closing a connection that is already
            // closed does not throw.
            sconn.Close();	
        }

    }


    //重画事件
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // For data rows only, mouseover stores the current background color in the page-wide
        // script variable c and sets the highlight; mouseout restores the color from c. Header,
        // footer and pager rows are left as they are.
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
        // Item index equals page index because the items run "1" to "N" in order. The rebind is
        // what actually shows the chosen page.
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
                // Stays at 0 on the first page instead of going negative.
                GridView1.PageIndex = (GridView1.PageIndex <= 0) ? GridView1.PageIndex : GridView1.PageIndex - 1; 
                break;

            case "NEXT":            //单击为下一页时
                // Increments only while below PageCount - 1, so on the last page the index stays
                // put.
                GridView1.PageIndex = (GridView1.PageIndex < (GridView1.PageCount - 1)) ?
                    GridView1.PageIndex + 1 : GridView1.PageIndex;
                break;

            case "LAST":              //单击为最后页时
                // Math.Max keeps the index at 0 when PageCount is 0. PageCount is the value from
                // the last bind, because Page_Load does not rebind before this handler runs.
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
