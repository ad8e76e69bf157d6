/*
 * Manages the YX_QuYu areas of one YX_AreaBig group, whose id arrives as the Bid query value on
 * every request. First load binds GridView1 to that group's areas and looks up the group's name,
 * keeping it in ViewState because the lookup is skipped on postbacks. Button1 inserts a new area
 * under that group, row edit and delete change single rows by Area_ID, and each write reloads the
 * page with the same Bid. RowDataBound turns the stored 0/1 key into readable labels.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_YX_Area_ZhiJiYeMian : System.Web.UI.Page
{
    /// <summary>
    /// Read from Bid on every request; a missing value gives 0.
    /// </summary>
    public int YX_ID = 0;
    /// <summary>
    /// Group name used on insert; restored from ViewState each request and set from the database
    /// only on first load.
    /// </summary>
    public string BigName = "";
    protected void Page_Load(object sender, EventArgs e)
    {

        YX_ID = Convert.ToInt32(Request.QueryString["Bid"]);
        BigName = Convert.ToString(ViewState["BigName"]);
        if (!IsPostBack)
        {

            DataBind();
            string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
            System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
            thisConnection.Open();
            string sql = "select * from YX_AreaBig where YX_ID=" + YX_ID + "";
            System.Data.SqlClient.SqlCommand thisCommand = new System.Data.SqlClient.SqlCommand(sql, thisConnection);
            System.Data.SqlClient.SqlDataReader objReader = thisCommand.ExecuteReader();
            // If no group has this id, BigName stays empty, nothing is put in ViewState, and later
            // inserts store an empty YX_BigName.
            if (objReader.Read())
            {

                BigName = objReader["YX_AreaBig"].ToString();
                ViewState["BigName"] = BigName;

            }
            objReader.Close();
            thisConnection.Close();
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        int Paixu = 1;
        if (string.IsNullOrEmpty(TextBox3.Text))
        {
            Paixu = 1;
        }
        else
        {
            // Empty order text gives 1; non-numeric text throws before the insert runs.
            Paixu = Convert.ToInt32(TextBox3.Text.ToString());
        }
        string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
        thisConnection.Open();
        // New areas always start with YX_Key 0, shown as closed until IsKaiqi.aspx toggles it; the
        // group name is copied into YX_BigName alongside the group id.
        string sql = "insert into YX_QuYu(YX_AreaBig,Area_Name,YX_Paixu,YX_Key,YX_County,YX_BigName) values("+YX_ID+",@AreaName," + Paixu + ",0,@County,@BigName)";
        System.Data.SqlClient.SqlCommand thisCommand = new System.Data.SqlClient.SqlCommand(sql, thisConnection);
        thisCommand.Parameters.AddWithValue("@AreaName", TextBox1.Text.ToString());
        thisCommand.Parameters.AddWithValue("@County", TextBox2.Text.ToString());
        thisCommand.Parameters.AddWithValue("@BigName", BigName);
        thisCommand.ExecuteNonQuery();
        thisConnection.Close();
        Response.Write("<script>alert('添加成功');window.location.href='ZhiJiYeMian.aspx?Bid=" + YX_ID + "'</script>");
    }

    private void DataBind()
    {
        string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
        thisConnection.Open();
        // Only areas whose YX_AreaBig equals the current group id are listed, and Area_ID becomes
        // the data key.
        System.Data.SqlClient.SqlDataAdapter thisAdapter = new System.Data.SqlClient.SqlDataAdapter("select * from YX_QuYu where YX_AreaBig=" + YX_ID + "", thisConnection);
        System.Data.DataTable thisTable = new System.Data.DataTable();
        thisAdapter.Fill(thisTable);
        GridView1.DataSource = thisTable;
        GridView1.DataKeyNames = new string[] { "Area_ID" };
        GridView1.DataBind();
        thisConnection.Close();
    }


    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Label1 in the row holds the Area_ID; a non-numeric value throws before the delete runs.
        string Area_ID = ((Label)GridView1.Rows[e.RowIndex].FindControl("Label1")).Text;
        string sql = "delete YX_QuYu where Area_ID=" + Convert.ToInt32(Area_ID) + "";
        string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
        thisConnection.Open();
        System.Data.SqlClient.SqlCommand thisCommand = new System.Data.SqlClient.SqlCommand(sql, thisConnection);
        thisCommand.ExecuteNonQuery();
        thisConnection.Close();
        // Reloading with the same Bid rebuilds the grid for the same group.
        Response.Write("<script>alert('删除成功');window.location.href='ZhiJiYeMian.aspx?Bid=" + YX_ID + "'</script>");
    }
    protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string Area_ID = ((Label)GridView1.Rows[e.RowIndex].FindControl("Label1")).Text;
        // TextBox4 supplies the new Area_Name, TextBox5 the order and TextBox6 the county;
        // YX_BigName and the group id are not changed.
        string YX_Bigname = ((TextBox)GridView1.Rows[e.RowIndex].FindControl("TextBox4")).Text;
        string YX_Paixu = ((TextBox)GridView1.Rows[e.RowIndex].FindControl("TextBox5")).Text;
        string YX_County = ((TextBox)GridView1.Rows[e.RowIndex].FindControl("TextBox6")).Text;
        string sql = "update YX_QuYu set Area_Name=@AreaName,YX_Paixu=@Paixu,YX_County=@County where Area_ID=" + Convert.ToInt32(Area_ID) + "";
        string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
        thisConnection.Open();
        System.Data.SqlClient.SqlCommand thisCommand = new System.Data.SqlClient.SqlCommand(sql, thisConnection);
        thisCommand.Parameters.AddWithValue("@AreaName", YX_Bigname);
        thisCommand.Parameters.AddWithValue("@Paixu", YX_Paixu);
        thisCommand.Parameters.AddWithValue("@County", YX_County);
        thisCommand.ExecuteNonQuery();
        thisConnection.Close();
        Response.Write("<script>alert('修改成功');window.location.href='ZhiJiYeMian.aspx?Bid=" + YX_ID + "'</script>");
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Each call walks all rows in GridView1.Rows rather than only e.Row; text already
        // converted matches neither "1" nor "0", so a row visited again keeps its label.
        foreach (GridViewRow Gr in GridView1.Rows)
        {
            HyperLink lin = (HyperLink)Gr.Cells[3].FindControl("HyperLink1");
            if (lin.Text=="1")
            {
                lin.Text = "已开启";
            }
                
            // Values other than 1 and 0 are left as they are.
            if (lin.Text=="0")
            {
                lin.Text = "关闭";
            }

        }
    }
}
