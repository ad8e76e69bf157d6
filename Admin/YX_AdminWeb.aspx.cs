/*
 * Page that checks the admin login and then reads YX_SysInfo, exposing the first row's sys_name
 * and sys_keywords through the public Title and KeyWord fields for the markup.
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

public partial class Admin_YX_AdminWeb : System.Web.UI.Page
{
    public string Title = "";
    public string KeyWord = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Unlike the top page, this check runs on postbacks too.
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../Admin/index.aspx';</script>");
            // Response.End stops the request here, so the database read below runs only for a
            // logged-in admin.
            Response.End();
        }
        string strcon = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection con = new SqlConnection(strcon);
        con.Open();
        string sql = "select * from YX_SysInfo";
        SqlCommand com = new SqlCommand(sql, con);
        SqlDataReader dr = com.ExecuteReader();
        if (dr.HasRows)
        {
            // Only the first row is used; with no rows both fields stay empty strings.
            if (dr.Read())
            {
                Title = dr["sys_name"].ToString();
                KeyWord = dr["sys_keywords"].ToString();
            }
        }
        dr.Close();
        con.Close();
    }
}
