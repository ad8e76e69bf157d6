/*
 * Echoes the name query-string value back inside a small styled div, HTML-encoded so any markup in
 * it shows as text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Data.SqlClient;
using cylaRex.Web;
public partial class Member_AgencyCompany_CheckAgencyCompanyName : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string CompanyName = Request.QueryString["name"];
        // A missing name leaves the div empty.
        Response.Write("<div style='font-size: 12px;line-height: 20px;color: #999999;text-align: left;'>" + HttpUtility.HtmlEncode(CompanyName) + "</div>");
    }
}
