/*
 * Exposes a static house-list method whose only statement returns an empty string, so callers get
 * no markup.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Xml.Xsl; 
public class NewsHouse
{
	public NewsHouse()
	{		
	}
    //房源信息
    public static string HouseList()
    {
        return string.Empty;
    }  
}
