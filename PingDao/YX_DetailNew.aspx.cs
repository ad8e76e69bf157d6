/*
 * Adds one to an article's view count, reloads the article row and writes out the page that its
 * channel's template renders for it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

public partial class PingDao_YX_DetailNew : System.Web.UI.Page
{
    /// <summary>
    /// 文章内容页(Hope_ZiXun 的文章链接): 文章(YX_ID)经其频道的 "ArticleContent" 模型显示, 访问数加一。
    /// 频道目录(由 ~/Article、~/Product 复制)中的 YX_DetailNew.aspx 也用此文件。
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        SqlParameter id = new SqlParameter("@YX_ID", Convert.ToInt32(Request["YX_ID"]));
        // The count is raised before the row is read, so the page shows the visit that was just
        // counted.
        YXSQL.ExecuteNonQuery(CommandType.Text, "update YX_CMSArticle set YX_ViewNum=YX_ViewNum+1 where YX_ID=@YX_ID", id);
        DataTable dt = YXSQL.ExecuteFill(CommandType.Text, "select * from YX_CMSArticle where YX_ID=@YX_ID", new SqlParameter("@YX_ID", id.Value)).Tables[0];
        // An unknown id reads no row, and then nothing is written to the response.
        if (dt.Rows.Count > 0)
        {
            Response.Write(new CylaRexArticle().GetNewsHtml(dt.Rows[0], Convert.ToInt32(dt.Rows[0]["YX_ChannelID"])));
        }
    }
}
