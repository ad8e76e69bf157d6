/*
 * Handles a posted registration on every load, first load included. It repeats the registration
 * page's required-field checks, and the first empty field sends the user back to
 * Register_agencycompany.aspx with a message. It then MD5-hashes the password, builds the model
 * with SetAgencyCompanyAccountInfo, resolves the grade name for the posted list id, inserts the
 * record and points the user to login.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Member_AgencyCompany_YX_AddAgencyCompany : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string pwd = null;//密码加密
        #region
        if (string.IsNullOrEmpty(Request["ddlArea"]))
        {
            ShowMsg.Show_Msg("地区不能为空", "Register_agencycompany.aspx"); return;
        }
        if (string.IsNullOrEmpty(Request["txtCompanyName"]))
        {
            ShowMsg.Show_Msg("公司名称不能为空", "Register_agencycompany.aspx"); return;
        }
        if (string.IsNullOrEmpty(Request["txtAddress"]))
        {
            ShowMsg.Show_Msg("公司地址不能为空", "Register_agencycompany.aspx"); return;
        }
        if (string.IsNullOrEmpty(Request["txtLinkMan"]))
        {
            ShowMsg.Show_Msg("联系人不能为空", "Register_agencycompany.aspx"); return;
        }
        if (string.IsNullOrEmpty(Request["txtMobile"]))
        {
            ShowMsg.Show_Msg("电话不能为空", "Register_agencycompany.aspx"); return;
        }
        if (string.IsNullOrEmpty(Request["txtPassword"]))
        {
            ShowMsg.Show_Msg("密码不能为空", "Register_agencycompany.aspx"); return;
        }
        else
        {
            // Only the hex MD5 hash of the posted password is handed to the model.
            pwd = FormsAuthentication.HashPasswordForStoringInConfigFile(Request["txtPassword"], "md5");
        }

        #endregion
        cylaRex.BLL.AgencyCompany bll = new cylaRex.BLL.AgencyCompany();

        // All arguments are strings, so they must follow the method's parameter order exactly; a
        // swap would still compile. Optional fields pass through as posted and may be null.
        cylaRex.Model.AgencyCompanyInfo info = bll.SetAgencyCompanyAccountInfo(
            Request["txtCompanyName"],
            Request["ddlArea"],
            Request["txtAddress"],
            Request["txtDescription"],
            Request["txtLinkMan"],
            Request["txtEmail"],
            Request["txtMobile"],
            Request["txtPhone"],
            Request["txtPhoneZongJi"],
            pwd,
            Request["txtBuildDate"],
            Request["txtShopCount"]
            );
        // Looks up the display name of the posted grade id among gradeType 2 rows. When no row
        // matches, Convert.ToString turns the null result into an empty string, so an unknown id
        // stores an empty type.
        info.AgencyCompanyType = Convert.ToString(sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, "select gradename from PerGradeManage where gradeType=2 and id=@id", new SqlParameter[] { new SqlParameter("@id", Request["list"] ?? string.Empty) }));
        // The username is not checked for emptiness before it is stored.
        info.AgencyCompanyUserName = Request["txtUserName"];
        bll.Insert(info);

        // This is reached only after the insert; every validation failure has already returned
        // above.
        ShowMsg.Show_Msg("添加成功", "login.aspx");
    }
}
