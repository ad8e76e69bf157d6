/*
 * An admin page that checks a login, then offers two database backup actions. Button1 creates an
 * empty .dat file under ../AdminDBBack and registers it with SQL Server as a disk dump device.
 * Button2 backs up the CylaRex database to a target named by the uploaded file's name, then
 * records the path and name in YX_ShuJuKuBF. Each handler opens its own connection.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.IO;

public partial class Admin_admin_backDB : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // If the "YX_Admin" check fails, the script redirects the parent frame to the admin index
        // and Response.End stops the request before any click handler runs.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Blank or whitespace-only input creates no file and no device.
        if (this.TextBox1.Text.Trim() != "")
        {
            string method = "disk";
            // Input "weekly" gives "weekly.dat", used as both the logical device name and the file
            // name.
            string DBbacktxt = this.TextBox1.Text.Trim() + ".dat";
            string BackFilePath = Server.MapPath("../AdminDBBack");
            string BackPath = Server.MapPath("../AdminDBBack") + "\\" + DBbacktxt;
            // Close releases the handle returned by File.Create, leaving an empty file.
            File.Create(BackFilePath+"//"+DBbacktxt).Close();
            SqlConnection MyConn = new SqlConnection(YXSQL.SQLConnString);
            MyConn.Open();

            SqlCommand MyCmd = new SqlCommand("EXEC sp_addumpdevice @method, @DBDisk,@BackPath", MyConn);

            SqlParameter prams = new SqlParameter("@method", SqlDbType.VarChar, 50);
            prams.Value = method;
            MyCmd.Parameters.Add(prams);


            prams = new SqlParameter("@DBDisk", SqlDbType.VarChar, 50);
            prams.Value = DBbacktxt;
            MyCmd.Parameters.Add(prams);

            prams = new SqlParameter("@BackPath", SqlDbType.VarChar, 150);
            prams.Value = BackPath;
            MyCmd.Parameters.Add(prams);
            MyCmd.ExecuteNonQuery();
            MyConn.Close();

            Response.Write("<script>alert('备份文件创建成功！');</script>");
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        string name1 = this.FileUpload2.PostedFile.FileName;            //完整名称
        // A name without a backslash gives LastIndexOf -1, so the whole name is kept; "C:\b\x.bak"
        // gives "x.bak".
        string name2 = name1.Substring(name1.LastIndexOf("\\") + 1);    //文件名称
        SqlConnection MyConn = new SqlConnection(YXSQL.SQLConnString);
        MyConn.Open();

        SqlCommand MyCmd = new SqlCommand("backup database CylaRex to @BKpath", MyConn);

        SqlParameter prams = new SqlParameter("@BKpath", SqlDbType.VarChar, 150);
        prams.Value = name2;
        MyCmd.Parameters.Add(prams);

        MyCmd.ExecuteNonQuery();

        // The command is reused, so @BKpath stays in its parameter collection next to the two new
        // ones.
        MyCmd.CommandText = "insert into YX_ShuJuKuBF(DB_Path,DB_Name) values(@DBPath,@DBName)";
        MyCmd.Parameters.AddWithValue("@DBPath", name1);
        MyCmd.Parameters.AddWithValue("@DBName", name2);
        MyCmd.ExecuteNonQuery();
        // Rebinding refreshes GridView1 so the new row can appear.
        this.GridView1.DataBind();

        MyConn.Close();

        Response.Write("<script>alert('数据库备份成功！');</script>");
    }
    protected void GridView1_SelectedIndexChanged(object sender, System.EventArgs e)
    {

    }
}
