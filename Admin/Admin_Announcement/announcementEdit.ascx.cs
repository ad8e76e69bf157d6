/*
 * Edits an existing announcement chosen by the announcement_id query value. The first load fills
 * the title and content boxes from the table. The edit button reads the id again, checks the
 * entered text and writes both columns back, and the give-up button returns to the management
 * page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class announcementEdit : System.Web.UI.UserControl
{
    /// <summary>
    /// Holds the id for the current request only; it starts at 0 on each postback, which is why
    /// btnEdit_Click reads the query string again.
    /// </summary>
    public int announcementID;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            announcementID = Convert.ToInt32( Request.QueryString["announcement_id"]);
            SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
            conn.Open();
            SqlCommand com = new SqlCommand("select announcement_title from announcement where announcement_id=@announcement_id", conn);
            com.Parameters.AddWithValue("@announcement_id", announcementID);
            // If no row has this id, ExecuteScalar returns null and the ToString call throws.
            String title = com.ExecuteScalar().ToString();
            // The command and its id parameter are reused for the second query.
            com.CommandText="select announcement_content from announcement where announcement_id=@announcement_id";
            String content= com.ExecuteScalar().ToString();
            txtAnnouncementTitle.Text = title;
            txtAnnouncementCentent.Text = content;
            conn.Close();
        }
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        announcementID = Convert.ToInt32(Request.QueryString["announcement_id"]);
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
        //修改公告
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        conn.Open();
        SqlCommand com = new SqlCommand("update  announcement set announcement_title=@announcement_title, announcement_content=@announcement_content  where announcement_id=@announcement_id",conn);
        com.Parameters.AddWithValue("@announcement_title", title);
        com.Parameters.AddWithValue("@announcement_content", content);
        com.Parameters.AddWithValue("@announcement_id", announcementID);
        com.ExecuteNonQuery();
        Response.Write("<script language=javascript>alert('公告修改成功！')</script>");
    }
    protected void btnGiveUp_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Admin_Announcement/admin_manageAnnouncement.aspx");
    }
}
