/*
 * Manages the member's contact list shown in GridView1. Each load passes the grid and Label2 to
 * TuPianChuLi.BindGridView.tishi. A header check box inverts every row's check box, and the delete
 * button removes the checked rows from YX_TongXunLu and rebinds the grid.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

public partial class Member_Member_User_YX_ManagerContract : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        TuPianChuLi.BindGridView bindGridView = new TuPianChuLi.BindGridView();
        bindGridView.tishi(GridView1, Label2);
        ((Label)Master.FindControl("Label1")).Text = "通讯录管理";
    }

    //反选所有行的复选框
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox chk;
        foreach (GridViewRow row in GridView1.Rows)
        {
            // This inverts each box rather than selecting all: a checked row becomes unchecked.
            chk = (CheckBox)row.Cells[0].FindControl("CheckBox1");
            if (!chk.Checked)
            {
                chk.Checked = true;
            }
            else
            {
                chk.Checked = false;
            }
        }
    }

    //删除选中的通讯录记录
    protected void Button1_Click(object sender, EventArgs e)
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox chk = (CheckBox)GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (chk.Checked)
            {
                SqlCommand cmd = new SqlCommand("delete from YX_TongXunLu where LA_ID=@LA_ID", conn);
                // DataKeys is indexed in step with Rows, so the grid's data key must be LA_ID. One
                // open connection serves every delete.
                cmd.Parameters.AddWithValue("@LA_ID", GridView1.DataKeys[i].Value ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }
        conn.Close();
        // The message is written however many rows were checked, including none.
        Response.Write("<script>alert('删除成功！');</script>");
        GridView1.DataBind();
    }
}
