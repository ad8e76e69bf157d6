/*
 * Clears the admin, GeRenLogin and Gerenadmin session entries on every request, postbacks
 * included. It then writes a script sending the parent frame to the site's Index.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Member_AgencyCompany_Logout : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["admin"] = null;
        Session["GeRenLogin"] = null;
        Session["Gerenadmin"] = null;
       
        Response.Write("<script language='javascript'>parent.location.href='../../../Index.aspx';</script>");
    }
}
