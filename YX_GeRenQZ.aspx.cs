/*
 * Sets the browser title of the personal rental-request listing page on every load, postbacks
 * included; the page does nothing else.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class YX_GeRenQZ : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.Title = "个人求租列表--示例房产网--专业的房产门户解决方案";
    }
}
