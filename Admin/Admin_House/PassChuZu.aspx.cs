/*
 * Admin page for comments in YX_pingLun, keyed by PL_ID. Page_Load calls tishi on GridView1 and
 * Label1, redirects callers who fail the YX_Admin login check, sets the header label, and binds
 * the grid on the first request. The delete and uncheck buttons loop over rows, read CheckBox1,
 * and run one command per ticked row over a shared connection before rebinding.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_Admin_House_PassChuZu : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        TuPianChuLi.BindGridView bind = new TuPianChuLi.BindGridView();
        bind.tishi(GridView1, Label1);
        // The redirect script targets window.parent, and Response.End stops processing so the
        // handlers never run for such a caller.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        
        ((Label)this.Master.FindControl("Label1")).Text = "房屋出租评论管理";
        if (!Page.IsPostBack)
        {
            GridView1.DataBind();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        // Rows[i] and DataKeys[i] line up, so each delete removes the comment whose box was read.
        // If no row is ticked, nothing is deleted, but the alert still appears.
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (cb.Checked)
            {
                string sq = "delete from YX_pingLun where PL_ID=@ID";
                SqlCommand sda = new SqlCommand(sq, conn);
                sda.Parameters.AddWithValue("@ID", GridView1.DataKeys[i].Value);
                sda.ExecuteNonQuery();
            }
        }
        conn.Close();
        Response.Write("<script>alert('删除成功！');</script>");
        GridView1.DataBind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (cb.Checked)
            {
                // Sets PL_ISCHECK to 0 on each ticked comment.
                string sq = "UPDATE YX_PINGLUN SET PL_ISCHECK=0 where PL_ID=@ID";
                SqlCommand sda = new SqlCommand(sq, conn);
                sda.Parameters.AddWithValue("@ID", GridView1.DataKeys[i].Value);
                sda.ExecuteNonQuery();
            }
        }
        conn.Close();
        Response.Write("<script>alert('取消审核成功！');</script>");
        GridView1.DataBind();
    }
    /// <summary>
    /// Flips each row's CheckBox1, so a mixed selection is inverted rather than made uniform.
    /// </summary>
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox cb;
        foreach (GridViewRow row in GridView1.Rows)
        {
            cb = (CheckBox)row.Cells[0].FindControl("CheckBox1");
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
}
