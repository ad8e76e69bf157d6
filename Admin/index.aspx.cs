/*
 * Admin login page that marks every response as non-cacheable. When Flag is present and does not
 * sort before "Login", the page calls Check_Login. Check_Login compares code1 with the one-time
 * CheckCode session value and hashes the password with MD5. It then looks up an active admin
 * (admin_roles=0) by name and hash. On a match it stores the name and the parsed permission list
 * in the session. Exec_Ok then raises the login count, records the date and redirects to
 * YX_AdminWeb.aspx.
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
using System.Data.Sql;

public partial class Admin_index : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //关闭缓存    
        Response.Buffer = true;
        // An absolute expiry one second in the past, Expires 0 and no-cache together keep the page
        // from being served from a cache.
        Response.ExpiresAbsolute = System.DateTime.Now.AddSeconds(-1);
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
        if (Request["Flag"] != null)
        {

            // CompareTo returns -1 when Flag sorts before "Login". So "Login", and any value that
            // sorts after it such as "Logout", starts a login attempt.
            if (Request["Flag"].CompareTo("Login") != -1)
            {

                Check_Login(Request["username"], Request["password"],Request["code1"]);
            }
        }
    }


    protected void Check_Login(string username, string password,string code)
    {
        CleanString.InputText(username, username.Length);
        CleanString.InputText(password, password.Length);

        int okflag = 0;

        // The code can be used once: it is cleared after any comparison, right or wrong, so a
        // retry needs a fresh code. If no code is stored, the attempt fails.
        if (Session["CheckCode"] != null)
        {
            if (code != Session["CheckCode"].ToString())
            {
                ShowMsg.Show_Msg("验证码不正确！");
            }
            else
            {
                okflag = 1;
            }
            Session["CheckCode"] = null;
        }
        else
        {
            ShowMsg.Show_Msg("验证码不正确！");
        }
        // The database is queried only after the verification code has matched.
        if (okflag == 1)
        {
            YXSQL exsql = new YXSQL();
            string sqlstr = null;
            exsql.Open();
           
            string username_str = CleanString.newstr(username, username.Length);
            // HashPasswordForStoringInConfigFile returns uppercase hex, so stored admin_password
            // values must be in that same form to match.
            string pwd_str = FormsAuthentication.HashPasswordForStoringInConfigFile(CleanString.newstr(password, password.Length), "md5"); ;

            // The admin_roles=0 condition excludes accounts that YX_Setstat has frozen by setting
            // the column to '1'.
            sqlstr = "select * from YX_Admins where admin_name=@YX_AdminUser and admin_password=@YX_Pwd and admin_roles=0";
           
            
            
            
            SqlCommand cmd = new SqlCommand(sqlstr, exsql.con);

            cmd.Parameters.Add(new SqlParameter("@YX_AdminUser",SqlDbType.VarChar,50));
            cmd.Parameters["@YX_AdminUser"].Value = username_str;
            cmd.Parameters.Add(new SqlParameter("@YX_Pwd",SqlDbType.VarChar,50));
            cmd.Parameters["@YX_Pwd"].Value = pwd_str;

            SqlDataAdapter ad = new SqlDataAdapter(cmd);

            DataSet ds = new DataSet();
            ad.Fill(ds, "tb1");
            DataTable dt = ds.Tables["tb1"];
            int isok = 0;
           
            try
            {
                // No matching row sends the user back to this page without a message.
                if (ds.Tables["tb1"].Rows.Count <= 0)
                {
                  
                        Response.Redirect("index.aspx");
                        Response.End();
                    
                }
                else
                {
                    DataRow dr = dt.Rows[0];
                    isok = 1;
                    
                    // The session lasts 30 minutes. YX_Admin holds the key that the admin pages
                    // pass to DenyFunction.IsCheckedLogin, and YX_Diction holds the permission
                    // list that CleanString.ret_Power builds from admin_Diction.
                    Session.Timeout = 30;
                    Session["YX_Admin"] = dr["admin_name"].ToString();
                    String[] temp = CleanString.ret_Power(dr["admin_Diction"].ToString());
                    Session["YX_Diction"] = temp;
                }
                if (isok == 1)
                {
                    // Exec_Ok receives the name as it was typed, not the admin_name stored in the
                    // row.
                    Exec_Ok(username);
                }

            }
            catch(System.Exception ex)
            {
                Response.Write(ex.Message);
            }
            finally
            {
                // This closes only the lookup connection; Exec_Ok opens and closes its own.
                exsql.Close();
            }
        }

    }
    /// <summary>
    /// Records a successful login: it adds one to admin_logins and writes today's short date string
    /// into admin_lastlogintime for that name. It then ends the request with a redirect to the
    /// admin main page.
    /// </summary>
    private void Exec_Ok(string name)
    {
        YXSQL exsql = new YXSQL();
        exsql.Open();
        string sql;
        sql = "update YX_admins set admin_logins=admin_logins+1,admin_lastlogintime=@LastLoginTime where admin_name=@AdminName";
        SqlCommand cmd = new SqlCommand(sql, exsql.con);
        cmd.Parameters.AddWithValue("@LastLoginTime", DateTime.Now.ToShortDateString());
        cmd.Parameters.AddWithValue("@AdminName", name);
        cmd.ExecuteNonQuery();
        Session["CheckCode"] = null;
        exsql.Close();
       
        // GeRenLogin is set to "yes" after the login record is updated and just before the
        // redirect.
        Session["GeRenLogin"] = "yes";
        Response.Redirect("YX_AdminWeb.aspx");
        Response.End();
    }
}
