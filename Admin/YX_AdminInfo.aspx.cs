/*
 * Shows an admin-only server status page. On first load it rejects callers without the YX_Admin
 * login, then fills labels with server variables, the runtime version, component probe results and
 * session and application counts, and times that work in milliseconds. Later postbacks only run
 * the button handler, which probes one component name typed by the user.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
//文件及其目录的操作
using Microsoft.Win32;

public partial class Admin_YX_AdminInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Checked only on the first GET. Response.Redirect ends the request, so the labels
            // below are never filled for a caller who fails it.
            if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
            {
                Response.Redirect("../Admin/index.aspx");
            }
        }


        if (!this.Page.IsPostBack)
        {
            DateTime beginTime = System.DateTime.Now;
            SERVER_NAME.Text = Request.ServerVariables["SERVER_NAME"];
            MachineName.Text = Server.MachineName;
            LOCAL_ADDR.Text = Request.ServerVariables["LOCAL_ADDR"];
            SERVER_PORT.Text = Request.ServerVariables["SERVER_PORT"];
            ServerDateTime.Text = DateTime.Now.ToString();
            SERVER_SOFTWARE.Text = Request.ServerVariables["SERVER_SOFTWARE"];
            ScriptTimeout.Text = Server.ScriptTimeout.ToString();
            APPL_PHYSICAL_PATH.Text = Request.ServerVariables["APPL_PHYSICAL_PATH"];
            char[] chrArray = new char[] { ';' };
            string sclient = Request.ServerVariables["HTTP_USER_AGENT"] ?? string.Empty;
            // The agent string comes from the client's browser, not the server. For "Mozilla/5.0
            // (Windows NT 10.0; Win64; x64)" the split gives three parts, so runtime shows " x64
            // ", OS " x64)" and ServerView " Win64". An empty agent splits into one empty part,
            // which leaves all three labels empty.
            string[] sBrowser = sclient.Split(chrArray);
            runtime.Text = sBrowser[sBrowser.Length - 1].Replace(")", " ");
            OS.Text = sBrowser.Length > 2 ? sBrowser[2] : string.Empty;
            ServerView.Text = sBrowser.Length > 1 ? sBrowser[1] : string.Empty;
            netV.Text = Environment.Version.ToString();
            CleanString.checkResult(access, "ADODB.RecordSet");
            CleanString.checkResult(fso, "Scripting.FileSystemObject");
            CleanString.checkResult(sendmail, "CDONTS.NewMail");
            CleanString.checkResult(jmail, "JMail.SMTPMail");
            CleanString.checkResult(lyupload, "LyfUpload.UploadFile");
            CleanString.checkResult(aspupload, "Persits.Upload");
            CleanString.checkResult(aspemail, "Persits.MailSender");
            CleanString.checkResult(aspcn, "aspcn.Upload");
            sessioncount.Text = Session.Contents.Count.ToString();
            appcount.Text = Application.Contents.Count.ToString();
            DateTime endTime = DateTime.Now;
            fast.Text = endTime.Subtract(beginTime).TotalMilliseconds.ToString();
        }

    }



    protected void submit_Click(object sender, EventArgs e)
    {
        if (CleanString.checkobj(other.Text.ToString()) == true)
        {
            checkok.Text = "检测结果：" + other.Text.ToString() + " 组件存在";
        }
        else
        {
            checkok.Text = "检测结果：" + other.Text.ToString() + " 组件不存在";
        }
    }
}
