/*
 * Builds the page from a stored template: the template is looked up by page name and the current
 * template ID, run through a fixed sequence of tag-replacement calls on CylaRexCMS and
 * CylaRexArticle, and the result is written directly to the response.
 */
using System;
using System.Text;
public partial class YX_DuanQiCZ : System.Web.UI.Page
{
    YXSQL Exsql = new YXSQL();
    
    /// <summary>
    /// 无参数构造函数
    /// </summary>
    public YX_DuanQiCZ() { }

    /// <summary>
    /// 载入
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The connection is opened before any template call and is closed and disposed only after
        // the output is written.
        Exsql.Open();//数据库操作打开
        string str = "";
        StringBuilder sb = new StringBuilder();
        CylaRexCMS Yh = new CylaRexCMS();//获取二手房配置类
        CylaRexArticle Ya = new CylaRexArticle();//获取文章配置类
        str = Yh.GetMob("YX_DuanQiCZ ", Yh.TemplateID());  //根据页面名及模版ID来获取模版页面内容
        str = Yh.GetUserTag(str); //获取会员信息来替换替换标签
        str = Yh.GetStaticTag(str); //获二手房网站的配置信息来替换系统标签
        str = Yh.ReplaceHtmlTag(str); //HTML转换函数
        str = Ya.ReplaceHtmlTag(str);
        str = Ya.GetUserTag(str); //替换会员信息
        str = Ya.ReplaceHtmlTag(str);
        str = Yh.GetStaticTag(str);
        str = Yh.ReplaceHtmlTag(str);
        str = Ya.ReplaceHtmlTag(str);//替换文章的标签
        Response.Write(str.ToString()); //执行输出
        Exsql.Close();//关闭数据库
        Exsql.Dispose();
    }
}
