/*
 * Manages YX_ChuZu records shown in GridView1, with each row's HR_ID held in the grid's DataKeys.
 * Page_Load checks the "YX_Admin" login and sets the master title, but it does not bind the grid
 * itself; binding happens in the paging handler and after each action. Bulk actions read the
 * current page's rows by index: checked rows can be deleted or have HR_ischeck or HR_iscommend
 * reset to 0, and dropdown choices set HR_PublishPeriod. Deletion shares one connection across all
 * rows, while the two reset actions open and close a new connection for each checked row.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using TuPianChuLi;

public partial class Admin_Admin_House_ChuZu : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        BindGridView BindGV = new BindGridView();
        BindGV.tishi(GridView1, Label5);
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            // On a failed check the parent window goes to the admin index and Response.End ends
            // the request before any other code runs.
            Response.Write(@"<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        Label Label = (Label)Master.FindControl("Label1");
        Label.Text = "房屋出租信息管理";
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();
        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {
            // Each checked row is deleted by its HR_ID; the grid is rebound before the connection
            // is closed and the alert is written.
            CheckBox cb = (CheckBox)this.GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (cb.Checked)
            {
                SqlCommand thecmd = new SqlCommand("delete  from  YX_ChuZu where HR_ID=@id", con);
                thecmd.Parameters.AddWithValue("@id", this.GridView1.DataKeys[i].Value);

                thecmd.ExecuteNonQuery();
            }
        }
        GridView1.DataBind();
        con.Close();
        Response.Write("<script>alert('删除成功!');</script>");
    }
    protected void CheckBox1_CheckedChanged(object sender, EventArgs e)
    {
    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {

        foreach (GridViewRow row in GridView1.Rows)
        {
            CheckBox chk;
            // Each box is inverted, so rows checked as [yes, no, yes] become [no, yes, no].
            chk = (CheckBox)row.Cells[0].FindControl("CheckBox1");
            if (chk.Checked == false)
            {
                chk.Checked = true;
            }
            else
            {
                chk.Checked = false;
            }
        }
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Setting PageIndex before DataBind makes the grid render the requested page from its
        // bound source.
        this.GridView1.PageIndex = e.NewPageIndex;
        GridView1.DataBind();

    }
    protected void GridView1_PageIndexChanging1(object sender, GridViewPageEventArgs e)
    {
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            con.Open();
        }
        catch (System.Exception err)
        {
            Response.Write("<script>alert('打开数据库连接失败，详细信息:" + err.Message.ToString() + "');</script>");
        }
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {

            int day;
            // Here DropDownList1 is looked up in cell 8 of each row.
            DropDownList ddl = (DropDownList)GridView1.Rows[i].Cells[8].FindControl("DropDownList1");
            // Rows still on "选择" are skipped; any other value must parse as an integer, so "15"
            // sets HR_PublishPeriod to 15 for that row's HR_ID.
            if (ddl.SelectedValue != "选择")
            {
                day = Convert.ToInt32(ddl.SelectedValue);
                SqlCommand cmd = new SqlCommand("update YX_ChuZu set HR_PublishPeriod=@day where HR_ID=@id", con);
                cmd.Parameters.AddWithValue("@day", day);
                cmd.Parameters.AddWithValue("@id", this.GridView1.DataKeys[i].Value);

                // Each update is wrapped separately, so one failure writes an alert and the other
                // rows are still updated.
                try
                {
                    cmd.ExecuteNonQuery();

                }
                catch (System.Exception err)
                {
                    Response.Write("<script>alert('对数据库的操作失败，详细信息:" + err.Message.ToString() + "');</script>");
                }

            }
        }
        con.Close();
        GridView1.DataBind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {

        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {


            CheckBox cb = (CheckBox)this.GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (cb.Checked)
            {

                // A connection is opened and closed for each checked row, so no connection is held
                // between rows.
                SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
                con.Open();
                // Checked rows get HR_ischeck set back to 0.
                SqlCommand thecmd = new SqlCommand("update  YX_ChuZu set  HR_ischeck=0 where hr_id=@id", con);
                thecmd.Parameters.AddWithValue("@id", this.GridView1.DataKeys[i].Value);
                thecmd.ExecuteNonQuery();
                con.Close();
            }
        }
        GridView1.DataBind();
        Response.Write("<script>alert('取消审核成功!');</script>");
    }
    protected void Button3_Click(object sender, EventArgs e)
    {

        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {


            CheckBox cb = (CheckBox)this.GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (cb.Checked)
            {

                SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
                con.Open();
                // Checked rows get HR_iscommend set back to 0, using the same per-row connection
                // pattern as the handler above.
                SqlCommand thecmd = new SqlCommand("update  YX_ChuZu set HR_iscommend=0 where hr_id=@id", con);
                thecmd.Parameters.AddWithValue("@id", this.GridView1.DataKeys[i].Value);
                thecmd.ExecuteNonQuery();
                con.Close();
            }
        }
        GridView1.DataBind();
        Response.Write("<script>alert('取消推荐成功!');</script>");
    }
}
