/*
 * Shows one announcement, picked by the announcement_id query value, in a repeater and adds one to
 * its hit count. Both the read and the update run on the first load only, so postbacks don't count
 * the view again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class announcementDetail : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int announcementID = Convert.ToInt32(Request.QueryString["announcement_id"]);
            SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
            conn.Open();
            SqlCommand com = new SqlCommand("select * from announcement where announcement_id=@announcement_id", conn);
            com.Parameters.AddWithValue("@announcement_id", announcementID);
            SqlDataReader reader = com.ExecuteReader();
            Repeater1.DataSource = reader;
            Repeater1.DataBind();
            // The reader is closed before the update, which reuses this command and its id
            // parameter on the same connection.
            reader.Close();
            //客户页面的直接点击数添加1
            com.CommandText = "update announcement set announcement_hit=announcement_hit+1 where announcement_id=@announcement_id";
            com.ExecuteNonQuery();
            conn.Close();
        }
    }
}
