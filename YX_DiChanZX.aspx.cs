/*
 * Renders the "YX_DiChanZX" template through the user-tag and static-tag steps, each followed by
 * ReplaceHtmlTag, and writes the result to the response. The Exsql connection is opened first and
 * closed in a finally block, so it is released even when rendering throws.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public partial class YX_DiChanZX : System.Web.UI.Page
{
    /// <summary>
    /// A new YXSQL object is created for each page instance, so each request opens and closes its
    /// own.
    /// </summary>
    YXSQL Exsql = new YXSQL();
    protected void Page_Load(object sender, EventArgs e)
    {
        Exsql.Open();
        try
        {
        string Webcontent = "";
        //模板内容
        StringBuilder content = new StringBuilder();

        CylaRexCMS houseCMS = new CylaRexCMS();
        CylaRexArticle houseAT = new CylaRexArticle();

        Webcontent = houseCMS.GetMob("YX_DiChanZX", houseCMS.TemplateID());  //模板标志:YX_DiChanZX
        Webcontent = houseCMS.GetUserTag(Webcontent);  //对{yx:user /}标签进行处理
        Webcontent = houseCMS.ReplaceHtmlTag(Webcontent); //处理HTML


        Webcontent = houseCMS.GetStaticTag(Webcontent);  //对{yx:static /}标签进行处理
        Webcontent = houseCMS.ReplaceHtmlTag(Webcontent); //处理HTML

        Response.Write(Webcontent.ToString());
        }
        finally
        {
            Exsql.Close();
        }
    }
}
