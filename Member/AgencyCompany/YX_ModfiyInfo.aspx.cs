/*
 * Lets an agency company view and edit its registration record, keyed by the profile user name.
 * The first load reads one row from YX_AgencyCompanyRegInfo into the text boxes. The button writes
 * eight of those fields back with a parameterized update on the same key.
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
public partial class Member_AgencyCompany_YX_ModfiyInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // Filling only on the first load keeps the user's edits from being overwritten by the
        // stored values on postback.
        if (!IsPostBack)
        {
            // An empty user name skips the query and leaves the form blank.
            if (Profile.U_Name != "")
            {
                string sql = "Select AC_AreaID,AC_ShopAddress,AC_ShopName,AC_CompanyDesc,AC_LinkMan,AC_Mobile,AC_Phone,AC_Email,AC_CheckFlag,AC_ShopCount,AC_BuiltTime,AC_Type,AC_ZongJi,AC_UserName From YX_AgencyCompanyRegInfo where AC_UserName=@UserName";
                // The using block closes the reader once the single row has been read.
                using (SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@UserName", Profile.U_Name ?? string.Empty) }))
                {
                if (dr.Read())
                {
                    this.tbUserName.Text = dr["AC_UserName"].ToString();
                    this.tbCompanyName.Text = dr["AC_ShopName"].ToString();
                    this.tbCompanyAdress.Text = dr["AC_ShopAddress"].ToString();
                    // The box names do not follow the columns: tbCompnayTel shows AC_ZongJi,
                    // tbTenableBound shows AC_CompanyDesc and tbCombinedSet shows AC_Mobile. The
                    // update below uses the same pairings.
                    this.tbCompnayTel.Text = dr["AC_ZongJi"].ToString();
                    this.tbTenableTime.Text = dr["AC_BuiltTime"].ToString();
                    this.tbShopCount.Text = dr["AC_ShopCount"].ToString();
                    this.tbTenableBound.Text = dr["AC_CompanyDesc"].ToString();
                    this.tbCombinedSet.Text = dr["AC_Mobile"].ToString();
                    this.tbLinkman.Text = dr["AC_LinkMan"].ToString();
                    this.tbContactTel.Text = dr["AC_Phone"].ToString();
                    this.tbEmail.Text = dr["AC_Email"].ToString();
                    this.lbTy.Text = dr["AC_Type"].ToString();

                }
                }
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

        // User name, company name, build time and type are shown but never written back. The row
        // is matched on the profile name, not on tbUserName.
        string updateSql = "Update YX_AgencyCompanyRegInfo set AC_ShopAddress=@ShopAddress,AC_ZongJi=@ZongJi,AC_ShopCount=@ShopCount,AC_CompanyDesc=@CompanyDesc,AC_LinkMan=@LinkMan,AC_Mobile=@Mobile,AC_Phone=@Phone,AC_Email=@Email where  AC_UserName=@UserName";
        SqlParameter[] parms = new SqlParameter[]
        {
            new SqlParameter("@ShopAddress", this.tbCompanyAdress.Text),
            new SqlParameter("@ZongJi", this.tbCompnayTel.Text),
            new SqlParameter("@ShopCount", this.tbShopCount.Text),
            new SqlParameter("@CompanyDesc", this.tbTenableBound.Text),
            new SqlParameter("@LinkMan", this.tbLinkman.Text),
            new SqlParameter("@Mobile", tbCombinedSet.Text),
            new SqlParameter("@Phone", this.tbContactTel.Text),
            new SqlParameter("@Email", this.tbEmail.Text),
            new SqlParameter("@UserName", Profile.U_Name ?? string.Empty)
        };
        int updateResult = sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, updateSql, parms);
        // lbInfo is set only when at least one row changes; otherwise the page shows no message.
        if (updateResult > 0)
        {
            this.lbInfo.Text = "修改成功。";
            return;
        }
    }
}
