/*
 * Manages purchase requests in GridView1. The page title is set and BindGridView.tishi gets the
 * grid and Label6 on every request, and the grid is bound on the first one. Paging reloads all
 * rows from YX_SelectAllCoustomerSouce into a DataSet and binds them directly. The header check
 * box inverts each row's check box, and LinkButton1 writes each row's DropDownList1 choice to
 * CS_PublishDay in YX_QiuGou.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using TuPianChuLi;

public partial class Member_Member_User_YX_ManagerRequestSale : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        BindGridView bind = new BindGridView();
        bind.tishi(this.GridView1, this.Label6);
        Label a = (Label)Master.FindControl("Label1");
        a.Text = "房屋求购信息管理";
        if (!IsPostBack)
        {
            this.GridView1.DataBind();
        }
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new page index is set before binding, so DataBind shows the requested page of the
        // freshly filled table.
        this.GridView1.PageIndex = e.NewPageIndex;
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();
        SqlDataAdapter da = new SqlDataAdapter();
        da.SelectCommand = new SqlCommand("YX_SelectAllCoustomerSouce", con);
        da.SelectCommand.CommandType = CommandType.StoredProcedure;

        DataSet ds = new DataSet();
        da.Fill(ds, "Table");
        con.Close();
        this.GridView1.DataSource = ds.Tables["Table"];
        this.GridView1.DataBind();
    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox chbck;
        foreach (GridViewRow gr in this.GridView1.Rows)
        {
            chbck = (CheckBox)gr.Cells[0].FindControl("CheckBox1");
            if (chbck.Checked == false)
            {
                chbck.Checked = true;
            }
            else
            {
                chbck.Checked = false;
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
        catch (Exception e1)
        {
            Response.Write("<script>alert('打开数据库连接失败，详细信息:" + e1.Message.ToString() + "');</script>");
        }
        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {
            DropDownList dplist = (DropDownList)this.GridView1.Rows[i].Cells[7].FindControl("DropDownList1");
            // Rows left on the "选择" option are skipped; every other value must be integer text,
            // because Convert.ToInt32 parses it.
            if (dplist.SelectedValue != "选择")
            {
                int s = Convert.ToInt32(dplist.SelectedValue);
                // The day count goes into the command text as a number, while the row's data key
                // is passed as @CS_ID. For example, rows set to 30, "选择" and 7 produce two
                // updates.
                SqlCommand comm = new SqlCommand("update YX_QiuGou set CS_PublishDay=" + s + " where CS_ID=@CS_ID", con);
                comm.Parameters.AddWithValue("@CS_ID", Convert.ToString(this.GridView1.DataKeys[i].Value));
                // Each update has its own try, so a failing row shows an alert and the loop moves
                // on to the next row.
                try
                {
                    comm.ExecuteNonQuery();
                }
                catch (Exception e2)
                {
                    Response.Write("<script>alert('对数据库的操作失败，详细信息:" + e2.Message.ToString() + "');</script>");
                }
            }
        }
        con.Close();
        this.GridView1.DataBind();
    }
}
