/*
 * Builds the page from the KeFuZhongXin template: it fetches the template text, runs the
 * CylaRexCMS and CylaRexArticle tag passes over it in a fixed order and writes the result. Exsql
 * is opened first and closed in the finally block, so it is closed even when a pass throws.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;

public partial class KeFuZhongXin : System.Web.UI.Page
{
    private YXSQL Exsql = new YXSQL();

    protected void Page_Load(object sender, EventArgs e)
    {
        Exsql.Open();
        try
        {
        string reStr = "";
        StringBuilder column = new StringBuilder();
        CylaRexCMS Exweb = new CylaRexCMS();
        CylaRexArticle Artiweb = new CylaRexArticle();
        reStr = Exweb.GetMob("KeFuZhongXin", Exweb.TemplateID());
        #region 基本信息
        // Each pass takes the previous pass's output, so the order decides which pass sees which
        // text.
        reStr = Exweb.GetUserTag(reStr);
        reStr = Exweb.GetStaticTag(reStr);
        reStr = Exweb.ReplaceHtmlTag(reStr);
        reStr = Artiweb.ReplaceHtmlTag(reStr);
        reStr = Artiweb.GetUserTag(reStr);
        reStr = Artiweb.ReplaceHtmlTag(reStr);
        reStr = Exweb.GetStaticTag(reStr);
        reStr = Exweb.ReplaceHtmlTag(reStr);
        reStr = Artiweb.ReplaceHtmlTag(reStr);
        #endregion
        Response.Write(reStr.ToString());
        }
        finally
        {
            Exsql.Close();
        }
    }
}
