/*
 * Serves the rental page by rendering its stored template and writing the string straight to the
 * response, with a YXSQL connection held in a field kept open while it renders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

public partial class YX_ZuFang : System.Web.UI.Page
{
    private YXSQL Exsql = new YXSQL();
    /// <summary>
    /// Renders the YX_ZuFang template. Each pass works on the previous one's output, and
    /// ReplaceHtmlTag runs again after GetUserTag and GetStaticTag.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Open comes before the try, so if it throws the finally never runs. Once it succeeds,
        // Close runs even when a rendering pass throws.
        Exsql.Open();
        try
        {
        string strhtml = "";
        StringBuilder ExStr = new StringBuilder();
        CylaRexCMS jx1 = new CylaRexCMS();
        CylaRexArticle yxarticle1 = new CylaRexArticle();
        strhtml = jx1.GetMob("YX_ZuFang", jx1.TemplateID());
        strhtml = jx1.ReplaceHtmlTag(strhtml);
        strhtml = yxarticle1.ReplaceHtmlTag(strhtml);
        strhtml = yxarticle1.GetUserTag(strhtml);
        strhtml = yxarticle1.ReplaceHtmlTag(strhtml);
        strhtml = jx1.GetStaticTag(strhtml);

        strhtml = jx1.ReplaceHtmlTag(strhtml);
        strhtml = yxarticle1.ReplaceHtmlTag(strhtml);
        Response.Write(strhtml.ToString());
        }
        finally
        {
            Exsql.Close();
        }
    }
}
