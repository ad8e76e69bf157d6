/*
 * Shows the YX_AgencyCompanyRegInfo rows whose AC_CheckFlag is 1 in GridView1, keyed by AC_ACID.
 * The admin login is checked on every request, postbacks included. A failure writes a script that
 * moves the parent frame to the admin index and ends the response. The grid is bound only on the
 * first request.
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

public partial class Admin_zhong_jie_gong_si_ischeck : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Unlike a first-request-only check, this runs on postbacks as well, so a lapsed login
        // stops any later event too.
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../admin/index.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            bind();
        }
    }

    private void bind()
    {
        
        SqlConnection myConnection = new SqlConnection(YXSQL.SQLConnString);
        myConnection.Open();
        string strSql = "select * from YX_AgencyCompanyRegInfo where AC_CheckFlag=1";
        SqlCommand myCommand = new SqlCommand(strSql, myConnection);
        SqlDataAdapter da = new SqlDataAdapter();
        DataSet ds = new DataSet();
        da.SelectCommand = myCommand;
        // Fill runs on the already open connection and leaves it open, hence the explicit Close
        // below.
        da.Fill(ds, "Table");

        this.GridView1.DataSource = ds.Tables["Table"];
        // AC_ACID is the grid's data key, reachable per row through DataKeys.
        this.GridView1.DataKeyNames = new string[] { "AC_ACID" };
        this.GridView1.DataBind();
        myConnection.Close();
    }
}
