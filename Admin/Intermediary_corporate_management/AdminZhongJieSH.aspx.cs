/*
 * Lets an administrator act on agency company registration records listed in GridView1 by ticking
 * each row's CheckBox1. A header checkbox inverts every row's tick. One button sets AC_CheckFlag
 * to 1 for ticked rows and another deletes them. Both buttons pair Rows[i] with DataKeys[i], run
 * one parameterized command per ticked row over a single open connection, then rebind the grid to
 * show the result.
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

public partial class Admin_Intermediary_corporate_management_AdminZhongJieSH : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        BindGridView b = new BindGridView();
        b.tishi(GridView1, Label1);
        // If the login check fails, the script sends the parent window to the admin index and
        // Response.End stops the page, so nothing after this runs.
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        Label masterLabel = ((Label)Master.FindControl("Label1"));
        masterLabel.Text = "中介公司注册信息审核";
        // Binding only on the first request lets postbacks keep the rows and their ticks, which
        // the button handlers then read.
        if (!IsPostBack)
        {
            GridView1.DataBind();
        }
    }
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
    protected void Button1_Click(object sender, EventArgs e)
    {
        SqlConnection str2 = new SqlConnection(YXSQL.SQLConnString);
        str2.Open();
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox Checkbox1 = (CheckBox)GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (Checkbox1.Checked == true)
            {
                string sql = "update  YX_AgencyCompanyRegInfo set AC_CheckFlag =1 where AC_ACID=@AC_ACID";
                SqlCommand cmd = new SqlCommand(sql, str2);
                // A null key is sent as DBNull, and NULL never equals a key in SQL, so that
                // statement changes no row.
                cmd.Parameters.AddWithValue("@AC_ACID", GridView1.DataKeys[i].Value ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }
        str2.Close();
        GridView1.DataBind();
    }
    /// <summary>
    /// Each delete runs as its own statement with no transaction, so rows removed before a failure
    /// stay removed.
    /// </summary>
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
