/*
 * Serves a region page built from the "House_Region" template. Chained tag-replacement passes from
 * CylaRexCMS and CylaRexArticle expand the template. Flags in the system-info row then decide
 * whether three placeholders become disabled attributes, and the resulting HTML is written
 * straight to the response. A first-request form post with a non-blank Option field skips this and
 * returns only that option's notice text. jieshu separately reads YX_SysInfo on its own connection
 * to produce a closed-site message.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data.SqlClient;

public partial class region : System.Web.UI.Page
{
    public string Desc;
    /// <summary>
    /// Opened before template rendering and closed in the finally block, even if rendering throws.
    /// </summary>
    private YXSQL Exsql = new YXSQL();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.End inside Notice ends the request, so the template is never written for an
        // Option request.
        if (!IsPostBack && Request.Form["Option"] != null && !Request.Form["Option"].Trim().Equals(""))
        {
            string noticeType = Request.Form["Option"].Trim();
            Notice(noticeType);
            Response.End();
            return;
        }
        Exsql.Open();
        try
        {
        string strhtml = "";
        StringBuilder ExStr = new StringBuilder();
        CylaRexCMS jx1 = new CylaRexCMS();
        CylaRexArticle yxarticle1 = new CylaRexArticle();
        // Each pass takes the previous pass's output, so the order decides which tags exist when
        // each replacement runs.
        strhtml = jx1.GetMob("House_Region", jx1.TemplateID());
        strhtml = jx1.GetUserTag(strhtml);
        strhtml = jx1.GetStaticTag(strhtml);
        strhtml = jx1.ReplaceHtmlTag(strhtml);
        strhtml = yxarticle1.ReplaceHtmlTag(strhtml);
        strhtml = yxarticle1.GetUserTag(strhtml);
        strhtml = yxarticle1.ReplaceHtmlTag(strhtml);
        strhtml = jx1.GetStaticTag(strhtml);
        strhtml = jx1.ReplaceHtmlTag(strhtml);
        strhtml = yxarticle1.ReplaceHtmlTag(strhtml);
        // Requires at least one sysinfo row; columns 15, 16 and 17 hold "0" to disable the
        // personal, agency and floor options, and any other value leaves the placeholder text as
        // is.
        DataSet GetTheSys = SysInfo.Select_SysInfo();
        if (GetTheSys.Tables["sysinfo"].Rows[0][15].ToString() == "0")
        {
            strhtml = strhtml.Replace("{$PersonalDisablce$}", "disabled=disabled");
        }
        if (GetTheSys.Tables["sysinfo"].Rows[0][16].ToString() == "0")
        {
            strhtml = strhtml.Replace("{$AgencyDisablce$}", "disabled=disabled");
        }
        if (GetTheSys.Tables["sysinfo"].Rows[0][17].ToString() == "0")
        {
            strhtml = strhtml.Replace("{$FloorDisablce$}", "disabled=disabled");
        }
        Response.Write(strhtml.ToString());
        }
        finally
        {
            Exsql.Close();
        }
    }
    /// <summary>
    /// A sys_isclose of 0 redirects to Close.aspx and 2 returns the stored sys_isclosedes text; any
    /// other value, or an empty table, returns an empty string.
    /// </summary>
    public string jieshu()
    {
        StringBuilder ExStr = new StringBuilder();
        string DBConnStr = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        using (System.Data.SqlClient.SqlConnection salemyConn = new System.Data.SqlClient.SqlConnection(DBConnStr))
        {
        salemyConn.Open();
        string strsql0 = "select * from YX_SysInfo";
        SqlCommand command0 = new SqlCommand(strsql0, salemyConn);
        using (SqlDataReader dr0 = command0.ExecuteReader())
        {
        if (dr0.HasRows && (dr0.Read()))
        {
            if (Convert.ToInt32(dr0["sys_isclose"]) == 0)
            {
                HttpContext.Current.Response.Redirect("Close.aspx");
                ExStr.Append("<table width='950' height='3' border='0' cellpadding='0' cellspacing='0' style='font-family:宋体; font-size:12px'>");
                ExStr.Append("<tr>");
                ExStr.Append("<td>关闭</td>");
                ExStr.Append("</tr>");
                ExStr.Append("</table>");
            }
            else if (Convert.ToInt32(dr0["sys_isclose"]) == 2)
            {
                ExStr.Append(dr0["sys_isclosedes"]);
            }
        }
        }
        }
        return ExStr.ToString();
    }
    /// <summary>
    /// Maps Personal, Agency and Floor to columns 23, 24 and 25 of the first sysinfo row; any other
    /// option writes an empty string before ending the response.
    /// </summary>
    private void Notice(string str)
    {
        String NoticeContext = "";
        DataSet GetTheSys = SysInfo.Select_SysInfo();
        switch (str)
        {
            case "Personal":
                NoticeContext = GetTheSys.Tables["sysinfo"].Rows[0][23].ToString();
                break;
            case "Agency":
                NoticeContext = GetTheSys.Tables["sysinfo"].Rows[0][24].ToString();
                break;
            case "Floor":
                NoticeContext = GetTheSys.Tables["sysinfo"].Rows[0][25].ToString();
                break;
        }
        this.Response.Write(NoticeContext);
        Response.End();
    }
}
