/*
 * User control whose only state is a Column value that defaults to 1 and is set through the
 * write-only _Column property; its load handler does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_YX_CheckLogin : System.Web.UI.UserControl
{
    private int Column = 1;
    public int _Column
    {
        set 
        { 
            this.Column = value; 
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
