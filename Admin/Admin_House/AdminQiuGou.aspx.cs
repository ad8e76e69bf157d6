/*
 * Manages the YX_QiuGou records shown in GridView1, where each row holds a CheckBox1 and a
 * DropDownList1 and the grid's DataKeys hold each row's CS_ID. Page_Load checks the "YX_Admin"
 * login through DenyFunction.IsCheckedLogin and binds the grid only on the first request. Each
 * bulk action walks GridView1.Rows by index i and uses DataKeys[i] as the key, so it acts only on
 * the rows of the page now shown. Checked rows are approved or deleted, dropdown choices become
 * new CS_PublishDay values, and each action rebinds the grid afterwards.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using TuPianChuLi;

public partial class Admin_Admin_House_AdminQiuGou : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        BindGridView BindGV = new BindGridView();
        BindGV.tishi(GridView1, Label6);
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            // The script moves the parent window, not just this frame, and Response.End stops the
            // request so no grid code or handler runs for a user who fails the check.
            Response.Write(@"<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        Label Label = (Label)Master.FindControl("Label1");
        Label.Text = "房屋求购信息管理";

        // Binding only on the first request leaves the posted checkbox and dropdown states in
        // place for the button handlers to read.
        if (!IsPostBack)
        {
            GridView1.DataBind();
        }
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        this.GridView1.PageIndex = e.NewPageIndex;
        // The next page is filled from the YX_SelectAllCoustomerSouce stored procedure into a
        // DataSet table named "Table", which becomes the grid's data source.
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();
        SqlDataAdapter da = new SqlDataAdapter();
        da.SelectCommand = new SqlCommand("YX_SelectAllCoustomerSouce", con);
        da.SelectCommand.CommandType = CommandType.StoredProcedure;
        DataSet ds = new DataSet();
        da.Fill(ds, "Table");
        con.Close();
        GridView1.DataSource = ds.Tables["Table"];
        GridView1.DataBind();
    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        // Each row's box is inverted rather than set to the header box's state, so rows checked as
        // [yes, no, yes] become [no, yes, no].
        foreach (GridViewRow row in GridView1.Rows)
        {
            CheckBox chk;
            chk = (CheckBox)row.Cells[0].FindControl("CheckBox1");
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
        catch (System.Exception err)
        {
            Response.Write("<script>alert('打开数据库连接失败，详细信息:" + err.Message.ToString() + "');</script>");
        }
        // DropDownList1 sits in cell 7 of each row.
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            int day;
            DropDownList ddl = (DropDownList)GridView1.Rows[i].Cells[7].FindControl("DropDownList1");
            // Rows left on the "选择" entry are skipped; any other entry must be an integer string,
            // so choosing "30" sets CS_PublishDay to 30 for that row's key.
            if (ddl.SelectedValue != "选择")
            {
                day = Convert.ToInt32(ddl.SelectedValue);
                SqlCommand cmd = new SqlCommand("update YX_QiuGou set CS_PublishDay=@day where CS_ID=@id", con);
                cmd.Parameters.AddWithValue("@day", day);
                cmd.Parameters.AddWithValue("@id", this.GridView1.DataKeys[i].Value);

                // Each update has its own try, so a failing row writes an alert and the loop goes
                // on with the remaining rows.
                try
                {
                    cmd.ExecuteNonQuery();

                }
                catch (System.Exception err)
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


            CheckBox cb = (CheckBox)this.GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            // Checked rows get cs_ischeck set to 1; all updates share the one connection opened
            // above.
            if (cb.Checked)
            {
                SqlCommand thecmd = new SqlCommand("update    YX_qiugou set cs_ischeck=1 where cs_ID=@id", con);
                thecmd.Parameters.AddWithValue("@id", this.GridView1.DataKeys[i].Value);
                thecmd.ExecuteNonQuery();
            }
        }
        GridView1.DataBind();
        con.Close();
        Response.Write("<script>alert('审核成功!');</script>");
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();
        for (int i = 0; i < this.GridView1.Rows.Count; i++)
        {
            CheckBox cb = (CheckBox)this.GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            // Each checked row is deleted by its DataKeys value; rows are removed one command at a
            // time with no transaction around them.
            if (cb.Checked)
            {


                SqlCommand thecmd = new SqlCommand("delete  from  YX_qiugou where cs_ID=@id", con);
                thecmd.Parameters.AddWithValue("@id", this.GridView1.DataKeys[i].Value);

                thecmd.ExecuteNonQuery();
            }
        }
        GridView1.DataBind();
        con.Close();
        Response.Write("<script>alert('删除成功!');</script>");
    }
}
