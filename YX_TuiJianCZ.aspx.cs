/*
 * Loads every YX_TuiJianCZ row, highest HR_ID first, into GridView1 and pages it with four
 * LinkButtons and a page-number DropDownList. Each navigation handler sets GridView1.PageIndex and
 * then calls bindGV. bindGV re-queries the whole table, rebinds the grid and recomputes the button
 * states and labels. The dropdown's page list is built only on the first request. Connection and
 * query errors are reported by writing alert scripts into the response.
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
public partial class YX_TuiJianCZ : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.Title = "房屋推荐出租列表--示例房产网--专业的房产门户解决方案";
        // On postbacks the handlers call bindGV themselves after setting PageIndex.
        if (!IsPostBack)
        {
            bindGV();
        }
    }
    private void bindGV()
    {
        string sql = "SELECT  *  FROM YX_TuiJianCZ ORDER BY HR_ID DESC ";
        // If Open fails, the alert is written and execution still continues into the query block
        // below.
        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (System.Exception Openex)
        {
            Response.Write("<script>alert('数据库连接失败！详细信息：" + Openex.Message.ToString() + "');</script>");
        }
        try
        {
            System.Data.SqlClient.SqlDataAdapter MyCmd = new System.Data.SqlClient.SqlDataAdapter();
            MyCmd.SelectCommand = new System.Data.SqlClient.SqlCommand(sql, conn);
            DataSet DSet = new DataSet();
            MyCmd.Fill(DSet, "Table");
            GridView1.DataSource = DSet.Tables["Table"];
            GridView1.DataBind();
            GridView1.AllowPaging = true;
            GridView1.PageSize = 5;
            if (!IsPostBack)
            {
                // Page labels start at "1", so the dropdown's zero-based SelectedIndex equals
                // PageIndex; with 3 pages the list is "1","2","3" and index 2 is the last page.
                ArrayList pages = new ArrayList();
                for (int i = 1; i <= GridView1.PageCount; i++)
                {
                    pages.Add(i.ToString());
                }
                DropDownList1.DataSource = pages;
                DropDownList1.DataBind();
            }
            if (IsPostBack)
            {
                // lb_total gets the rows rendered on the current page only; with PageSize 5 and 12
                // rows, the third page shows 2.
                DropDownList1.SelectedIndex = GridView1.PageIndex;
                lb_total.Text = GridView1.Rows.Count.ToString();
                Label3.Text = (GridView1.PageIndex + 1).ToString();

            }
            int count = DSet.Tables["Table"].Rows.Count;
            // First and previous are disabled on page 0, and next and last on the final page, so a
            // single page disables all four.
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
            // The >= comparison also disables next and last when PageCount is 0, because 0 >= -1.
            if (GridView1.PageIndex >= GridView1.PageCount - 1)
            {
                LinkButton3.Enabled = false;
                LinkButton4.Enabled = false;
            }
            else
            {
                LinkButton3.Enabled = true;
                LinkButton4.Enabled = true;
            }

            // count is the full table's row count, not the rows on the current page.
            if (count > 0)
            {
                Label3.Text = "共有" + count + "条房源，详细结果如下：";
            }
            else
            {
                Label3.Text = "该类别下暂时没有房源信息";
            }
        }
        catch (System.Exception Fillex)
        {
            Response.Write("<script>alert('查询数据库中的记录时发生错误！详细信息:" + Fillex.Message.ToString() + "');window.location='~/Index.aspx';</script>");
        }
        finally
        {
            // Runs even when Open failed or Fill threw.
            conn.Close();
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridView1.PageIndex = DropDownList1.SelectedIndex;
        bindGV();
    }
    
    /// <summary>
    /// Handles the FIR, PRE, NEXT and LAST commands; any other name leaves PageIndex unchanged and
    /// just rebinds.
    /// </summary>
    protected void LinkButton_Command(Object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "FIR":
                GridView1.PageIndex = GridView1.PageIndex = 0;
                break;
            case "PRE":
                // Clamps at page 0, so PRE on the first page stays there.
                GridView1.PageIndex = GridView1.PageIndex > 0 ? GridView1.PageIndex - 1 : GridView1.PageIndex;
                break;
            case "NEXT":
                // Clamps at the last page; with 3 pages, NEXT from index 2 stays at 2.
                GridView1.PageIndex = GridView1.PageIndex < GridView1.PageCount - 1 ? GridView1.PageIndex + 1 : GridView1.PageIndex;
                break;
            case "LAST":
                // Math.Max keeps the index at 0 when PageCount is 0.
                GridView1.PageIndex = GridView1.PageIndex = Math.Max(0, GridView1.PageCount - 1);
                break;
            default:
                break;
        }

        bindGV();
    }
    protected void GridView1_PageIndexChanged(object sender, EventArgs e)
    {
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
    }
    protected void GridView1_RowDataBound1(object sender, GridViewRowEventArgs e)
    {
        for (int i = 0; i <= GridView1.Rows.Count; i++)
        {
            // Only data rows get the hover effect; the script saves the old background in the
            // global c and restores it on mouseout.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F3F7F8'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            }
        }
    }
}
