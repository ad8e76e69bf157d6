/*
 * Moderates YX_pingLun records listed in GridView1, keyed by PL_ID through the grid's DataKeys.
 * Page_Load checks the "YX_Admin" login, sets the master page's Label1 title and binds the grid on
 * the first request only. The header checkbox inverts every row's CheckBox1, and the two buttons
 * then delete or approve the rows left checked on the current page, rebinding the grid when done.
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

public partial class Admin_Admin_House_ChuShouComment : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        BindGridView BindGV = new BindGridView();
        BindGV.tishi(GridView1, Label1);
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            // A failed check redirects the parent window to the admin index, and Response.End
            // keeps the rest of the page from running.
            Response.Write(@"<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        Label Label = (Label)Master.FindControl("Label1");
        Label.Text = "房屋出售评论管理";

        if (!IsPostBack)
        {
            GridView1.DataBind();
        }

    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {

        foreach (GridViewRow row in GridView1.Rows)
        {
            CheckBox chk;
            // Inverting rather than copying the header state means rows checked as [yes, no]
            // become [no, yes].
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
    protected void Button1_Click(object sender, EventArgs e)
    {

        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();
        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {
            CheckBox cb = (CheckBox)this.GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            // Each checked row is deleted by its PL_ID over one shared connection; the grid is
            // rebound only after the connection is closed.
            if (cb.Checked)
            {
                string cmdtext = "delete from YX_pingLun where PL_ID=@id";

                SqlCommand thecmd = new SqlCommand(cmdtext, con);
                thecmd.Parameters.AddWithValue("@id", this.GridView1.DataKeys[i].Value);
                thecmd.ExecuteNonQuery();
            }
        }
        con.Close();
        Response.Write("<script>alert('删除成功！');</script>");
        GridView1.DataBind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {

        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();
        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {
            CheckBox cb = (CheckBox)this.GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            // Approval sets PL_ISCHECK to 1 for each checked row, matched by the same DataKeys
            // index as the row.
            if (cb.Checked)
            {
                string cmdtext = "UPDATE YX_PINGLUN SET PL_ISCHECK=1 where PL_ID=@id";

                SqlCommand thecmd = new SqlCommand(cmdtext, con);
                thecmd.Parameters.AddWithValue("@id", this.GridView1.DataKeys[i].Value);
                thecmd.ExecuteNonQuery();
            }
        }
        con.Close();
        Response.Write("<script>alert('审核成功！');</script>");
        GridView1.DataBind();
    }
}
