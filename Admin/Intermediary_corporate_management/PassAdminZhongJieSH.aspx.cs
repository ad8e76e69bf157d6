/*
 * Lists agency company registration records in GridView1 for an administrator, who ticks each
 * row's CheckBox1 to act on it. A header checkbox inverts every tick. One button sets AC_CheckFlag
 * back to 0 for ticked rows and another deletes them. Each button pairs Rows[i] with DataKeys[i],
 * runs one parameterized command per ticked row over one connection, then rebinds the grid.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using TuPianChuLi;

public partial class Admin_Intermediary_corporate_management_PassZhongJie : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        BindGridView b = new BindGridView();
        b.tishi(GridView1, Label1);
        // A failed login check redirects the parent window to the admin index, and Response.End
        // ends the request so the bind below is skipped.
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        Label masterLabel = ((Label)Master.FindControl("Label1"));
        masterLabel.Text = "中介公司注册信息审核";
        // Postbacks skip the bind, so the ticks the user set are still on the rows when a button
        // handler reads them.
        if (!IsPostBack)
        {
            GridView1.DataBind();
        }
       
    }
    /// <summary>
    /// Each row is inverted on its own, so with row A ticked and row B unticked the result is A
    /// unticked and B ticked.
    /// </summary>
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox Checkbox1;
        foreach (GridViewRow gr in GridView1.Rows)
        {
            Checkbox1 = (CheckBox)gr.Cells[0].FindControl("CheckBox1");
            if (!Checkbox1.Checked)
            {
                Checkbox1.Checked = true;
            }
            else
            {
                Checkbox1.Checked = false;
            }



        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        SqlConnection str2 = new SqlConnection(YXSQL.SQLConnString);
        str2.Open();
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox Checkbox1 = (CheckBox)GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (Checkbox1.Checked == true)
            {
                // Clearing the flag undoes the value 1 that the approval page's button sets for
                // the same AC_ACID key.
                string sql = "update  YX_AgencyCompanyRegInfo set AC_CheckFlag =0 where AC_ACID=@AC_ACID";
                SqlCommand cmd = new SqlCommand(sql, str2);
                cmd.Parameters.AddWithValue("@AC_ACID", GridView1.DataKeys[i].Value ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }
        str2.Close();
        GridView1.DataBind();
    
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        SqlConnection str2 = new SqlConnection(YXSQL.SQLConnString);
        str2.Open();
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox Checkbox1 = (CheckBox)GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (Checkbox1.Checked == true)
            {
                string sql = "delete  from  YX_AgencyCompanyRegInfo where   AC_ACID=@AC_ACID";
                SqlCommand cmd = new SqlCommand(sql, str2);
                cmd.Parameters.AddWithValue("@AC_ACID", GridView1.DataKeys[i].Value ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }
        str2.Close();
        GridView1.DataBind();
    }
}
