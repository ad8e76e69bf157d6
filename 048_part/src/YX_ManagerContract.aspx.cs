/*
 * Manages the contact list shown in GridView1. Every request passes the grid and Label2 to
 * BindGridView.tishi and sets the master title. The header check box inverts each row's check box,
 * and Button1 deletes every checked row from YX_TongXunLu by that row's data key.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TuPianChuLi;

public partial class Member_Member_User_YX_ManagerContract : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        BindGridView bind = new BindGridView();
        bind.tishi(this.GridView1, this.Label2);
        Label a = (Label)Master.FindControl("Label1");
        a.Text = "通讯录管理";
    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox chbck;
        foreach (GridViewRow gr in this.GridView1.Rows)
        {
            chbck = (CheckBox)gr.Cells[0].FindControl("CheckBox1");
            // Each row is flipped rather than set to the header's state: with row A checked and
            // row B unchecked, one click leaves A unchecked and B checked.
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
    protected void Button1_Click(object sender, EventArgs e)
    {
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();
        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {
            CheckBox cb = (CheckBox)this.GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (cb.Checked)
            {
                SqlCommand comm = new SqlCommand("delete from YX_TongXunLu where LA_ID=@LA_ID", con);
                // Row index i also indexes DataKeys, so the key belongs to the same row on the
                // current page; every delete shares the one open connection.
                comm.Parameters.AddWithValue("@LA_ID", Convert.ToString(this.GridView1.DataKeys[i].Value));
                comm.ExecuteNonQuery();
            }
        }
        con.Close();
        Response.Write("<script>alert('删除成功！');</script>");
        this.GridView1.DataBind();
    }
}
