/*
 * The image-button handler echoes the HTML-encoded radiobutton request value. It then compares the
 * textfield3 value with the ValidateCode session entry and writes OK on a match.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Logo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void SitIn_Click(object sender, ImageClickEventArgs e)
    {
        Response.Write(HttpUtility.HtmlEncode(Request["radiobutton"]));
        object validateCode = Session["ValidateCode"];
        // The code is removed before the comparison, so a stored code is used up by one attempt
        // whether it matches or not.
        Session.Remove("ValidateCode");
        if (validateCode != null && object.Equals(Request["textfield3"], validateCode))
        {
            Response.Write("OK");
        }
    }
}
