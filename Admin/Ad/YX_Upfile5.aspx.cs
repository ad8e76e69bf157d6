/*
 * Handles an image upload posted from a page shown inside a parent frame: both the first load and
 * the upload click check the YX_Admin login and, when it fails, send the parent window to the
 * admin index. An accepted upload is saved under YX_UpFile\Big with a name built by sjname from
 * the current time. A script then appends its full URL plus a "|" separator to TextBox26 on the
 * parent form.
 */
using System;
using System.Web;
using System.Data.OleDb;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
//图片上传页面
public partial class Admin_Ad_YX_Upfile5 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (!DenyFunction.IsCheckedLogin("YX_Admin"))
            {
                // This only writes a script; without Response.End the rest of the page still
                // renders.
                Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            // Ends the response so that nothing after the redirect script runs and no file is
            // saved.
            Response.End();
        }
        if (FileUpload1.PostedFile != null)
        {
            //获取文件目录
            string path;
            //获取文件全名
            String inputFileName = FileUpload1.FileName;
            //进一步获取文件全名
            String fullName;
            //文件后缀名(类型)
            String type;
            //文件名中第一个点的位置
            int n;
            path = "YX_UpFile/Big/";
            //'返回符合项目首次出现的位置  
            n = inputFileName.IndexOf(".");
            //'得到是.作起的字符  
            type = inputFileName.Substring(n + 1).ToLower();
            if (type != "jpg")
            {
                //'响应客户端输出对话框代码  
                Response.Write("<script>alert('图片只支持－－－jpg');location.href='YX_Upfile5.aspx';</script>");
                // Stops the request here so the file is not saved.
                Response.End();
            }
            fullName = sjname() + "." + type;


            //获取文件上传目录.并组合成带文件名的数据  
            string filepath = Server.MapPath("~") + "\\YX_UpFile\\Big\\" + fullName;
            //服务器当前虚拟目录  
            string AbPath;
            long num = FileUpload1.FileContent.Length;
            string num1 = num.ToString();
            // SysInfo.System_Http supplies the prefix put before the relative path in the URL sent
            // to the parent.
            AbPath = SysInfo.System_Http();
            //保存到指定目录  
            FileUpload1.PostedFile.SaveAs(filepath);
            //在父页面的输入框中追加图片地址
            Response.Write("<script>parent.document.form1.TextBox26.value+='" + AbPath + path + fullName + "|';</script>");
        }
    }
    //按当前时间生成新文件名
    public string sjname()
    {
        string name = null;
        // Year, month, day, hour, minute and millisecond are joined without padding or separators,
        // and seconds are left out; for example month 3, day 7, hour 9, minute 5 and millisecond
        // 42 add "379542".
        name =Convert.ToString(DateTime.Now.Year) + Convert.ToString(DateTime.Now.Month) + Convert.ToString(DateTime.Now.Day) + Convert.ToString(DateTime.Now.TimeOfDay.Hours) + Convert.ToString(DateTime.Now.TimeOfDay.Minutes) + Convert.ToString(DateTime.Now.TimeOfDay.Milliseconds);
        return name;
    }

}
