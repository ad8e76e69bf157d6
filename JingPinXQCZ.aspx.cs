/*
 * Page class whose load handler has an empty body, so no server-side setup runs on load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class JingPinXQCZ : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
