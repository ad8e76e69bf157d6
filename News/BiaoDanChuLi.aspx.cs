/*
 * Saves a reader comment on a news item: each request inserts one NewsPingLun row built from
 * query-string values, shows an alert, and sends the browser back one page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class News_BiaoDanChuLi : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string strSql;

        //构建SQl语句

        strSql = "insert into NewsPingLun(Pname,NeiRong,SiJian,GuanLian) values (@Pname,@NeiRong,@SiJian,@GuanLian)";

        // A null result from CleanString.InputText becomes DBNull, so that column is stored as
        // NULL; the time is stored as text in the server's current culture format.
        SqlParameter[] parms = new SqlParameter[]
        {
            new SqlParameter("@Pname", (object)CleanString.InputText(Request.QueryString["Text3"], 50) ?? DBNull.Value),
            new SqlParameter("@NeiRong", (object)CleanString.InputText(Request.QueryString["Text4"], 50) ?? DBNull.Value),
            new SqlParameter("@SiJian", System.DateTime.Now.ToString()),
            new SqlParameter("@GuanLian", (object)CleanString.InputText(Request.QueryString["id"], 50) ?? DBNull.Value)
        };

        SqlConnection conn = new SqlConnection(sqlHelper.ConnectionStringLocalTransaction);
        try
        {
            //执行操作         

            SqlCommand cmd = new SqlCommand();
            conn.Open();
            // The insert runs only when Text3 or Text4 is present, but the success alert below is
            // written either way.
            if (Request.QueryString["Text3"] != null || Request.QueryString["Text4"] != null)
                sqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString(), parms);
            //提示信息

            Response.Write("<script>alert('评论成功!');history.go(-1);</script>");
        }
        finally
        {
            // Runs even when Open or the insert throws, so the connection is always released.
            conn.Close();
        }
    }

}
