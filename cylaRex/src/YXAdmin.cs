/*
 * Manages admin accounts. It lists them without their password hashes, adds a name after checking
 * that it is unused, renames or changes the password by id, and deletes by id. Passwords go
 * through FormsAuthentication's MD5 hashing before they are stored.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.Security;

/// <summary>
/// 管理员帐号(表 YX_Admins)的查询、添加、修改与删除。
/// 密码与登陆页(Admin/index.aspx)一样以 MD5 保存, admin_roles 为 0 表示正常。
/// </summary>
public class YXAdmin
{
    public YXAdmin()
    {
    }

    /// <summary>
    /// 管理员列表
    /// </summary>
    public static DataSet Select_AdminList()
    {
        using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
        {
            // Fill opens and closes the connection itself, so no Open call is needed.
            SqlDataAdapter sda = new SqlDataAdapter("select id,admin_name,admin_roles,admin_logins,admin_lastlogintime,admin_lastloginIP from YX_Admins order by id", conn);
            DataSet ds = new DataSet();
            sda.Fill(ds, "admins");
            // The returned DataSet holds one table named "admins".
            return ds;
        }
    }

    /// <summary>
    /// 添加管理员
    /// </summary>
    /// <returns>0: 名称或密码为空; 1: 成功; -1: 名称已经存在</returns>
    public static int Insert_Admin(string name, string pwd)
    {
        name = (name ?? "").Trim();
        // Names are trimmed first, so a name of only spaces counts as empty and returns 0.
        if (name == "" || string.IsNullOrEmpty(pwd))
            return 0;
        using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
        {
            conn.Open();
            SqlCommand exists = new SqlCommand("select count(*) from YX_Admins where admin_name=@admin_name", conn);
            exists.Parameters.AddWithValue("@admin_name", name);
            // The check and the insert share one open connection; a name that is taken returns -1
            // before anything is written.
            if (Convert.ToInt32(exists.ExecuteScalar()) > 0)
                return -1;
            // New accounts start with role 0 and zero logins.
            SqlCommand cmd = new SqlCommand("insert into YX_Admins (admin_name,admin_password,admin_roles,admin_logins) values (@admin_name,@admin_password,0,0)", conn);
            cmd.Parameters.AddWithValue("@admin_name", name);
            cmd.Parameters.AddWithValue("@admin_password", FormsAuthentication.HashPasswordForStoringInConfigFile(pwd, "md5"));
            cmd.ExecuteNonQuery();
            return 1;
        }
    }

    /// <summary>
    /// 删除管理员
    /// </summary>
    public static void Delete_Admin(string id)
    {
        using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
        {
            conn.Open();
            SqlCommand cmd = new SqlCommand("delete from YX_Admins where id=@id", conn);
            // A non-numeric id throws FormatException here, after the connection is opened; the
            // using block still disposes the connection.
            cmd.Parameters.AddWithValue("@id", Convert.ToInt32(id));
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// 修改管理员名称; 密码不为空时同时修改密码。
    /// </summary>
    public static void Update_AdminNameOrPass(string id, string name, string pwd)
    {
        using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
        {
            conn.Open();
            SqlCommand cmd;
            // An empty or null password keeps the stored hash and changes only the name.
            if (string.IsNullOrEmpty(pwd))
            {
                cmd = new SqlCommand("update YX_Admins set admin_name=@admin_name where id=@id", conn);
            }
            else
            {
                cmd = new SqlCommand("update YX_Admins set admin_name=@admin_name,admin_password=@admin_password where id=@id", conn);
                cmd.Parameters.AddWithValue("@admin_password", FormsAuthentication.HashPasswordForStoringInConfigFile(pwd, "md5"));
            }
            cmd.Parameters.AddWithValue("@admin_name", (name ?? "").Trim());
            cmd.Parameters.AddWithValue("@id", Convert.ToInt32(id));
            cmd.ExecuteNonQuery();
        }
    }
}
