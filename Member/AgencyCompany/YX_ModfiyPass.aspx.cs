/*
 * Changes an agency company's password. Both the old and the new entry are hashed with MD5 through
 * FormsAuthentication, the stored hash for the profile user is compared with the old one, and on a
 * match the new hash is written back.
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
using cylaRex.Web;
public partial class Member_AgencyCompany_YX_ModfiyPass : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // HashPasswordForStoringInConfigFile returns uppercase hex, so the stored AC_Password must
        // have the same form for the comparison below to match.
        string oldFormPass = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(this.tbOlbPass.Text, "MD5");
        string newFormPass = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(this.tbPass.Text, "MD5");
        if (Profile.U_Name != "")
        {
            string sql = "Select AC_UserName,AC_Password from YX_AgencyCompanyRegInfo where AC_UserName=@UserName";
            using (SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@UserName", Profile.U_Name ?? string.Empty) }))
            {
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    string tempPass = dr.GetString(1);
                    // This is an ordinal, case-sensitive comparison of the two hash strings.
                    if (tempPass != oldFormPass)
                    {
                        this.lbInfo.Text = "您输入的旧密码不正确！";
                        return;
                    }
                    else
                    {
                        string updateSql = "Update YX_AgencyCompanyRegInfo set AC_Password=@Password where  AC_UserName=@UserName";
                        int updateResult = sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, updateSql, new SqlParameter[] { new SqlParameter("@Password", newFormPass), new SqlParameter("@UserName", Profile.U_Name ?? string.Empty) });
                        // No message is set when the user has no row or when the update changes no
                        // row.
                        if (updateResult > 0)
                        {
                            this.lbInfo.Text = "修改成功。";
                            return;
                        }

                    }
                }
            }
            }
        }
    }
}
