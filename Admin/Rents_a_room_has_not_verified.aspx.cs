/*
 * Lists YX_QiuZu rows whose TE_Check is 0 in GridView1 for a logged-in admin, loading them only on
 * the first request of the page.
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

public partial class Admin_Rents_a_room_has_not_verified : System.Web.UI.Page
{
    /// <summary>
    /// Fills an in-memory table named "Table" and binds it; TE_ID is set as the data key before
    /// DataBind so each row records its key.
    /// </summary>
    private void bind()
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        string sql = "select * from YX_QiuZu where TE_Check=0";
        SqlCommand cmd = new SqlCommand(sql, conn);
        SqlDataAdapter sda = new SqlDataAdapter();
        DataSet ds = new DataSet();
        sda.SelectCommand = cmd;
        sda.Fill(ds, "Table");
        GridView1.DataSource = ds.Tables["Table"];
        GridView1.DataKeyNames = new string[] { "TE_ID" };
        GridView1.DataBind();
        conn.Close();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // Without a YX_Admin login, a script redirects the parent frame and binding is
            // skipped.
            if (!DenyFunction.IsCheckedLogin("YX_Admin"))
            {
                this.Response.Write("<script language='javascript'>window.parent.location.href='../admin/index.aspx';</script>");
                return;
            }
            bind();
        }
    }
}
