/*
 * Sets the browser title to the personal-sale list title on every load, including postbacks;
 * nothing else runs here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class YX_GeRenCS : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.Title = "个人出售列表--易想房产网--专业的房产门户解决方案";
    }
}
