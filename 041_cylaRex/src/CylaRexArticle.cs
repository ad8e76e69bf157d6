using System;
using System.Data.SqlClient;
using System.IO;
using System.Web;

/// <summary>
/// 模板引擎的文章部分。标签的解析(GetUserTag、GetStaticTag、ReplaceHtmlTag、TemplateID)
/// 与 CylaRexCMS 相同, 由其继承; 这里只加上频道文章模型的读取与文章静态页文件的处理。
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
            return Convert.ToString(cmd.ExecuteScalar());
        }
    }

    /// <summary>
    /// 文章(YX_ID)的静态页文件名; 尚未生成时为空字符串。
    /// </summary>
    public string GetHtmlFileName(string id)
    {
        int articleId;
        if (!int.TryParse(id, out articleId))
            return string.Empty;
        using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
        {
            conn.Open();
            SqlCommand cmd = new SqlCommand("select YX_URL from YX_CMSArticle where YX_ID=@YX_ID", conn);
            cmd.Parameters.AddWithValue("@YX_ID", articleId);
            return Convert.ToString(cmd.ExecuteScalar());
        }
    }

    /// <summary>
    /// 删除 ~/Html/ 下的文章静态页
    /// </summary>
    public void DelHtmlFile(string fileName)
    {
        fileName = Path.GetFileName(fileName ?? string.Empty);
        if (fileName == string.Empty)
            return;
        string path = Path.Combine(HttpContext.Current.Server.MapPath("~/Html"), fileName);
        if (File.Exists(path))
            File.Delete(path);
    }
}
