/*
 * Manages YX_QiuZu records in GridView1, with each row's TE_ID held in the grid's DataKeys and a
 * per-row checkbox named "cbi". Page_Load checks the "YX_Admin" login, sets the master title and
 * binds the grid on the first request only, so posted checkbox and dropdown values reach the
 * handlers. The header checkbox inverts every "cbi" box, and the actions then delete checked rows,
 * reset TE_Check to 0 on checked rows, or write dropdown choices into TE_Validity, each rebinding
 * the grid afterwards.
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

public partial class Admin_Admin_House_QiuZu : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        BindGridView BindGV = new BindGridView();
        BindGV.tishi(GridView1, Label1);
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            // The script redirects the parent window, and Response.End ends the request so no grid
            // or handler code runs after it.
            Response.Write(@"<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        Label Label = (Label)Master.FindControl("Label1");
        Label.Text = "房屋求租信息管理";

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
            // Here the checkbox is found on the row itself rather than in cell 0, and row i is
            // matched to DataKeys[i] for its TE_ID.
            CheckBox cb = (CheckBox)this.GridView1.Rows[i].FindControl("cbi");
            if (cb.Checked)
            {
                string cmdtext = "delete from YX_QiuZu where TE_ID=@id";

                SqlCommand thecmd = new SqlCommand(cmdtext, con);
                thecmd.Parameters.AddWithValue("@id", this.GridView1.DataKeys[i].Value);
                thecmd.ExecuteNonQuery();
            }
        }
        con.Close();
        Response.Write("<script>alert('删除成功！');</script>");
        GridView1.DataBind();
    }
    protected void cba_CheckedChanged1(object sender, EventArgs e)
    {

        foreach (GridViewRow row in GridView1.Rows)
        {
            CheckBox chk;
            // Inverting each "cbi" box means rows checked as [yes, no, yes] become [no, yes, no].
            chk = (CheckBox)row.Cells[0].FindControl("cbi");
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
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            con.Open();
        }

        catch (Exception err)
        {
            Response.Write("<script>alert('打开数据库连接失败，详细信息:" + err.Message.ToString() + "');</script>");
        }
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            int day;
            // DropDownList1 is taken from cell 6 of each row.
            DropDownList ddl = (DropDownList)GridView1.Rows[i].Cells[6].FindControl("DropDownList1");
            // Rows left on "选择" are skipped; other values must parse as integers, so choosing "7"
            // sets TE_Validity to 7 for that row's TE_ID.
            if (ddl.SelectedValue != "选择")
            {
                day = Convert.ToInt32(ddl.SelectedValue);
                SqlCommand cmd = new SqlCommand("update YX_QiuZu set TE_Validity=@day where TE_ID=@id", con);
                cmd.Parameters.AddWithValue("@day", day);
                cmd.Parameters.AddWithValue("@id", this.GridView1.DataKeys[i].Value);

                // Each update is caught on its own, so one failing row writes an alert and the
                // remaining rows are still processed.
                try
                {
                    cmd.ExecuteNonQuery();

                }
                catch (Exception err)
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


        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();
        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {

            CheckBox cb = (CheckBox)this.GridView1.Rows[i].FindControl("cbi");
            if (cb.Checked)
            {
                // Checked rows get TE_Check set to 0 over the one shared connection, and the grid
                // is rebound after it closes.
                string cmdtext = "update  YX_QiuZu set TE_Check=0 where TE_ID=@id";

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
