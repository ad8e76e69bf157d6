/*
 * Extends the CMS tag engine with article pages. It reads a channel's article template, fills it
 * with one article row and that article's comments, and resolves the site's tags both before and
 * after the article fields go in. It also finds the channel that owns the current page's folder,
 * and it looks up or deletes an article's static file under ~/Html.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Web;

/// <summary>
/// 模板引擎的文章部分。标签的解析(GetUserTag、GetStaticTag、ReplaceHtmlTag、TemplateID)
/// 与 CylaRexCMS 相同, 由其继承; 这里只加上频道文章模型的读取、文章内容页的填充与文章静态页文件的处理。
/// 文章静态页由 Admin/Yx_GetNewsHTML 生成在 ~/Html/ 下, 文件名记在 YX_CMSArticle.YX_URL。
/// </summary>
public class CylaRexArticle : CylaRexCMS
{
    public CylaRexArticle()
    {
    }

    /// <summary>
    /// 得到频道的文章模型(YX_CMSModel 中名称为 name、属于该频道与该样式模版的一条)
    /// </summary>
    public string GetArticleMob(string name, int channelId, int templateId)
    {
        using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
        {
            conn.Open();
            SqlCommand cmd = new SqlCommand("select YX_CMSContent from YX_CMSModel where YX_CMSModelName=@name and ChannelID=@ChannelID and YX_TemplateType=@TemplateType", conn);
            cmd.Parameters.AddWithValue("@name", name);
            cmd.Parameters.AddWithValue("@ChannelID", channelId);
            cmd.Parameters.AddWithValue("@TemplateType", templateId);
            // When no template row matches, ExecuteScalar returns null and Convert.ToString turns
            // that into an empty string.
            return Convert.ToString(cmd.ExecuteScalar());
        }
    }

    /// <summary>
    /// 文章内容页: 频道(channelId)的 "ArticleContent" 模型填入文章 dr(YX_ID、YX_NewsTitle、YX_Content、
    /// YX_Addtime、YX_ViewNum)与其评论(#News_Ping#)。Admin/YX_GetNewsHtml 的静态页与 YX_DetailNew.aspx 共用。
    /// </summary>
    public string GetNewsHtml(DataRow dr, int channelId)
    {
        string YX_ID = dr["YX_ID"].ToString();
        StringBuilder cc1 = new StringBuilder();
        SqlConnection conn;
        //==========cylarex连接数据库=========================
        string connstring = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        conn = new SqlConnection(connstring);
        conn.Open();
        // Comments belong to the article whose YX_ID they hold in GuanLian; each one becomes a
        // nested table of name, text and time.
        string sqlStr = "select * from NewsPingLun where GuanLian=" + YX_ID + "";
        SqlCommand cmd = new SqlCommand(sqlStr, conn);
        SqlDataReader dr1 = cmd.ExecuteReader(CommandBehavior.CloseConnection);
        cc1.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
        cc1.Append("<tr>");
        int iii = 1;
        while (dr1.Read())
        {
            cc1.Append("<td><table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px'>");
            cc1.Append("<tr>");
            cc1.Append("<td>" + dr1["Pname"] + "</td>");
            cc1.Append("<td>" + dr1["NeiRong"] + "</td>");
            cc1.Append("<td>" + dr1["SiJian"] + "</td>");
            cc1.Append("</tr>");
            cc1.Append("</table>");
            cc1.Append("</td>");
            // Any integer modulo 1 is 0, so a row break follows every comment and each comment
            // sits on its own row.
            if (iii % 1 == 0)
            {
                cc1.Append("</tr><tr>");
            }
            iii++;
        }
        cc1.Append("</tr>");
        cc1.Append("</table>");
        dr1.Close();
        conn.Close();
        string mob = "";
        mob = GetArticleMob("ArticleContent", channelId, TemplateID());
        // Tags in the template are resolved before the article fields are inserted and again
        // afterwards, so tags inside the title or content are resolved too.
        mob = GetUserTag(mob);
        mob = ReplaceHtmlTag(mob);
        mob = GetStaticTag(mob);
        mob = mob.Replace("#News_Ping#", cc1.ToString());
        mob = mob.Replace("#News_title#", dr["YX_NewsTitle"].ToString());
        mob = mob.Replace("#News_Addtime#", dr["YX_Addtime"].ToString());
        mob = mob.Replace("#News_ReadNums#", dr["YX_ViewNum"].ToString());
        mob = mob.Replace("#News_Content#", dr["YX_Content"].ToString());
        mob =mob.Replace("#News_ID#",YX_ID);
        mob = GetUserTag(mob);
        mob = ReplaceHtmlTag(mob);
        mob = GetStaticTag(mob);
        return mob;
    }

    /// <summary>
    /// 当前页所在目录的频道(YX_ChannelDir; 新建内部频道时其目录从 ~/Article 或 ~/Product 复制), 站点级目录为 0。
    /// </summary>
    public int DirChannelID()
    {
        using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
        {
            conn.Open();
            SqlCommand cmd = new SqlCommand("select YX_ID from YX_Channel where YX_ChannelDir=@dir", conn);
            // For a page at D:\site\Article1\YX_DetailNew.aspx the folder name is "Article1"; if
            // no channel matches, ExecuteScalar is null and Convert.ToInt32 turns it into 0.
            cmd.Parameters.AddWithValue("@dir", Path.GetFileName(Path.GetDirectoryName(HttpContext.Current.Request.PhysicalPath)));
            return Convert.ToInt32(cmd.ExecuteScalar());
        }
    }

    /// <summary>
    /// 文章(YX_ID)的静态页文件名; 尚未生成时为空字符串。
    /// </summary>
    public string GetHtmlFileName(string id)
    {
        int articleId;
        // A non-numeric id returns an empty name without touching the database.
        if (!int.TryParse(id, out articleId))
            return string.Empty;
        using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
        {
            conn.Open();
            SqlCommand cmd = new SqlCommand("select YX_URL from YX_CMSArticle where YX_ID=@YX_ID", conn);
            cmd.Parameters.AddWithValue("@YX_ID", articleId);
            // A missing article or a null YX_URL also gives an empty string.
            return Convert.ToString(cmd.ExecuteScalar());
        }
    }

    /// <summary>
    /// 删除 ~/Html/ 下的文章静态页
    /// </summary>
    public void DelHtmlFile(string fileName)
    {
        // Only the last path segment is kept, so "sub/a.html" deletes ~/Html/a.html; an empty or
        // null name does nothing.
        fileName = Path.GetFileName(fileName ?? string.Empty);
        if (fileName == string.Empty)
            return;
        string path = Path.Combine(HttpContext.Current.Server.MapPath("~/Html"), fileName);
        // A file that is already gone is skipped.
        if (File.Exists(path))
            File.Delete(path);
    }
}
