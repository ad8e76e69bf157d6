/*
 * Sets the title of the premium community rental page on every request, postbacks included, and
 * does nothing else.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class YX_JingPinXQCZ : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.Title = "精品小区出租--安家房产网--专业的房产门户解决方案";
    }
}
