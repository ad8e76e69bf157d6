/*
 * Deletes the friendlinks row whose friend_id comes in the query string, then writes a script that
 * shows an alert and sends the browser back to admin_friendLink.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class admin_deleteFriendLink : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing friend_id converts to 0 and non-numeric text throws FormatException, so
        // nothing is deleted in that case.
        int frindLink_id = Convert.ToInt32(this.Page.Request.QueryString["friend_id"]);

        SqlConnection mycon21 = new SqlConnection(YXSQL.SQLConnString);
        mycon21.Open();
        SqlCommand mycom21 = new SqlCommand("delete from friendlinks where friend_id=@friend_id", mycon21);
        mycom21.Parameters.AddWithValue("@friend_id", frindLink_id);
        mycom21.ExecuteNonQuery();
        Response.Write("<script>alert('友情链接删除成功！');window.location='admin_friendLink.aspx';</script>");
    }
}
