/*
 * Guards this admin page on every load, sending a visitor who fails the YX_Admin login check back
 * to the admin index.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Admin_Announcement_YX_MoreAnnouncement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))                   //判断登陆用户名、权限代码是否存在
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            // Stops the response so only the redirect script reaches the browser.
            Response.End();
        }
    }
}
