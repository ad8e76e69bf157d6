/*
 * Moderates YX_pingLun records listed in GridView1, keyed by PL_ID through the grid's DataKeys.
 * Page_Load checks the "YX_Admin" login, sets the master page's Label1 title and binds only on the
 * first request, so posted checkbox states survive into the button handlers. The header checkbox
 * inverts each row's CheckBox1, and the buttons delete or approve the rows left checked on the
 * current page.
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

public partial class Admin_Admin_House_ChuZuComment : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        BindGridView BindGV = new BindGridView();
        BindGV.tishi(GridView1, Label1);
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            // When the check fails, the parent window is sent to the admin index and Response.End
            // stops further processing.
            Response.Write(@"<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        Label Label = (Label)Master.FindControl("Label1");
        Label.Text = "房屋出租评论管理";

        if (!IsPostBack)
        {
            GridView1.DataBind();
        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {

        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();
        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {
            // Row i and DataKeys[i] refer to the same displayed row, so only rows on the current
            // page can be acted on.
            CheckBox cb = (CheckBox)this.GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (cb.Checked)
            {
                // Each checked row is deleted by its PL_ID over the one connection opened above;
                // the grid is rebound after the connection closes.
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
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {

        foreach (GridViewRow row in GridView1.Rows)
        {
            CheckBox chk;
            // Inverting means rows checked as [yes, no] turn into [no, yes] rather than all
            // matching the header.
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
    protected void Button2_Click(object sender, EventArgs e)
    {

        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();
        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {
            CheckBox cb = (CheckBox)this.GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (cb.Checked)
            {
                // Approval sets PL_ISCHECK to 1 for each checked row, using the same shared
                // connection.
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
