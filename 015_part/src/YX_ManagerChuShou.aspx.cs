/*
 * Manages sale-listing rows shown in GridView1, with bulk selection, deletion and updates of
 * YX_ChuShou. On load, GridView1 and Label3 go to a helper, and the master page's Label1 gets the
 * page heading. A header checkbox flips each row's CheckBox1. The delete button removes every
 * checked row by its data key. The link button writes each row's DropDownList1 choice into
 * House_ReleaseDay. Both handlers reuse one open connection across the loop and then rebind the
 * grid.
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
        TuPianChuLi.BindGridView td = new TuPianChuLi.BindGridView();
        td.tishi(GridView1, Label3);   
        ((Label)Master.FindControl("Label1")).Text = "房屋出售信息管理";        
    }
    /// <summary>
    /// Each row is inverted on its own rather than set to one state, so a mix of checked and
    /// unchecked rows ends up swapped.
    /// </summary>
    protected void CheckBox2_CheckedChanged(object sender, System.EventArgs e)
    {
        CheckBox name;
        foreach (GridViewRow row in GridView1.Rows)
        {
            name = (CheckBox)row.Cells[0].FindControl("CheckBox1");
            if (name.Checked == false)
            {
                name.Checked = true;
            }
            else
            {
                name.Checked = false;
            }
        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        SqlConnection MyConnection;
        MyConnection = new SqlConnection(YXSQL.SQLConnString);
        MyConnection.Open();
        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {
            CheckBox cboxName;
            cboxName = (CheckBox)this.GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (cboxName.Checked == true)
            {
                string sql;
 

                sql = "delete from YX_ChuShou where House_ID=@House_ID";
                SqlCommand newDelete = new SqlCommand(sql, MyConnection);
                // DataKeys[i] matches Rows[i], so the key comes from the same row as the checked
                // box.
                newDelete.Parameters.AddWithValue("@House_ID", GridView1.DataKeys[i].Value);
                newDelete.ExecuteNonQuery();
     
            }
        }
        MyConnection.Close();
        // The alert is written even when no row was checked.
        Response.Write("<script>alert('删除成功！');</script>");
        GridView1.DataBind();
    }
  
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        SqlConnection MyConnection;
        MyConnection = new SqlConnection(YXSQL.SQLConnString);
        MyConnection.Open();
        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {
            DropDownList dropdownName;
            dropdownName = (DropDownList)this.GridView1.Rows[i].Cells[8].FindControl("DropDownList1");
            // "选择" is the placeholder entry; any other value must parse as an integer, or
            // Convert.ToInt32 throws.
            if (dropdownName.SelectedValue != "选择")
            {
                int name;
                name = Convert.ToInt32(dropdownName.SelectedValue);
                SqlCommand newmove = new SqlCommand("update YX_ChuShou set House_ReleaseDay=@House_ReleaseDay where House_ID=@House_ID", MyConnection);
                newmove.Parameters.AddWithValue("@House_ReleaseDay", name);
                newmove.Parameters.AddWithValue("@House_ID", GridView1.DataKeys[i].Value);
                newmove.ExecuteNonQuery();
            }
        }
        MyConnection.Close();
        GridView1.DataBind();
    }
}
