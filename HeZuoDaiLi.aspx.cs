/*
 * Builds the page from the stored template named HeZuoDaiLi and writes the resulting HTML straight
 * to the response. A YXSQL connection is opened before the template goes through repeated
 * tag-replacement passes by the CylaRexCMS and CylaRexArticle helpers. The finally block closes
 * that connection even if a pass throws.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Text;

public partial class HeZuoDaiLi : System.Web.UI.Page
{
    YXSQL Exsql = new YXSQL();
    protected void Page_Load(object sender, EventArgs e)
    {
        Exsql.Open();
        try
        {
        string _sHTML = "";
        StringBuilder sstr = new StringBuilder();
        CylaRexCMS hcms = new CylaRexCMS();
        CylaRexArticle haelist = new CylaRexArticle();

        _sHTML = hcms.GetMob("HeZuoDaiLi", hcms.TemplateID());
        _sHTML = hcms.GetUserTag(_sHTML);
        _sHTML = hcms.GetStaticTag(_sHTML);
        // Each pass works on the previous pass's output, so reordering these calls changes which
        // tags each replacer sees.
        _sHTML = hcms.ReplaceHtmlTag(_sHTML);
        _sHTML = haelist.ReplaceHtmlTag(_sHTML);
        _sHTML = haelist.GetUserTag(_sHTML);
        _sHTML = haelist.ReplaceHtmlTag(_sHTML);
        _sHTML = hcms.GetStaticTag(_sHTML);
        _sHTML = hcms.ReplaceHtmlTag(_sHTML);
        _sHTML = haelist.ReplaceHtmlTag(_sHTML);
        Response.Write(_sHTML.ToString());
        }
        finally
        {
            Exsql.Close();
        }
    }
}
