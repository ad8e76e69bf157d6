/*
 * Only sets the rental-listing page title, on every request including postbacks, with no other
 * server-side logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class YX_SuoYouCZ : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Title = "房屋出租列表--示例房产网--专业的房产门户解决方案";
    }
}
