/*
 * Deletes one announcement by the id in the query string, after the YX_Admin login check, then
 * redirects to the announcement management page. A failed check writes a script that sends the
 * parent window to the admin index and returns before the delete.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class admin_deleteAnnouncement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))                   //判断登陆用户名、权限代码是否存在
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            return;
        }

        //删除公告
        int announcementID = Convert.ToInt32(Request.QueryString["announcement_id"]);
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        SqlCommand com = new SqlCommand("delete  announcement where announcement_id =@announcement_id", conn);
        com.Parameters.AddWithValue("@announcement_id", announcementID);
        com.ExecuteNonQuery();
        conn.Close();
        Response.Redirect("../Admin_Announcement/admin_manageAnnouncement.aspx");

    }


}
