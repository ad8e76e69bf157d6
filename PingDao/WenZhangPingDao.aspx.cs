/*
 * Fetches the "WenZhangPingDao" template text for the channel and template IDs, then feeds it
 * through a fixed chain of rewrite calls on PD and A, each taking the previous result, and writes
 * the final text to the response while Exsql stays open.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class PingDao_WenZhangPingDao : System.Web.UI.Page
{
    YXSQL Exsql = new YXSQL();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Opened before the try, so the finally block closes it even when a rewrite throws.
        Exsql.Open();
        try
        {
        string pd = "";
        System.Text.StringBuilder SQL = new System.Text.StringBuilder();
        CylaRexCMS PD = new CylaRexCMS();
        CylaRexArticle A = new CylaRexArticle();

        pd = A.GetArticleMob("WenZhangPingDao", A.DirChannelID(), PD.TemplateID());

        pd = PD.GetUserTag(pd);
        pd = PD.GetStaticTag(pd);
        pd = PD.ReplaceHtmlTag(pd);
        pd = A.ReplaceHtmlTag(pd);



        // Second round runs over output that already holds the first round's replacements.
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
