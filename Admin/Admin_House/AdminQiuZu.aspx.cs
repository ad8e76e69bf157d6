/*
 * Admin page for the YX_QiuZu table, keyed by TE_ID. Page_Load calls tishi on GridView1 and
 * Label1, redirects callers who fail the YX_Admin login check, sets the header label, and binds
 * the grid only on the first request so posted selections survive postback. Handlers read each
 * row's "cbi" checkbox or DropDownList1 and run one delete or update per selected row with the
 * DataKeys value at the same index. Each handler shares one connection across its loop, then
 * rebinds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_Admin_House_AdminQiuZu : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        TuPianChuLi.BindGridView bind = new TuPianChuLi.BindGridView();
        bind.tishi(GridView1, Label1);
        // The failing branch replaces the parent window's location and ends the response before
        // the header or any handler runs.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }

        ((Label)this.Master.FindControl("Label1")).Text = "房屋求租信息管理";
        if (!Page.IsPostBack)
        {
            GridView1.DataBind();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            // Finds "cbi" anywhere within the row, whereas the toggle handler searches only
            // Cells[0] for the same id.
            CheckBox cb = (CheckBox)GridView1.Rows[i].FindControl("cbi");
            if (cb.Checked)
            {
                string sq = "delete from YX_QiuZu where TE_ID=@ID";
                SqlCommand sda = new SqlCommand(sq, conn);
                sda.Parameters.AddWithValue("@ID", GridView1.DataKeys[i].Value);
                sda.ExecuteNonQuery();
            }
        }
        conn.Close();
        Response.Write("<script>alert('删除成功！');</script>");
        GridView1.DataBind();
    }
    /// <summary>
    /// Inverts every row's "cbi" box, so ticked rows become unticked and the rest become ticked.
    /// </summary>
    protected void cba_CheckedChanged1(object sender, EventArgs e)
    {
        CheckBox cb;
        foreach (GridViewRow row in GridView1.Rows)
        {
            cb = (CheckBox)row.Cells[0].FindControl("cbi");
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
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // If Open fails, the alert is written and the loop continues. Each update then throws on
        // the closed connection and is caught, which adds one alert per changed row.
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (Exception a)
        {
            Response.Write("<script>alert('打开数据库连接失败，详细信息:" + a.Message.ToString() + "');</script>");
        }

        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            // The validity dropdown is in Cells[6] of this grid. "选择" skips the row; other values
            // are parsed as integers.
            DropDownList DropDownList1 = (DropDownList)GridView1.Rows[i].Cells[6].FindControl("DropDownList1");
            if (DropDownList1.SelectedValue != "选择")
            {
                int day = Convert.ToInt32(DropDownList1.SelectedValue);
                // Picking 15 produces "set TE_Validity=15", with the row's TE_ID bound to @ID.
                SqlCommand cmd1 = new SqlCommand("update YX_QiuZu set TE_Validity=" + day + " where TE_ID=@ID", conn);
                cmd1.Parameters.AddWithValue("@ID", GridView1.DataKeys[i].Value);
                try
                {
                    cmd1.ExecuteNonQuery();
                }
                catch (Exception a)
                {
                    Response.Write("<script>alert('对数据库的操作失败，详细信息:" + a.Message.ToString() + "');</script>");
                }
            }
        }
        conn.Close();
        GridView1.DataBind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].FindControl("cbi");
            if (cb.Checked)
            {
                // Sets TE_Check to 1 on each ticked row; the alert is written even when no row was
                // ticked.
                string sq = "update  YX_QiuZu set TE_Check=1 where TE_ID=@ID";
                SqlCommand sda = new SqlCommand(sq, conn);
                sda.Parameters.AddWithValue("@ID", GridView1.DataKeys[i].Value);
                sda.ExecuteNonQuery();
            }
        }
        conn.Close();
        Response.Write("<script>alert('审核成功！');</script>");
        GridView1.DataBind();
    }
}
