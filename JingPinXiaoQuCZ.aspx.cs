/*
 * On the first request only, loads the HireHorseList template for the current template ID and
 * expands its user, static and HTML tags, running the static and HTML passes twice. It then writes
 * the page to the response, and postbacks write nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class JingPinXiaoQuCZ : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string _sHTML = "";
            CylaRexCMS hcms = new CylaRexCMS();
            _sHTML = hcms.GetMob("HireHorseList", hcms.TemplateID());
            _sHTML = hcms.GetUserTag(_sHTML);
            _sHTML = hcms.GetStaticTag(_sHTML);
            _sHTML = hcms.ReplaceHtmlTag(_sHTML);

            _sHTML = hcms.GetStaticTag(_sHTML);
            _sHTML = hcms.ReplaceHtmlTag(_sHTML);
            Response.Write(_sHTML.ToString());
        }
    }
}
