/*
 * Lets a member manage house-sale listings shown in GridView1, backed by the YX_ChuShou table.
 * Each row is matched to its database record through GridView1.DataKeys at the same row index,
 * which gives its House_ID. The delete button removes the checked rows, and the link button saves
 * each row's dropdown choice as House_ReleaseDay. Both handlers share one open connection across
 * the row loop and then rebind the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Member_Member_User_YX_ManagerHouse : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        TuPianChuLi.BindGridView g = new TuPianChuLi.BindGridView();
        g.tishi(this.GridView1, this.Label3);
        ((Label)Master.FindControl("Label1")).Text = "房屋出售信息管理";
    }
    /// <summary>
    /// Every row's CheckBox1 is flipped, whatever CheckBox2's own state is, so rows that were
    /// already checked become unchecked.
    /// </summary>
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        //全选时调用方法
        foreach (GridViewRow dr in GridView1.Rows)
        {
            CheckBox cb = (CheckBox)dr.Cells[0].FindControl("CheckBox1");
            if (!cb.Checked)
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
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();//连接数据库
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox delette = (CheckBox)(GridView1.Rows[i].Cells[0].FindControl("CheckBox1"));
            if (delette.Checked)
            {
                string sql = "delete from YX_ChuShou where House_ID=@House_ID";
                SqlCommand cmd = new SqlCommand(sql, con);
                // DataKeys[i] belongs to the same row i whose checkbox was read, so the House_ID
                // deleted is that row's key.
                cmd.Parameters.AddWithValue("@House_ID", this.GridView1.DataKeys[i].Value);
                cmd.ExecuteNonQuery();//删除
            }
        }
        con.Close();//关闭数据库
        // The alert is written even when no row was checked.
        Response.Write("<script>alert('删除成功！');</script>");
        GridView1.DataBind();
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();//连接数据库
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {

            DropDownList ddl = (DropDownList)(GridView1.Rows[i].Cells[8].FindControl("DropDownList1"));
            int releasday;
            // Rows left on the "选择" option are skipped; any other value must parse as an integer,
            // or Convert.ToInt32 throws.
            if (ddl.SelectedValue != "选择")
            {
                releasday = Convert.ToInt32(ddl.SelectedValue);
                SqlCommand cmd = new SqlCommand("update YX_ChuShou set House_ReleaseDay=@ReleaseDay where House_ID=@House_ID", con);
                cmd.Parameters.AddWithValue("@ReleaseDay", releasday);
                cmd.Parameters.AddWithValue("@House_ID", Convert.ToString(this.GridView1.DataKeys[i].Value));
                cmd.ExecuteNonQuery();
            }
        }
        con.Close();//关闭数据库
        // Rebinding shows the saved values.
        this.GridView1.DataBind();

    }
}
