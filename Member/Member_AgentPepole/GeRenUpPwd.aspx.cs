/*
 * Lets the logged-in personal user change their password. Page_Load runs on every request, not
 * just the first, reading the YX_GeRenYH row named by Session["Gerenadmin"], so U_id and U_pwd are
 * filled again before Button1_Click reads them. Button1_Click MD5-hashes the old password,
 * compares it with the stored hash, and writes the new hash by U_ID.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using cylaRex.BLL;
using System.Data.SqlClient;

public partial class Member_Member_AgentPepole_GeRenUpPwd : System.Web.UI.Page
{
    private int U_id;
    private string U_pwd;

    protected void Page_Load(object sender, EventArgs e)
    {
        string admin = Session["Gerenadmin"].ToString();
        string sql = "select * from YX_GeRenYH where U_Name='" + admin.Replace("'", "''") + "'";
        YX_Building bll = new YX_Building();
        SqlDataReader dr = bll.Dr(sql);
        if (dr.Read())
        {
            TextBox1.Text = dr["U_Name"].ToString();
            Label1.Text = dr["U_TureName"].ToString();
            U_id = Convert.ToInt32(dr["U_ID"]);
            U_pwd = dr["U_Pwd"].ToString();
        }
        dr.Close();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid)
            return;
        // If no row matched, U_pwd is null and this test always fails; the computed hash is
        // uppercase hex, so stored hashes must use the same form to match.
        if (System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox4.Text.Trim(), "md5") != U_pwd)
        {
            Response.Write("<script>alert('原密码错误！');</script>");
            return;
        }
        string pwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox2.Text.ToString(), "md5");
        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        using (SqlConnection conn = new SqlConnection(connectionString))
        {
            conn.Open();
            SqlCommand cmd = new SqlCommand("update YX_GeRenYH set U_Pwd='" + pwd + "' where U_ID=" + U_id + "", conn);
            cmd.ExecuteNonQuery();
        }
        Response.Write("<script>alert('修改成功');window.parent.location.href='Default.aspx';</script>");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // TextBox4, the old password box, is left as typed.
        TextBox2.Text = "";
        TextBox3.Text = "";
    }
}
