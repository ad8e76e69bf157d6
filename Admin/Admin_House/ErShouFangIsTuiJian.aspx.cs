/*
 * Flips the recommended flag of one YX_ChuShou row. After the admin login check, it reads id and
 * tuijian from the request and stores 0 when tuijian is "True" and 1 otherwise. It then redirects
 * to ErHouFangTuiJian.aspx.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.OleDb;
using System.Xml.XPath;
using System.Xml.Xsl;

public partial class Admin_Admin_House_ErShouFangIsTuiJian : System.Web.UI.Page
{
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A caller without the YX_Admin login gets a script that sends the parent frame to the
        // admin index, and the method returns before any update.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            return;
        }

        // Request[...] searches query string, form, cookies and server variables; a missing id or
        // tuijian makes ToString throw before the database is opened.
        string id = Request["id"].ToString();
        string tuijian = Request["tuijian"].ToString(); 
        string SqlString;

        Response.Write(HttpUtility.HtmlEncode(Request["id"].ToString()));
        Response.Write(HttpUtility.HtmlEncode(Request["tuijian"].ToString()));
        
        string connect = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(connect);
        conn.Open();
        // The comparison is exact and case-sensitive: "True" clears the flag, while "true",
        // "False" or an empty value sets it to 1.
        if (tuijian == "True")
        {
            SqlString = "update YX_ChuShou set House_IsCommend=0 where House_ID=@id";
           
        }
        else
        {
            SqlString = "update YX_ChuShou set House_IsCommend=1 where House_ID=@id";
           
        }
        Response.Write(SqlString);
        SqlCommand SqlCommand1 = new SqlCommand(SqlString, conn);
        // The id travels as a parameter, not as text joined into the SQL.
        SqlCommand1.Parameters.AddWithValue("@id", id);
        SqlCommand1.ExecuteNonQuery();
        conn.Close();
        Response.Redirect("ErHouFangTuiJian.aspx");
       
    }
}
