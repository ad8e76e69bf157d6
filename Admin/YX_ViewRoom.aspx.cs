/*
 * Shows the site's folder listing and total size to a logged-in admin. The application's physical
 * path is wrapped in a DirectoryInfo, GetDirectoryList supplies the grid rows and
 * GetFileInformation the figure printed in Kb.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
//文件及其目录的操作
using System.IO;
using Milelia.Web;

public partial class Admin_YX_ViewRoom : System.Web.UI.Page
{
    private GetFileInfo __Direcory = new GetFileInfo();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Unlike the first-load-only checks on the other pages, this runs on every request,
        // postbacks included, and ends the response for a caller without the login.
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../Admin/index.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {

            string pagePath = System.Web.HttpContext.Current.Request.ServerVariables["APPL_PHYSICAL_PATH"];
            DirectoryInfo _infos = new DirectoryInfo("" + pagePath); 
            gridView1.DataSource = __Direcory.GetDirectoryList(_infos);
            gridView1.DataBind();
            lblPrint.Text = "当前网站共计约为<font color='red'>" + GetFileInfo.GetFileInformation(_infos).ToString() + "Kb</font>其详细情况如下：";

        }
    }
    protected void gridView1_Sorting(object sender, GridViewSortEventArgs e)
    {
    }
}
