/*
 * Admin page for the YX_ChuShou table, keyed by House_ID. Page_Load calls tishi on GridView1 and
 * Label3, sends anyone who fails the YX_Admin login check back to the admin index, sets the master
 * page's header label, and binds the grid on the first request. Each button handler walks
 * GridView1's rows and reads that row's CheckBox1 or DropDownList1. For each selected row it runs
 * one delete or update over a single shared connection, using the DataKeys entry at the same
 * index. It then rebinds the grid so the list shows the new state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_Admin_House_AdminChuShou : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        TuPianChuLi.BindGridView bind = new TuPianChuLi.BindGridView();
        bind.tishi(GridView1, Label3);

        // The redirect is written as script that sets window.parent's location, so when this page
        // sits inside a frame the outer page moves. Response.End then stops Page_Load and the
        // event handlers from running for this request.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }

        ((Label)this.Master.FindControl("Label1")).Text = "房屋出售信息管理";
        // Binding only on the first request keeps the posted checkbox and dropdown states on
        // postback. Rebinding here would recreate the rows before the click handlers read them.
        if (!Page.IsPostBack)
        {
            GridView1.DataBind();
        }
    }


    /// <summary>
    /// Inverts each row's CheckBox1 rather than setting every box to one value. With rows 1 and 3
    /// of 3 ticked, only row 2 ends up ticked.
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
    protected void Button1_Click(object sender, EventArgs e)
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        // Rows[i] and DataKeys[i] share an index, so the House_ID bound to @ID belongs to the row
        // whose box was just read. With no ticked rows no command runs, but the alert is still
        // written.
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (cb.Checked)
            {
                string sq = "delete from YX_ChuShou where House_ID=@ID";
                SqlCommand sda = new SqlCommand(sq, conn);
                sda.Parameters.AddWithValue("@ID", GridView1.DataKeys[i].Value);
                sda.ExecuteNonQuery();

            }
        }
        conn.Close();
        Response.Write("<script>alert('删除成功！');</script>");
        GridView1.DataBind();
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            // DropDownList1 is looked up in Cells[8]. The value "选择" means no choice was made; any
            // other value must parse as an integer, or Convert.ToInt32 throws FormatException.
            DropDownList DropDownList1 = (DropDownList)GridView1.Rows[i].Cells[8].FindControl("DropDownList1");
            if (DropDownList1.SelectedValue != "选择")
            {
                int day = Convert.ToInt32(DropDownList1.SelectedValue);
                // Choosing 30 for a row produces "set House_ReleaseDay=30", with that row's key
                // bound to @ID.
                SqlCommand cmd1 = new SqlCommand("update YX_ChuShou set House_ReleaseDay=" + day + " where House_ID=@ID", conn);
                cmd1.Parameters.AddWithValue("@ID", GridView1.DataKeys[i].Value);
                cmd1.ExecuteNonQuery();
            }
        }
        conn.Close();
        GridView1.DataBind();
    }
    protected void LinkButton2_Click(object sender, EventArgs e)
    {

    }
    protected void LinkButton3_Click(object sender, EventArgs e)
    {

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
                // Sets house_ischeck to 1 on each ticked row; a row already at 1 stays at 1.
                string sq = "update  YX_ChuShou set house_ischeck =1 where House_ID=@ID";
                SqlCommand sda = new SqlCommand(sq, conn);
                sda.Parameters.AddWithValue("@ID", GridView1.DataKeys[i].Value);
                sda.ExecuteNonQuery();
            }
        }

        Response.Write("<script>alert('审核成功！');</script>");
        conn.Close();
        GridView1.DataBind();
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (cb.Checked)
            {
                // The loop is the same as in Button2_Click, but it sets house_iscommend, so one
                // click can flag several listings at once.
                string sq = "update  YX_ChuShou set house_iscommend=1  where House_ID=@ID";
                SqlCommand sda = new SqlCommand(sq, conn);
                sda.Parameters.AddWithValue("@ID", GridView1.DataKeys[i].Value);
                sda.ExecuteNonQuery();
            }
        }

        Response.Write("<script>alert('推荐成功！');</script>");
        conn.Close();
        GridView1.DataBind();
    }
}
