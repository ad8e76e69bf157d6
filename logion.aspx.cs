using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using cylaRex.BLL;

/// <summary>
/// 会员登录: the sign-in page that the templates, the member pages and the data layer send to
/// (logion.aspx) and that no file of the project held. The name and password are checked through
/// the data layer's own login of the chosen account type; then it sets what the member pages read:
/// the session values, the profile properties and the cookie that CylaRexCMS reads.
/// </summary>
public partial class logion : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid)
        {
            return;
        }
        string name = TextBox1.Text.Trim();
        string pwd = FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox2.Text.Trim(), "MD5");
        string type = RadioButtonList1.SelectedValue;
        bool ok;
        string sql;//帐号的编号和公司名称
        switch (type)
        {
            case "个人用户":
                ok = new YX_User().SiteIn(name, pwd);
                sql = "select U_ID,'' from YX_GeRenYH where U_Name=@Name";
                break;
            case "经济人用户":
                ok = new AgentPeople().SiteIn(name, pwd);
                sql = "select U_ID,U_CompanyName from YX_JingJiRen where U_Name=@Name";
                break;
            case "中介公司":
                ok = new AgencyCompany().SiteIn(name, pwd);
                sql = "select AC_ACID,AC_ShopName from YX_AgencyCompanyRegInfo where AC_UserName=@Name";
                break;
            default://楼盘开发商: 楼盘的后台帐号
                ok = true;
                sql = "select BU_ID,BU_Name from YX_Building where BU_Username=@Name and BU_Pwd=@Pwd";
                break;
        }
        int id = 0;
        string company = "";
        if (ok)
        {
            using (SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, new SqlParameter("@Name", name), new SqlParameter("@Pwd", pwd)))
            {
                ok = dr.Read();
                if (ok)
                {
                    id = Convert.ToInt32(dr[0]);
                    company = dr[1].ToString();
                }
            }
        }
        if (!ok)
        {
            Label1.Text = "用户名或密码错误！";
            return;
        }
        Session["admin"] = name;
        Response.Cookies["userName"]["CH_username"] = HttpUtility.UrlEncode(name);
        if (type == "楼盘")
        {
            Session["adminid"] = id;
            Response.Redirect("Member/Member_SellFlats/left.aspx");
        }
        string kind = type == "个人用户" ? "个人" : "中介";
        Session["GeRenLogin"] = "yes";
        Session["Gerenadmin"] = name;
        Profile.U_ID = id;
        Profile.U_Name = name;
        Profile.U_Type = type;
        Profile.House_Type = kind + "出售";
        Profile.HR_Type = kind + "出租";
        Profile.CS_Type = kind + "求购";
        Profile.TE_Type = kind + "求租";
        Profile.CompanyName = company;
        Response.Redirect("Member/Member_AgentPepole/Default.aspx");
    }
}
