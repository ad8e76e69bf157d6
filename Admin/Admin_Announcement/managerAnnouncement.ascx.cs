/*
 * Lists every announcement in a grid and deletes the rows whose boxes are ticked. bind loads the
 * table and sets announcement_id as the data key, which Button1_Click reads for each row to build
 * its delete. After deleting, it calls bind again so the grid shows what remains.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class managerAnnouncement : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            bind();
        }

    }

    private void bind()
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        SqlCommand com = new SqlCommand("select * from announcement", conn);
        SqlDataReader reader = com.ExecuteReader();
        GridView1.DataSource = reader;
        // DataKeys[i] then holds the id for Rows[i], which lets the delete loop match a ticked row
        // to its record.
        GridView1.DataKeyNames = new string[1] {"announcement_id"};//和BoundField中DataField属性相对应
        GridView1.DataBind();
        conn.Close();
    }
    protected void btnpublishNewAnnouncenment_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Admin_Announcement/admin_publishAnnouncement.aspx");
    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)      //全选
    {
        // Inverts each row's box on its own: ticked rows become unticked and the rest become
        // ticked, whatever CheckBox2's state.
        for (int i = 0;i<GridView1.Rows.Count;i++)
        {
            CheckBox checkb = (CheckBox)GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (!checkb.Checked)
                checkb.Checked = true;
            else
                checkb.Checked = false;
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        // One open connection serves every delete in the loop; a grid with nothing ticked runs no
        // command but still shows the success alert.
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox checkb = (CheckBox)GridView1.Rows[i].Cells[0].FindControl("CheckBox1");
            if (checkb.Checked)
            {
                SqlCommand com = new SqlCommand("delete from announcement where announcement_id=@announcement_id", conn);
                com.Parameters.AddWithValue("@announcement_id", GridView1.DataKeys[i].Value);
                com.ExecuteNonQuery();
            }
        }
        conn.Close();
        Response.Write("<script>alert('删除成功！');</script>");
        bind();
    }
}
