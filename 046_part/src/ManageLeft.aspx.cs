/*
 * Runs the same first-load "admin" login check as the header frame and writes a parent-frame
 * redirect to Login.aspx on failure. MenList is a protected string the page markup can read, and
 * sb is a StringBuilder created fresh for each request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using cylaRex.BLL;
using cylaRex.Model;
using cylaRex.Web;

public partial class Member_Member_AgentPepole_ManageLeft : System.Web.UI.Page
{
    #region Fields

    protected string MenList = "";
    private StringBuilder sb = new StringBuilder();

    #endregion

    #region Override Methods

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (!DenyFunction.IsCheckedLogin("admin"))
            {
                Response.Write("<script language='javascript'>parent.location.href='../../../Login.aspx';</script>");
            }
        }
    }

    #endregion
}
