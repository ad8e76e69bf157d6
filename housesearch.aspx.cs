/*
 * Renders the "housesearch" template and writes it to the response. GetMob fetches it for the
 * current TemplateID(), then the user-tag, static-tag and ReplaceHtmlTag steps run in the order
 * shown, each taking the previous result. The connection sits in a using block, so it is disposed
 * even if a rendering step throws.
 */
using System;
using System.Configuration;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class housesearch : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string connectionString = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        using (SqlConnection conn = new SqlConnection(connectionString))
        {
        conn.Open();

        string Webcontent = "";
        StringBuilder content = new StringBuilder();

        CylaRexCMS houseCMS = new CylaRexCMS();
        CylaRexArticle houseAT = new CylaRexArticle();

        Webcontent = houseCMS.GetMob("housesearch", houseCMS.TemplateID());  //模板标志:housesearch
        Webcontent = houseCMS.GetUserTag(Webcontent);  //对{yx:user /}标签进行处理
        Webcontent = houseCMS.ReplaceHtmlTag(Webcontent); //处理HTML


        Webcontent = houseCMS.GetStaticTag(Webcontent);  //对{yx:static /}标签进行处理
        Webcontent = houseCMS.ReplaceHtmlTag(Webcontent); //处理HTML

        // The two CylaRexArticle passes run after every CylaRexCMS step, so they see text with the
        // user and static tags already replaced.
        Webcontent = houseAT.ReplaceHtmlTag(Webcontent); //处理版本
        Webcontent = houseAT.ReplaceHtmlTag(Webcontent);

        Response.Write(Webcontent.ToString());
        }
    }
}
