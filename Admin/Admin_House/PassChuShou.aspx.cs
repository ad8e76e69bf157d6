/*
 * Lists YX_pingLun records in GridView1 and lets an admin delete them or reset their check flag,
 * keyed by PL_ID through the grid's DataKeys. Page_Load checks the "YX_Admin" login, sets the
 * master page's Label1 title and binds the grid only on the first request. The header checkbox
 * inverts every row's CheckBox1, and both buttons then act on the rows left checked on the current
 * page before rebinding.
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

public partial class Admin_Admin_House_PassChuShou : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        BindGridView BindGV = new BindGridView();
        BindGV.tishi(GridView1, Label1);
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            // A failed check sends the parent window to the admin index, and Response.End prevents
            // the grid and handlers from running.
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
            // Each row's box flips, so rows checked as [yes, no] become [no, yes].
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
            // Checked rows are deleted one command at a time by PL_ID over the connection opened
            // above.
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
            if (cb.Checked)
            {
                // Unlike approval, this sets PL_ISCHECK to 0 for each checked row, and the alert
                // reports a cancelled check.
                string cmdtext = "UPDATE YX_PINGLUN SET PL_ISCHECK=0 where PL_ID=@id";

                SqlCommand thecmd = new SqlCommand(cmdtext, con);
                thecmd.Parameters.AddWithValue("@id", this.GridView1.DataKeys[i].Value);
                thecmd.ExecuteNonQuery();
            }
        }
        con.Close();
        Response.Write("<script>alert('取消审核成功！');</script>");
        GridView1.DataBind();
    }
}
