/*
 * On every request, asks DenyFunction whether the "admin" login holds and redirects to the
 * application-root logion.aspx when it does not.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Member_AgencyCompany_YX_Agentpeople : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("admin"))
        {
            Response.Redirect("~/logion.aspx");
        }
    }
}
