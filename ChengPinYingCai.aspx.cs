/*
 * Renders the page as one string. The CylaRexCMS result for the key "ChengPinYingCai" passes
 * through the CylaRexCMS user tag, static tag and replace calls, then the CylaRexArticle calls,
 * then a second round of static tag and replace calls, and is written unescaped to the response.
 * The YXSQL object is opened before this chain and closed afterwards.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

public partial class ChengPinYingCai : System.Web.UI.Page
{
    #region YXSQL数据库连接类公共成员
    YXSQL Exsql = new YXSQL();
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        Exsql.Open();
        // The finally block makes Exsql.Close run even when one of the rendering calls throws.
        try
        {
        //初始化页面读取到的字符串
        String WebContent = "";
        StringBuilder Sql = new StringBuilder(); ;
        //创建技术类对象
        CylaRexCMS MyCms = new CylaRexCMS();
        CylaRexArticle MyArticle = new CylaRexArticle();
        //初始化内模板
        WebContent = MyCms.GetMob("ChengPinYingCai", MyCms.TemplateID());
        //读取动态标签
        WebContent = MyCms.GetUserTag(WebContent);
        //读取静态标签
        WebContent = MyCms.GetStaticTag(WebContent);
        //替换动态标签
        WebContent = MyCms.ReplaceHtmlTag(WebContent);
        WebContent = MyArticle.ReplaceHtmlTag(WebContent);
        //读取模板
        WebContent = MyArticle.GetUserTag(WebContent);
        //替换模板
        WebContent = MyArticle.ReplaceHtmlTag(WebContent);
        //替换静态
        WebContent = MyCms.GetStaticTag(WebContent);
        WebContent = MyCms.ReplaceHtmlTag(WebContent);
        WebContent = MyArticle.ReplaceHtmlTag(WebContent);


        Response.Write(WebContent.ToString());
        }
        finally
        {
            Exsql.Close();
        }
    }
}
