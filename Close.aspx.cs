/*
 * Reads the first row of YX_SysInfo in two separate places, each with its own connection.
 * Page_Load copies sys_name and sys_keywords into the public Title and KeyWord fields. ShowWeb
 * returns the sys_isclosedes text when sys_isclose is 0, and an empty string otherwise.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data.SqlClient;

public partial class Close : System.Web.UI.Page
{
    /// <summary>
    /// Only the first row of YX_SysInfo is read; when the table has no rows, both fields stay empty
    /// strings.
    /// </summary>
    public string Title = "";//设置属性值
    public string KeyWord = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        string DBLink = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(DBLink);
        conn.Open();
        string sql = "select * from YX_SysInfo";
        SqlCommand readSet = new SqlCommand(sql, conn);
        SqlDataReader rds = readSet.ExecuteReader();
        if (rds.HasRows && rds.Read())
        {
           Title = rds["sys_name"].ToString();
           KeyWord = rds["sys_keywords"].ToString();
        }
        rds.Close();
        conn.Close();
    }
    /// <summary>
    /// 关闭网站
    /// </summary>
    /// <returns></returns>
    public string ShowWeb()
    {
        StringBuilder ShowStr = new StringBuilder();
        string DBLink = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(DBLink);
        conn.Open();
        string sql = "select * from YX_SysInfo";
        SqlCommand readSet = new SqlCommand(sql, conn);
        SqlDataReader rds = readSet.ExecuteReader();
        if (rds.HasRows && rds.Read())
        {
            // Convert.ToInt32 throws when sys_isclose is DBNull; any value other than 0 leaves
            // ShowStr empty.
            if (Convert.ToInt32(rds["sys_isclose"]) == 0)//如果为0，则关闭网站
            {
                ShowStr.Append(rds["sys_isclosedes"]);
            }
        }
        rds.Close();
        conn.Close();
        // The result is also empty when there is no row, or when the flag is 0 but the description
        // is empty.
        return ShowStr.ToString();
    }
}
