/*
 * Page whose code only guards access: on first load, when Session["GeRenLogin"] cast to string is
 * not "yes", it alerts, sends the browser to the login page and ends the response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Member_Member_AgentPepole_RegisterAgencyPeople : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if ((string)Session["GeRenLogin"] != "yes")
            {
                Response.Write("<script>alert('对不起，请登录！');window.location='../../logion.aspx';</script>");
                Response.End();
            }
        }
    }
}
