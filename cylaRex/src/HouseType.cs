/*
 * Builds an HTML select list of house types from the Config/HouseType.xml file, which is read
 * again on each call.
 */
using System.Data;
using System.Web;
using System.Xml.XPath;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Text;
public class HouseType
{
	public HouseType()
	{}
    public static string HouseStr()
    {
        StringBuilder HTStr= new StringBuilder();
        XPathDocument xPD = new XPathDocument(HttpContext.Current.Server.MapPath("~/Config/HouseType.xml"));
        XPathNavigator xPN = xPD.CreateNavigator();
        XPathNodeIterator xPI = xPN.Select("/House/info[@genre='HouseType']");
        HTStr.Append("<select id='HouseType' name='HouseType'>");
        while (xPI.MoveNext())
        {
            // For every info element whose genre is HouseType, each descendant element becomes one
            // option, with its value attribute as the option value and its text content as the
            // label; the false argument leaves the info element itself out.
            XPathNodeIterator xPIC = xPI.Current.SelectDescendants(XPathNodeType.Element, false);
            while (xPIC.MoveNext())
            {
                HTStr.Append("<option value='" + xPIC.Current.GetAttribute("value", "") + "'>" + xPIC.Current.Value + "</option>");
 
            }

        }
        HTStr.Append("</select>");

        return HTStr.ToString();
    }
}
