/*
 * Builds the page from the NewLouPan template by fetching it, running the CylaRexCMS and
 * CylaRexArticle tag passes in order on each other's output, and writing the result. A
 * SqlConnection from the cylaRex connection string is opened before the passes and closed after
 * them; the Close call is not in a finally block, so it runs only when every step before it
 * succeeds.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;

public partial class Member_SellFlats_NewLouPan : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        string connstr = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(connstr);
        conn.Open();

        string reStr = "";
        StringBuilder column = new StringBuilder();
        CylaRexCMS Exweb = new CylaRexCMS();
        CylaRexArticle Artiweb = new CylaRexArticle();
        reStr = Exweb.GetMob("NewLouPan", Exweb.TemplateID());
        #region 基本信息
        reStr = Exweb.GetUserTag(reStr);
        reStr = Exweb.ReplaceHtmlTag(reStr);
        reStr = Exweb.GetStaticTag(reStr);
        reStr = Exweb.ReplaceHtmlTag(reStr);
        reStr = Artiweb.ReplaceHtmlTag(reStr); 
        #endregion
        #region 清空无用标签
        //没有分页的情况，清除相关分页的标签
        reStr = Artiweb.ReplaceHtmlTag(reStr);
        #endregion
        conn.Close();
        Response.Write(reStr.ToString());
    }
}
