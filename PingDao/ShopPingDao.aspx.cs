using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class PingDao_ShopPingDao : System.Web.UI.Page
{
    /// <summary>
    /// Builds the shop channel page from the "ShopPingDao" template of the active theme and of the
    /// channel whose folder holds the page (a new channel's copy of ~/Product; 0 here). Each pass
    /// rewrites the output of the pass before it.
    /// </summary>
    YXSQL Exsql = new YXSQL();
    protected void Page_Load(object sender, EventArgs e)
    {
        Exsql.Open();
        try
        {
        string pd = "";
        System.Text.StringBuilder SQL = new System.Text.StringBuilder();
        CylaRexCMS PD = new CylaRexCMS();
        CylaRexArticle A = new CylaRexArticle();

        pd = A.GetArticleMob("ShopPingDao", A.DirChannelID(), PD.TemplateID());

        pd = PD.GetUserTag(pd);
        pd = PD.GetStaticTag(pd);
        pd = PD.ReplaceHtmlTag(pd);
        pd = A.ReplaceHtmlTag(pd);
        

        
        // The second round works on text the first round produced, so tags that first appear there
        // still get filled. Moving these calls changes which tags end up expanded.
        pd = A.GetUserTag(pd);
        pd = A.ReplaceHtmlTag(pd);
        pd = PD.GetStaticTag(pd);
        pd = PD.ReplaceHtmlTag(pd);
        pd = A.ReplaceHtmlTag(pd);
        

        Response.Write(pd.ToString());
        }
        finally
        {
            Exsql.Close();
        }
    }
}
