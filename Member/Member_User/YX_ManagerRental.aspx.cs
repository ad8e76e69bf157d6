/*
 * Lets a member manage rental listings shown in GridView1, backed by the YX_ChuZu table keyed by
 * HR_ID. Page_Load passes the grid and Label5 to BindGridView on every request and sets the
 * heading label on the master page. The delete button removes the record behind each checked row,
 * and the link button writes each row's chosen publish period back. Both then rebind the grid so
 * it shows the changed data. CheckBox2 flips the check state of CheckBox1 in every row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TuPianChuLi;
using System.Data.SqlClient;

public partial class Member_Member_User_YX_ManagerRental : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        BindGridView bindGV = new BindGridView();
        bindGV.tishi(this.GridView1, this.Label5);
        ((Label)Master.FindControl("Label1")).Text = "房屋出租信息管理";
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (cb.Checked == true)
            {
                // Each checked row gets its own connection, opened and closed around its single
                // delete. DataKeys[i] lines up with Rows[i] because both index the rows of the
                // current page only.
                SqlConnection sqlCon = new SqlConnection(YXSQL.SQLConnString);
                sqlCon.Open();
                SqlCommand sqlComm = new SqlCommand("delete  from  YX_ChuZu where HR_ID=@HR_ID", sqlCon);
                sqlComm.Parameters.AddWithValue("@HR_ID", GridView1.DataKeys[i].Value);
                sqlComm.ExecuteNonQuery();
                sqlCon.Close();
            }
        }
        // Rebinding drops the deleted rows from view before the confirmation alert is written to
        // the response.
        GridView1.DataBind();
        Response.Write("<script>alert('删除成功!');</script>");
    }
    protected void CheckBox1_CheckedChanged(object sender, EventArgs e)
    {

    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        // This inverts rather than sets: a row that is already checked becomes unchecked, so it
        // selects all rows only when none were checked.
        foreach (GridViewRow gvr in GridView1.Rows)
        {
            CheckBox cb = (CheckBox)gvr.Cells[0].FindControl("CheckBox1");
            if (cb.Checked == false)
            {
                cb.Checked = true;
            }
            else
            {
                cb.Checked = false;
            }
        }
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index must be stored before DataBind, which then loads that page.
        GridView1.PageIndex = e.NewPageIndex;
        GridView1.DataBind();
    }
    protected void GridView1_PageIndexChanging1(object sender, GridViewPageEventArgs e)
    {

    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        SqlConnection sqlCon = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            sqlCon.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败，详细信息:" + ex.Message.ToString() + "');</script>");
        }
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            int day;
            DropDownList ddl = (DropDownList)GridView1.Rows[i].Cells[8].FindControl("DropDownList1");
            // Rows whose selection is still 选择 are skipped. Any other value is parsed as a whole
            // number of days, so a selection of "30" sets HR_PublishPeriod to 30 for that row's
            // HR_ID.
            if (ddl.SelectedValue != "选择")
            {
                day = Convert.ToInt32(ddl.SelectedValue);
                SqlCommand sqlComm = new SqlCommand("update YX_ChuZu set HR_PublishPeriod=@HR_PublishPeriod where HR_ID=@HR_ID", sqlCon);
                sqlComm.Parameters.AddWithValue("@HR_PublishPeriod", day);
                sqlComm.Parameters.AddWithValue("@HR_ID", GridView1.DataKeys[i].Value);
                try
                {
                    // The finally block closes the connection after every update, so it is
                    // reopened here for each later row. A failure on one row is shown as an alert,
                    // and the loop moves on to the next row.
                    if (sqlCon.State == ConnectionState.Closed)
                    {
                        sqlCon.Open();
                    }
                    sqlComm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Response.Write("<script>alert('对数据库的操作失败，详细信息:" + ex.Message.ToString() + "');</script>");
                }
                finally
                {
                    sqlCon.Close();
                }
            }
        }
        GridView1.DataBind();
    }
}
