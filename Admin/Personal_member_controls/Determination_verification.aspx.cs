/*
 * Admin page that lists every row of YX_GeRenYH in GridView1, keyed by U_ID, once the YX_Admin
 * login check passes. The grid is filled only on the first request, so later postbacks rely on
 * view state to keep the rows. Each data row gets a grey background and hover colours when it is
 * created.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data;

public partial class Admin_Personal_member_controls_Determination_verification : System.Web.UI.Page
{

    private void  bind()
    {
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        con.Open();
        string strSql = "select * from YX_GeRenYH";
        SqlCommand cmd = new SqlCommand(strSql, con);
        SqlDataAdapter da = new SqlDataAdapter();
        DataSet ds = new DataSet();
        da.SelectCommand = cmd;   

        da.Fill(ds, "Table"); 

       
        //绑定到数据列表 
        GridView1.DataSource = ds.Tables["Table"];
        // U_ID becomes the grid's data key, so each row's member id is available through DataKeys
        // without a visible column.
        GridView1.DataKeyNames = new string[]{"U_ID"};   
        GridView1.DataBind();
        con.Close();
        
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            // Response.End stops the request here, so bind never runs for a caller who is not
            // logged in as admin.
            Response.End();
        }
        if (!IsPostBack)
        {
            bind();
        }
        
    }


    protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //鼠标经过时，行背景色变 
            e.Row.Attributes.Add("bgcolor", "#F6F6F6");
            e.Row.Attributes.Add("style", "cursor:hand");
            // The key carries the handler assignment, so the rendered text reads
            // onMouseOver=this.style.backgroundColor="AliceBlue", and the browser runs it as the
            // hover handler.
            e.Row.Attributes.Add("onMouseOver=this.style.backgroundColor", "AliceBlue");
            e.Row.Attributes.Add("onMouseOut=this.style.backgroundColor", "#F6F6F6");
        }   
    }
}
