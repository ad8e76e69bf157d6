/*
 * Maintains the YX_AreaBig table of area groups. GridView1 lists every row with paging, in-row
 * edit and delete, Button1 adds a row, and DropDownList1 picks a group name that XmlOpt stores
 * between requests. Each handler opens its own connection, runs one statement and closes it. Add
 * and delete then reload the page so the first-load branch of Page_Load rebinds the grid, while
 * paging rebinds directly.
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

public partial class Admin_YX_Area_System_Area : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // The grid and dropdown are filled only on first load; on postback they keep their
        // contents through view state, and filling again would add every name a second time.
        if (!IsPostBack)
        {
            DataBind();
            SqlDataReader sdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select YX_ID,YX_AreaBig from YX_AreaBig ");
            while (sdr.Read())
            {
                // Each item uses the group name (column 1) as both its text and its value, so the
                // stored selection is a name rather than a YX_ID.
                DropDownList1.Items.Add(new ListItem(sdr.GetString(1), sdr.GetString(1)));
            }
            sdr.Close();
            // The stored name is selected only when it still matches an item; a name whose row was
            // deleted leaves the first item selected.
            if (DropDownList1.Items.FindByValue(cylaRex.Web.XmlOpt.ReadXml() + "") != null) DropDownList1.SelectedValue = cylaRex.Web.XmlOpt.ReadXml();
        }
        // On every postback, whatever raised it, the current selection is written back before
        // Label1 reads it, so the label shows the new choice within the same request.
        if (IsPostBack) cylaRex.Web.XmlOpt.WriteXml(DropDownList1.SelectedValue.ToString());
        Label1.Text = cylaRex.Web.XmlOpt.ReadXml();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        int Paixu = 1;
        // An empty order box gives YX_Paixu 1; non-numeric text makes Convert.ToInt32 throw, and
        // nothing is inserted.
        if (string.IsNullOrEmpty(TextBox2.Text))
        {
            Paixu = 1;
        }
        else
        {
            Paixu = Convert.ToInt32(TextBox2.Text.ToString());
        }
        string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
        thisConnection.Open();
        string sql = "insert into YX_AreaBig(YX_AreaBig,YX_Paixu) values(@AreaBig," + Paixu + ")";
        System.Data.SqlClient.SqlCommand thisCommand = new System.Data.SqlClient.SqlCommand(sql, thisConnection);
        thisCommand.Parameters.AddWithValue("@AreaBig", CleanString.InputText(TextBox1.Text.ToString(), 50));
        thisCommand.ExecuteNonQuery();
        thisConnection.Close();
        Response.Write("<script>alert('添加成功');window.location.href='System_Area.aspx'</script>");
    }

    /// <summary>
    /// Loads all YX_AreaBig rows into a disconnected DataTable, so the connection can close before
    /// binding; YX_ID becomes the grid's data key.
    /// </summary>
    private void DataBind()
    {
        string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
        thisConnection.Open();
        System.Data.SqlClient.SqlDataAdapter thisAdapter = new System.Data.SqlClient.SqlDataAdapter("select * from YX_AreaBig", thisConnection);
        System.Data.DataTable thisTable = new System.Data.DataTable();
        thisAdapter.Fill(thisTable);
        thisConnection.Close();
        GridView1.DataSource = thisTable;
        GridView1.DataKeyNames = new string[] { "YX_ID" };
        GridView1.DataBind();
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // DataSource is set only inside DataBind, so a page change has to rebind or the new page
        // would have no rows to show.
        GridView1.PageIndex = e.NewPageIndex;
        DataBind();
    }
    protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // Label1 in the edited row holds the YX_ID, and TextBox3 and TextBox4 hold the new name
        // and order.
        string Area_ID = ((Label)GridView1.Rows[e.RowIndex].FindControl("Label1")).Text;
        string YX_AreaBig = ((TextBox)GridView1.Rows[e.RowIndex].FindControl("TextBox3")).Text;
        string YX_Paixu = ((TextBox)GridView1.Rows[e.RowIndex].FindControl("TextBox4")).Text;
        string sql = "update YX_AreaBig set YX_AreaBig=@AreaBig,YX_Paixu=@Paixu where YX_ID=" + Convert.ToInt32(Area_ID) + "";
        string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
        thisConnection.Open();
        System.Data.SqlClient.SqlCommand thisCommand = new System.Data.SqlClient.SqlCommand(sql, thisConnection);
        thisCommand.Parameters.AddWithValue("@AreaBig", YX_AreaBig);
        thisCommand.Parameters.AddWithValue("@Paixu", YX_Paixu);
        thisCommand.ExecuteNonQuery();
        thisConnection.Close();
        // Only an alert follows; the page is neither reloaded nor rebound here.
        Response.Write("<script>alert('修改成功');</script>");
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string Area_Name = ((Label)GridView1.Rows[e.RowIndex].FindControl("Label1")).Text;
        // Label1 in the row holds the YX_ID; a non-numeric value throws here, before any
        // connection is opened.
        string sql = "delete YX_AreaBig where YX_ID=" + Convert.ToInt32(Area_Name) + "";
        string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
        thisConnection.Open();
        System.Data.SqlClient.SqlCommand thisCommand = new System.Data.SqlClient.SqlCommand(sql, thisConnection);
        thisCommand.ExecuteNonQuery();
        thisConnection.Close();
        Response.Write("<script>alert('删除成功');window.location.href='System_Area.aspx';</script>");
    }
}
