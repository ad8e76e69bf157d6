/*
 * Lets a signed-in member add a contact. The page sets the master page's heading. On confirm, it
 * gathers the trimmed form fields and the member's profile identity and passes them in one call to
 * the business layer's insert method.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Member_Member_User_AddContacts : System.Web.UI.Page
{

    /// <summary>
    /// Runs on every request, postbacks included; if the master page has no control named Label1,
    /// the cast gives null and setting Text throws.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ((Label)(Master.FindControl("Label1"))).Text = "添加联系人信息";
    }
    protected void btnSure_Click(object sender, EventArgs e)
    {
        //添加联系人资料
        if (!Page.IsValid) return;//姓名必填
        // The owner fields come from the current profile, not the form, so each contact is stored
        // under the member who submitted it.
        int U_ID = Profile.U_ID;
        string U_Name = Profile.U_Name;
        string U_Type = Profile.U_Type;
        string YX_Name = txtName.Text.Trim();
        string YX_SFZH = txtSFZH.Text.Trim();
        string YX_CityName = txtCityName.Text.Trim();
        string YX_Sex = rbtnlSex.SelectedValue;
        string YX_CompanyName = txtCompanyName.Text.Trim();
        string YX_CompanyPart = txtCompanyPart.Text.Trim();
        string YX_UserDuty = txtUserDuty.Text.Trim();
        string YX_Type = rbtnlType.SelectedValue;
        string YX_Mphone = txtMphone.Text.Trim();
        string YX_WPhone = txtWPhone.Text.Trim();
        string YX_HPhone = txtHPhone.Text.Trim();
        string YX_Fax = txtFax.Text.Trim();
        string YX_Email = txtEmail.Text.Trim();
        string YX_Address = txtAddress.Text.Trim();
        string YX_QQ = txtQQ.Text.Trim();
        string YX_MSN = txtMSN.Text.Trim();
        string YX_URL = txtURL.Text.Trim();
        string YX_Content = txtContent.Text.Trim();
        // This holds the client's host address, not a time.
        string Yx_InTime = Request.UserHostAddress.ToString();
        // A blank box gives 0, and " 5 " trims to 5; non-numeric text makes Convert.ToInt32 throw.
        int YX_OrderBy = txtOrderBy.Text.Trim() == "" ? 0 : Convert.ToInt32(txtOrderBy.Text.Trim());

        
        cylaRex.BLL.YX_User BS = new cylaRex.BLL.YX_User();
        BS.YX_InsertTongXunLu(U_ID, U_Name, U_Type, YX_Name, YX_SFZH,
        YX_CityName, YX_Sex, YX_CompanyName, YX_CompanyPart,
        YX_UserDuty, YX_Type, YX_Mphone, YX_WPhone, YX_HPhone, YX_Fax,
        YX_Email, YX_Address, YX_QQ, YX_MSN, YX_URL, YX_Content,
        Yx_InTime, YX_OrderBy);

    }
}
