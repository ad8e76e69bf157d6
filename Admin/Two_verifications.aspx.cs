/*
 * Shows the YX_ChuShou rows whose House_IsCheck is 1 in GridView1, keyed by house_id. The admin
 * login is checked only on the first request, where a failure redirects the parent frame by script
 * and ends the response before bind() runs. A postback skips both the check and the rebind.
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


public partial class Admin_Two_verifications : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
            {
                Response.Write("<script language='javascript'>window.parent.location.href='../admin/index.aspx';</script>");
                // Ending the response here keeps bind() below from running without the login.
                Response.End();
            }
        }
        if (!IsPostBack)
        {
            bind();
        }
    }
    private void bind()
    {
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();

        string mysql = "select * from YX_ChuShou where House_IsCheck=1";




        SqlCommand myCommand = new SqlCommand(mysql, con);
        SqlDataAdapter myDAdapter = new SqlDataAdapter();
        DataSet myDs = new DataSet();
        myDAdapter.SelectCommand = myCommand;
        // The connection is already open, so Fill leaves it open and the Close below releases it.
        myDAdapter.Fill(myDs, "Table");

        GridView1.DataSource = myDs.Tables["Table"];
        // house_id becomes the grid's data key, readable per row through GridView1.DataKeys.
        GridView1.DataKeyNames = new string[] { "house_id" };
        GridView1.DataBind();

        con.Close();


    }
}
