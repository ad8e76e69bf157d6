/*
 * Builds the page as one string: CylaRexCMS.GetMob is called with the key "ShowLpInfo" and the
 * current TemplateID, and its result goes through the GetUserTag, GetStaticTag and ReplaceHtmlTag
 * calls of CylaRexCMS and twice through CylaRexArticle.ReplaceHtmlTag. The result is written
 * unescaped to the response.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data.SqlClient;

public partial class Member_SellFlats_ShowLpInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string DBLink = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(DBLink);
        // Open throws when the database cannot be reached, so rendering starts only after a
        // connection has succeeded.
        conn.Open();
        conn.Close();
        String WebContent = "";
        StringBuilder Sql = new StringBuilder(); ;
        CylaRexCMS MyCms = new CylaRexCMS();
        CylaRexArticle MyArticle = new CylaRexArticle();
        WebContent = MyCms.GetMob("ShowLpInfo", MyCms.TemplateID());
        WebContent = MyCms.GetUserTag(WebContent);
        WebContent = MyCms.ReplaceHtmlTag(WebContent);

        WebContent = MyCms.GetStaticTag(WebContent);
        WebContent = MyCms.ReplaceHtmlTag(WebContent);

        WebContent = MyArticle.ReplaceHtmlTag(WebContent);
        WebContent = MyArticle.ReplaceHtmlTag(WebContent);
        Response.Write(WebContent.ToString());

    }
}
