/*
 * Toggles BU_IsChecked for one YX_Building row. After the admin login check, it stores '0' when
 * shehe is "1" and '1' for any other value. It then redirects to ManagerHouseComments.aspx.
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

public partial class Admin_Admin_House_LouPanIsShenHe : System.Web.UI.Page
{
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without the YX_Admin login, the parent frame is sent to the admin index and no update
        // runs.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            return;
        }

        string id = Request["id"].ToString();
        string shehe = Request["shehe"].ToString();
        
        string connect = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(connect);
        conn.Open();
        string SqlCommand = "";
        // Example: shehe=1 writes '0', while shehe=0, shehe=2 or an empty value writes '1'.
        if (shehe == "1")
        {
           
            // The flag is written as the quoted text '0' or '1'.
            SqlCommand = "update YX_Building set BU_IsChecked='0' where BU_ID=@id";
            
        }
        else
        {
            SqlCommand = "update YX_Building set BU_IsChecked='1' where BU_ID=@id";
                   
        }
        SqlCommand SqlCommand1 = new SqlCommand(SqlCommand, conn);
        SqlCommand1.Parameters.AddWithValue("@id", id);
        SqlCommand1.ExecuteNonQuery();
        // Closed before Redirect, because Redirect ends the request and later lines never run.
        conn.Close();
        Response.Redirect("ManagerHouseComments.aspx");
       
    }
}
