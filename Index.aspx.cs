using System;
using System.Text;
using System.Web;
using System.Web.UI;

/// <summary>
/// The site's home page, which the member and admin pages redirect to and no file held: it renders
/// the "Index" template the way YX_SystemHtml renders it into the static index.html.
/// </summary>
public partial class Index : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string strSql = "";
        CylaRexCMS yc = new CylaRexCMS();
        CylaRexArticle ya = new CylaRexArticle();
        strSql = yc.GetMob("Index", yc.TemplateID());//系统首发模板
        strSql = ya.GetUserTag(strSql);
        strSql = ya.ReplaceHtmlTag(strSql);
        strSql = yc.GetUserTag(strSql);
        strSql = yc.ReplaceHtmlTag(strSql);
        strSql = yc.GetStaticTag(strSql);
        strSql = yc.ReplaceHtmlTag(strSql);
        Response.Write(strSql);
    }
}
