/*
 * Lets an admin view and edit the NeiRong text stored in Pay_GuanLi. The first load copies the
 * text into TxtContent. Button1 writes the box back to the row with Pay_ID 1 through a
 * parameterised update and then reloads the page.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_OffLineAdmin : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../admin/index.aspx';</script>");
            Response.End();
        }
        // Loading only on the first request keeps a posted edit from being overwritten before
        // Button1_Click reads it.
        if (!IsPostBack)
        {
            string ConnString = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;//连接字符串

            SqlConnection conn = new SqlConnection(ConnString);

            conn.Open();

            SqlCommand com = new SqlCommand("select * from Pay_GuanLi", conn);

            SqlDataReader dr = com.ExecuteReader();

            // Each row returned overwrites the box, so the last row read is the one shown.
            while (dr.Read())
            {

                this.TxtContent.Text = dr["NeiRong"].ToString();

            }
            conn.Close();
        }

    }


    protected void Button1_Click(object sender, EventArgs e)
    {
        string aa = this.TxtContent.Text;
        string sql = "update  Pay_GuanLi set NeiRong=@NeiRong where Pay_ID=1";
        string conn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection cn = new SqlConnection(conn);
        cn.Open();
        SqlCommand com = new SqlCommand(sql, cn);
        // The text is passed as a parameter, so quotes and other SQL characters in it are stored
        // as typed.
        com.Parameters.AddWithValue("@NeiRong", aa);
        com.ExecuteNonQuery();
        // The script alerts and then reloads the page, whose first load reads the saved text back.
        Response.Write("<script language=javascript>window.alert('修改成功！');window.location.href='OffLineAdmin.aspx';</script>");
        cn.Close();


    }
}
