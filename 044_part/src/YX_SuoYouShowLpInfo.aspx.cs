/*
 * Builds the page from the stored template keyed "ShowLpInfo" and writes it straight to the
 * response. GetMob fetches the markup for the current TemplateID(), and the text then goes through
 * the user-tag step, the static-tag step and the ReplaceHtmlTag steps of both helper objects, in
 * the order shown, each taking the previous result. A connection from the "cylaRex" setting is
 * opened before rendering and closed after it.
 */
using System;
using System.Configuration;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
public partial class Member_SellFlats_ShowLpInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string connectionString = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(connectionString);
        conn.Open();

        string Webcontent = "";
        StringBuilder content = new StringBuilder();

        CylaRexCMS houseCMS = new CylaRexCMS();
        CylaRexArticle houseAT = new CylaRexArticle();

        // Every later step takes the string returned by the step before it, so reordering these
        // calls changes which tags are still present when each step runs.
        Webcontent = houseCMS.GetMob("ShowLpInfo", houseCMS.TemplateID());  //模板标志:ShowLpInfo
        Webcontent = houseCMS.GetUserTag(Webcontent);  //对{yx:user /}标签进行处理
        Webcontent = houseCMS.ReplaceHtmlTag(Webcontent); //处理HTML
        Webcontent = houseCMS.GetStaticTag(Webcontent);  //对{yx:static /}标签进行处理
        Webcontent = houseCMS.ReplaceHtmlTag(Webcontent); //处理HTML
        Webcontent = houseAT.ReplaceHtmlTag(Webcontent); //处理版本
        Webcontent = houseAT.ReplaceHtmlTag(Webcontent);
        Response.Write(Webcontent.ToString());
        // Close is reached only if nothing above throws.
        conn.Close();
    }
}
