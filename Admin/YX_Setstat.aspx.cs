/*
 * Page that freezes or unfreezes an admin account. On first load it checks the admin login and
 * refuses id 36. It builds an update of admin_roles from YX_Stat, runs it and transfers to
 * YX_SystemMaster.aspx. An exception thrown in the update step is written to the event log as a
 * warning instead of being shown to the user.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Milelia.Web;

public partial class Admin_YX_Setstat : System.Web.UI.Page
{
    private YXSQL Exsql=new YXSQL();
    /// <summary>
    /// The event log writer is created with the source name cylaRex, and the catch block below uses
    /// it.
    /// </summary>
    private cylaRexEventLog ___log = new cylaRexEventLog("cylaRex");
    /// <summary>
    /// 冻结管理员
    /// </summary>

    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack == false)
        {
            if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
            {
                Response.Write("<script language='javascript'>window.parent.location.href='../Admin/index.aspx';</script>");
                Response.End();
            }
 
        }
        if (IsPostBack == false)
        {
            if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
            {
                Response.Redirect("../Admin/index.aspx");
            }
            
            string sql = null;
            string id = Request.QueryString["YX_MID"]; 
            // Id 36 gets a browser alert that goes back one page, and Response.End stops the
            // request before any update.
            if (Convert.ToInt16(id) == 36)
            {
                Response.Write("<script>alert('超级管理员不能冻结');history.back()</script>");
                Response.End();
            }
            string isstat = Request.QueryString["YX_Stat"];

            CleanString.RteNum(isstat);CleanString.RteNum(id);

            // YX_Stat 0 sets admin_roles to '1' and any other value sets it to '0'. Because
            // index.aspx accepts only rows with admin_roles=0, '1' blocks that admin's login.
            if (Convert.ToInt16(isstat) == 0)
            {
                sql = "update yx_admins set admin_roles='1' where id=" + Convert.ToInt16(id);
            }
            else
            {
                sql = "update yx_admins set admin_roles='0' where id=" + Convert.ToInt16(id);
            }
            try
            {
                
                Exsql.YX_ExecSql(sql);
                
                // The false argument drops this request's query string and form values before the
                // list page runs.
                Server.Transfer("YX_SystemMaster.aspx",false);
            }
            catch (System.Exception ex)
            {
                ___log.WriteLog(System.Diagnostics.EventLogEntryType.Warning, ex.Message);
            }
        }
    }
}
