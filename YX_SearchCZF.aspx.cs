/*
 * Searches rental listings by household type (HX), size range (MJMin/MJMax) or price range
 * (JGMin/JGMax) and binds the results to GridView1. bindGV builds the SQL, fills a DataSet, binds
 * the grid and then sets the paging controls. The dropdown and link-button handlers first set
 * GridView1.PageIndex and then call bindGV, so every page change reruns the query. When several
 * filters are given, later ones overwrite the SQL: price beats size, and size beats household
 * type; with none, the SQL text stays empty, the fill fails and the catch writes an error alert.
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

public partial class YX_SearchCZF :System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Page.Title = "出租房搜索结果--易想房产网--专业的房产门户解决方案";
        if (!IsPostBack)
        {
            bindGV();
        }
    }
    private void bindGV()
    {
        // A missing parameter converts to 0, but a non-numeric or empty one throws FormatException
        // here, outside the try blocks.
        int i = Convert.ToInt32(Page.Request.QueryString["HX"]);
        int j = Convert.ToInt32(Page.Request.QueryString["MJMin"]);
        int k = Convert.ToInt32(Page.Request.QueryString["MJMax"]);

        int g = Convert.ToInt32(Page.Request.QueryString["JGMin"]);
        int h = Convert.ToInt32(Page.Request.QueryString["JGMax"]);

        string sql = "";

        if(Request.QueryString["HX"]!= null)
        {
            sql = "SELECT  A.*,B.TP_BianHao,b.tp_name,c.area_name  FROM YX_ChuZu a inner join YX_TuPian b on a.HR_bianhao=b.TP_BianHao inner join yx_quyu c on a.area_id =c.area_id where a.HR_Household=" + i + "  and a.HR_IsCheck=1 and b.tp_isdefault=1 order by a.HR_ID desc";
        }

        // This branch runs only when MJMin is non-empty. The bounds come from k and j read above;
        // a maximum of 0 (the "以上" links) sets no upper bound.
        if (Request.QueryString["MJMin"] != null && Request.QueryString["MJMin"] != string.Empty)
        {
            // Both bounds are exclusive: MJMin=50 and MJMax=90 give "A.HR_HouseSize<90 and
            // A.HR_HouseSize>50", so a 90 m² listing is excluded.
            sql = "SELECT  A.*,B.TP_BianHao,b.tp_name,c.area_name  FROM YX_ChuZu A INNER JOIN YX_TuPian B on a.HR_bianhao=b.TP_BianHao inner join yx_quyu c on a.area_id =c.area_id where b.tp_isdefault=1 and  " + (k > 0 ? "A.HR_HouseSize<" + k + " and " : "") + "A.HR_HouseSize>" + j+ " and A.HR_IsCheck=1 order by A.HR_ID desc ";
        }

        if (Request.QueryString["JGMin"] != null && Request.QueryString["JGMin"] != string.Empty)
        {
            // JGMin=1000 and JGMax=0 give only "A.HR_HouseHirePrice>1000"; unlike the other
            // filters, this one also requires HR_PublishPeriod>0.
            sql = "SELECT  A.*,B.TP_BianHao,b.tp_name,c.area_name  FROM YX_ChuZu A INNER JOIN YX_TuPian B on a.HR_bianhao=b.TP_BianHao inner join yx_quyu c on a.area_id =c.area_id where b.tp_isdefault=1 and  A.HR_HouseHirePrice>" + g + (h > 0 ? " and A.HR_HouseHirePrice<" + h : "") + " and A.HR_PublishPeriod>0 and A.HR_IsCheck=1 order by A.HR_ID desc";
        }

        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }

        try
        {
            SqlDataAdapter com =new SqlDataAdapter ();
            com.SelectCommand =new SqlCommand(sql,conn);

            DataSet ds = new DataSet();
            com.Fill(ds, "Table");
                        
            GridView1.DataSource = ds.Tables["Table"];

            GridView1.DataBind();
            // enable paging
            GridView1.AllowPaging = true;
            GridView1.PageSize = 20;

            if (!IsPostBack)
            {
                //list 
                ArrayList list = new ArrayList();
                // Items run from "1" to PageCount, so item index n-1 equals page index n-1, which
                // DropDownList1_SelectedIndexChanged relies on; the list is built only on the
                // first request.
                for (int n = 1; n <= GridView1.PageCount; n++)
                {
                    list.Add(n.ToString());
                }
                DropDownList1.DataSource = list;
                DropDownList1.DataBind();
            }

            if (IsPostBack)
            {
                DropDownList1.SelectedIndex = GridView1.PageIndex;
                // 显示标题
                lb_total.Text = GridView1.Rows.Count.ToString();
                Label3.Text = (GridView1.PageIndex + 1).ToString ();
            }

            // This counts all rows the query returned, not only those on the current page: 45
            // matches with 20 per page still report 45.
            int len = ds.Tables["Table"].Rows.Count;
            
            #region 判断是否实现分页
            // On the first page LinkButton1 and LinkButton2 are disabled.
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

            // With PageCount 3 and PageIndex 2, 2 >= 2 disables LinkButton3 and LinkButton4; with
            // no rows, PageCount 0 gives 0 >= -1, so all four buttons end up disabled.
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
            #endregion

            if (len >0)
            {
                Label3.Text = "共有" + len+ "条房源，详细结果如下：";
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
            // Runs whether the fill succeeded or failed.
            conn.Close();
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Works because dropdown items start at page 1, so the selected index is already
        // zero-based.
        GridView1.PageIndex = DropDownList1.SelectedIndex;
        bindGV();
    }
    /// <summary>
    /// PRE stays at 0 on the first page and NEXT stops at PageCount-1; LAST uses Math.Max so an
    /// empty grid gets index 0 rather than -1. An unknown command name leaves the index unchanged,
    /// and every case then rebinds.
    /// </summary>
    protected void LinkButton_Command(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "FIR":
                GridView1.PageIndex = GridView1.PageIndex = 0;
                break;
            case "PRE":
                GridView1.PageIndex = (GridView1.PageIndex > 0) ? GridView1.PageIndex = GridView1.PageIndex - 1 : GridView1.PageIndex = GridView1.PageIndex;
                break;
            case "NEXT":
                GridView1.PageIndex = (GridView1.PageIndex < GridView1.PageCount - 1) ? GridView1.PageIndex = GridView1.PageIndex + 1 : GridView1.PageIndex = GridView1.PageIndex;
                break;
            case "LAST":
                GridView1.PageIndex = GridView1.PageIndex = Math.Max(0, GridView1.PageCount - 1);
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
    /// <summary>
    /// Only data rows get the hover handlers: on mouseover the colour is saved in a page-global
    /// script variable c, and on mouseout it is restored; header and footer rows are left
    /// unchanged.
    /// </summary>
    protected void GridView1_RowDataBound1(object sender, GridViewRowEventArgs e)
    {
        for (int i = 0; i <= GridView1.Rows.Count; i++)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F3F7F8'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            }
        }
    }
}
