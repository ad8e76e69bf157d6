/*
 * Copies the site keywords, description and title from a CylaRexCMS instance into public fields on
 * every load, including postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Member_SellFlats_JinTaiHtml : System.Web.UI.Page
{
    public string keyWord;
    public string Desc;
    public string Title;

    protected void Page_Load(object sender, EventArgs e)
    {
        CylaRexCMS yx = new CylaRexCMS();
        keyWord = yx.cylaRex_KeysWord;
        Desc = yx.cylaRex_SiteExc;
        Title = yx.cylaRex_Title;
    }
}
