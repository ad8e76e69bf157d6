/*
 * Admin page that lists the YX_Inves table of names and lets an admin add or delete them. Each
 * first request binds the grid 20 rows per page. YX_FS=Add then swaps to the entry form, and
 * YX_FS=Del deletes the row whose id is in YX_MID and redirects back. The save button inserts one
 * name and reports through ShowMsg.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_Link_Inves : System.Web.UI.Page {
    /// <summary>
    /// Helper object that is opened and closed around each statement run through it.
    /// </summary>
    YXSQL Exc_sql = new YXSQL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        string YX_Fs = Request.QueryString["YX_FS"];
        string strAdmin_ID = Request.QueryString["YX_MID"];
        // The grid is bound before the action checks, so a Del request loads the list and the
        // redirect then discards it.
        if (!IsPostBack)
        {
            Panel1.Visible = true;
            Panel2.Visible = false;
            bind();
            if (YX_Fs == "Add")
            {
                
                Panel2.Visible = true;
                Panel1.Visible = false;
            }
            if (YX_Fs == "Del")
            {
                Exc_sql.Open();
                // Convert.ToInt16 turns YX_MID into a number before it enters the SQL. A missing
                // value becomes 0, and values above 32767 throw.
                string YX_sql = "delete from YX_Inves where YX_ID=" + Convert.ToInt16(strAdmin_ID);
                Exc_sql.YX_ExecSql(YX_sql);
                Exc_sql.Close();
                Response.Redirect("Inves.aspx");
            }
        }
    }
    /// <summary>
    /// Loads every YX_Inves row, with no ORDER BY, and binds the current page. Errors are printed
    /// as their message, and finally closes the helper.
    /// </summary>
    private void bind()
    {
        try
        {
            Exc_sql.Open();
             string strsql="select * from YX_Inves";
            DataSet ds = sqlHelper.ExecuteDataSet(strsql, "YX_Prodect", sqlHelper.ConnectionStringLocalTransaction);
            this.dg1.DataSource = datalistbind(ds);
            dg1.DataBind();
        }
        catch (Exception f)
        {
            Response.Write(f.Message);
        }
        finally
        {
            Exc_sql.Close();
        }
    }
    /// <summary>
    /// Pages 20 rows at a time, taking the page number from the iPage request value. The lookup
    /// ignores case, so the ipage next link also works. Neighbour links are set only when that page
    /// exists, and the drop-down is filled once, on a first request.
    /// </summary>
    private PagedDataSource datalistbind(DataSet dst)
    {
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dst.Tables[0].DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 20;
        int intPageNo;
        if (Request["iPage"] != null)
        {
            intPageNo = Convert.ToInt32(Request["iPage"]);
        }
        else
        {
            intPageNo = 1;

        }


        pds.CurrentPageIndex = intPageNo - 1;
        Label1.Text = "当前页：第" + intPageNo.ToString() + "/" + pds.PageCount + "页";
        Label2.Text = "共有" + pds.DataSourceCount.ToString() + "条记录　" + pds.PageSize + "/页";
        if (!pds.IsFirstPage)
        {
            prev.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=" + (Convert.ToInt32(intPageNo) - 1);
        }

        start.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=1";
        if (!pds.IsLastPage)
        {
            next.NavigateUrl = Request.CurrentExecutionFilePath + "?ipage=" + (Convert.ToInt32(intPageNo) + 1);

        }
        max.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=" + pds.PageCount;

        if (!IsPostBack)
        {


            for (int i = 1; i < (pds.PageCount + 1); i++)
            {
                iPage.Items.Add(new ListItem(i.ToString() + "页", i.ToString()));
            }

        }

        return pds;
    }

    /// <summary>
    /// Drop-down form of the paging: takes the page number from iPage's selected value and binds
    /// dg1 directly.
    /// </summary>
    protected void sic(object sender, System.EventArgs e)
    {


        string strsql = "select * from YX_Inves";
        DataSet ds = sqlHelper.ExecuteDataSet(strsql, "loginfo", sqlHelper.ConnectionStringLocalTransaction);
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = ds.Tables[0].DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 20;
        int intPageNo;
        if (iPage.SelectedValue != null)
        {
            intPageNo = Convert.ToInt32(iPage.SelectedValue);
        }
        else
        {
            intPageNo = 1;

        }


        pds.CurrentPageIndex = intPageNo - 1;
        Label1.Text = "当前页：第" + intPageNo.ToString() + "/" + pds.PageCount + "页";
        Label2.Text = "共有" + pds.DataSourceCount.ToString() + "条记录　" + pds.PageSize + "/页";

        if (!pds.IsFirstPage)
        {
            prev.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=" + (Convert.ToInt32(intPageNo) - 1);
        }

        start.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=1";
        if (!pds.IsLastPage)
        {
            next.NavigateUrl = Request.CurrentExecutionFilePath + "?ipage=" + (Convert.ToInt32(intPageNo) + 1);

        }
        max.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=" + pds.PageCount;

        if (!IsPostBack)
        {


            for (int i = 1; i < (pds.PageCount + 1); i++)
            {
                iPage.Items.Add(new ListItem(i.ToString() + "页", i.ToString()));
            }

        }




        dg1.DataSource = pds;
        dg1.DataBind();



    }
    /// <summary>
    /// Skips header, footer and pager rows (ItemIndex -1) and adds the row colour and the hover
    /// scripts to each data row.
    /// </summary>
    protected void dg1_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemIndex == -1)
            return;
        e.Item.Attributes.Add("bgcolor", "#EFFFDA");
        e.Item.Attributes.Add("style", "cursor:hand");
        e.Item.Attributes.Add("onMouseOver=this.style.backgroundColor", "#EDEBEF");
        e.Item.Attributes.Add("onMouseOut=this.style.backgroundColor", "#F6F6F6");
    }
    /// <summary>
    /// Inserts the text of YX_fcname as a VarChar(50) parameter, then passes a success message and
    /// the return page to ShowMsg.Show_Msg.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        Exc_sql.Open();
        string sql = "insert into YX_Inves (YX_InvesName) values (@YX_InvesName)";
        SqlCommand YX_cmd = new SqlCommand(sql, Exc_sql.con);
        YX_cmd.Parameters.Add(new SqlParameter("@YX_InvesName", SqlDbType.VarChar, 50));
        YX_cmd.Parameters["@YX_InvesName"].Value = YX_fcname.Text;

        YX_cmd.ExecuteNonQuery();
        Exc_sql.Close();
        ShowMsg.Show_Msg("操作成功！", "Inves.aspx"); 

    }
    protected void Button2_Click(object sender, EventArgs e)
    {

    }
}
