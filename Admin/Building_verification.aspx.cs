/*
 * Shows YX_Building rows whose BU_isChecked is 1 in GridView1, querying only on the first request.
 * bind opens a connection, fills a DataSet through a SqlDataAdapter, binds the table with BU_ID as
 * the row key, then closes the connection.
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
using System.Data.SqlTypes;

public partial class Admin_Building_verification : System.Web.UI.Page
{
    private  void bind() 
    {
        SqlConnection cn = new SqlConnection(YXSQL.SQLConnString);
        cn.Open();
        string sql = "select * from YX_Building where BU_isChecked=1";
        SqlCommand cmd = new SqlCommand(sql, cn);
        SqlDataAdapter sda = new SqlDataAdapter();

        DataSet ds = new DataSet();

        sda.SelectCommand = cmd;
        // Fill loads the rows into a table named "Table", and the binding below reads it back by
        // that name.
        sda.Fill(ds, "Table");

        this.GridView1.DataSource = ds.Tables["Table"];
        // With BU_ID as the data key, grid events can get each row's building id through DataKeys.
        this.GridView1.DataKeyNames = new string[] { "BU_ID" };

        this.GridView1.DataBind();

        cn.Close();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack == false)
        { bind(); }
    }
    protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
    {
    }
}
