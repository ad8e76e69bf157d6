/*
 * Rebuilds the site's static home page, index.html, on every load of this page once the YX_Admin
 * login check passes. The Index template is run through article and CMS tag replacements in a
 * fixed order and written to the site root, and the browser then opens it. Any exception shows an
 * error message instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

public partial class YX_SystemHtml : Page
{
    private YXSQL Exsql = new YXSQL();
	protected void Page_Load(object sender, EventArgs e)
	{

		if (!DenyFunction.IsCheckedLogin("YX_Admin"))
		{
			Response.Write("<script language='javascript'>window.parent.location.href='../admin/index.aspx';</script>");
			Response.End();
		}
	 try
	{
		Exsql.Open();
		string strSql = "";
		StringBuilder strB = new StringBuilder();
		//以下代码是生成首页代码
		CylaRexCMS yc = new CylaRexCMS();
			CylaRexArticle ya = new CylaRexArticle();
		strSql = yc.GetMob("Index", yc.TemplateID());//系统首发模板
		strSql = ya.GetUserTag(strSql);
		strSql = ya.ReplaceHtmlTag(strSql);
		strSql = yc.GetUserTag(strSql);
		strSql = yc.ReplaceHtmlTag(strSql);
		strSql = yc.GetStaticTag(strSql);
		strSql = yc.ReplaceHtmlTag(strSql);
		strB.Append(strSql);
		// MapPath("../") is the folder above Admin, so index.html lands at the site root.
		string path = System.IO.Path.Combine(Server.MapPath("../"), "index.html");
		yc.SetHtml(strB, path);
		Exsql.Close();
		Response.Write("<script language='javascript'>alert('成功生成...');window.open('../index.html');</script>");
		}
		catch
		{           
			ShowMsg.ShowErrMessage("生成静态首页失败", null, 1);
		}
	}
}
