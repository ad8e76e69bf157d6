/*
 * Builds the jishijiting page from its stored template. The template text is fetched for the
 * current template id and passed through the CylaRexCMS tag passes, then the CylaRexArticle ones.
 * The final string is written straight to the response.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

public partial class jishijiting : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string DBConnStr = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        System.Data.SqlClient.SqlConnection salemyConn = new System.Data.SqlClient.SqlConnection(DBConnStr);
        // The connection is opened and closed at once, before any rendering. An unreachable
        // database or a bad "cylaRex" connection string throws here, and the page writes nothing.
        salemyConn.Open();
        salemyConn.Close();
        string strhtml = "";
        StringBuilder ExStr = new StringBuilder();
        CylaRexCMS jx1 = new CylaRexCMS();
        CylaRexArticle yxarticle1 = new CylaRexArticle();
        // Renders the jishijiting template. Here GetUserTag runs before the first ReplaceHtmlTag
        // pass, and each pass works on the previous output.
        strhtml = jx1.GetMob("jishijiting", jx1.TemplateID());
        strhtml = jx1.GetUserTag(strhtml);
        strhtml = jx1.ReplaceHtmlTag(strhtml);
        strhtml = jx1.GetStaticTag(strhtml);
        strhtml = jx1.ReplaceHtmlTag(strhtml);
        strhtml = yxarticle1.ReplaceHtmlTag(strhtml);
        strhtml = yxarticle1.ReplaceHtmlTag(strhtml);
        Response.Write(strhtml.ToString());
    }
}
