/*
 * Adds a new announcement from the title and content boxes once they pass the checks, or returns
 * to the management page on give-up. Only the title and content are inserted; any other columns
 * take whatever the table supplies.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public partial class publishAnnouncement : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        
        String title = txtAnnouncementTitle.Text;
        String content = txtAnnouncementCentent.Text;
        //判断内容是否为空
        if (title.Length == 0)
        {
            Response.Write("<script language=javascript>alert('公告标题不能为空！')</script>");
            return ;
        }
        else if (content.Length == 0)
        {
            Response.Write("<script language=javascript>alert('公告内容不能为空！')</script>");
            return ;
        }
        //判断内容长度
        else if (content.Length <= 79)
        {
            Response.Write("<script language=javascript>alert('公告内容不能少于80字！')</script>");
            return ;
        }
        //发布公告
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        SqlCommand com = new SqlCommand("insert into announcement(announcement_title,announcement_content) values(@announcement_title,@announcement_content)", conn);
        com.Parameters.AddWithValue("@announcement_title", title);
        com.Parameters.AddWithValue("@announcement_content", content);
        com.ExecuteNonQuery();
        Response.Write("<script language=javascript>alert('公告发布成功！')</script>");

    }
    protected void btnGiveUp_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Admin_Announcement/admin_manageAnnouncement.aspx");
    }
}
