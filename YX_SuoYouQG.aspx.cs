/*
 * Sets the browser title of the house-wanted listing page when it loads; the page has no other
 * code-behind logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class YX_SuoYouQG :System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Page.Title = "房屋求购列表--易想房产网--专业的房产门户解决方案";
    }
}
