/*
 * Code-behind for a page whose load handler is empty, so loading it runs no code from this class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Admin_Tag_FriendSite : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
