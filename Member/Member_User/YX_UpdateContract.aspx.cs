/*
 * Lets a member edit one entry of their own address book (YX_TongXunLu), picked by the LA_ID query
 * value. Page_Load checks on every request that the entry's U_ID equals Profile.U_ID and ends the
 * response with an alert script otherwise; on the first request it fills the form through the
 * YX_SelectTongXunLu stored procedure. btnSure_Click reads the form back and passes it, with the
 * client IP, the current time and an incremented modify count, to YX_UpdateTongXunLu.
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
using cylaRex.BLL;
using cylaRex.Model;

public partial class Member_Member_User_AddContacts : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        ((Label)Master.FindControl("Label1")).Text = "修改联系人信息";
        // Convert.ToInt32 turns a missing LA_ID into 0 and throws a FormatException for
        // non-numeric text.
        int LA_ID = Convert.ToInt32(Page.Request.QueryString["LA_ID"]);//读取ID
        if (Convert.ToInt32(YXSQL.ExecuteScalar(CommandType.Text, "select count(*) from YX_TongXunLu where LA_ID=@LA_ID and U_ID=@U_ID", new SqlParameter("@LA_ID", LA_ID), new SqlParameter("@U_ID", Profile.U_ID))) == 0)
        {
            Response.Write("<script>alert('对不起，这条信息不是您发布的！');window.location='YX_ManagerContract.aspx';</script>");
            // Ending the response here keeps both the form fill and the save handler from running
            // for an entry owned by another user.
            Response.End();
        }
        // Filled only on the first request so the view state keeps edits made before a postback.
        if (!IsPostBack)
        {
            SqlConnection connection = new SqlConnection(YXSQL.SQLConnString);//打开数据库连接
            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('数据库连接失败！" + ex.Message.ToString() + "');</script>");
            }
            SqlCommand command = new SqlCommand("YX_SelectTongXunLu", connection);//联接存储过程
            command.CommandType = CommandType.StoredProcedure;//声明存储过程
            command.Parameters.Add("LA_ID", SqlDbType.Int).Value = LA_ID;

            try
            {
                SqlDataReader dr = command.ExecuteReader();
                if (dr.Read())
                {
                    txtName.Text = dr["LA_Name"].ToString();
                    txtSFZH.Text = dr["LA_IDCard"].ToString();
                    txtCityName.Text = dr["LA_CityName"].ToString();
                    rbtnlSex.SelectedValue = dr["LA_Sex"].ToString();
                    txtCompanyName.Text = dr["LA_CompanyName"].ToString();
                    txtCompanyPart.Text = dr["LA_CompanyPart"].ToString();
                    txtUserDuty.Text = dr["LA_Duty"].ToString();
                    rbtnlType.SelectedValue = dr["LA_Type"].ToString();
                    txtMphone.Text = dr["LA_MobilePhone"].ToString();
                    txtWPhone.Text = dr["LA_WorkPhone"].ToString();
                    txtHPhone.Text = dr["LA_HomePhone"].ToString();
                    txtFax.Text = dr["LA_Fax"].ToString();
                    txtEmail.Text = dr["LA_Email"].ToString();
                    txtAddress.Text = dr["LA_Address"].ToString();
                    txtQQ.Text = dr["LA_QQ"].ToString();
                    txtMSN.Text = dr["LA_MSN"].ToString();
                    txtURL.Text = dr["LA_Blog"].ToString();
                    txtContent.Text = dr["LA_Content"].ToString();
                    txtOrderBy.Text = dr["LA_OrderBy"].ToString();
                    // Holds the stored modify count so btnSure_Click can send it plus one.
                    lblModifyNum.Text = dr["LA_ModifyNum"].ToString();
                }
            }
            catch (Exception ex)
            {
                ShowMsg.Show_Msg("读取数据库中的联系人信息时发生错误：详细信息：'" + ex.Message.ToString() + "'");
            }
            finally
            {
                connection.Close();
            }
        }
    }
    protected void btnSure_Click(object sender, EventArgs e)//修改联系人
    {
        // Returns without saving when any validator on the page fails.
        if (!Page.IsValid) return;//姓名必填
        int LA_ID = Convert.ToInt32(Page.Request.QueryString["LA_ID"]);
        string LA_Name = txtName.Text.Trim();
        string LA_IDCard = txtSFZH.Text.Trim();
        string LA_CityName = txtCityName.Text.Trim();
        string LA_Sex = rbtnlSex.SelectedValue;
        string LA_CompanyName = txtCompanyName.Text.Trim();
        string LA_CompanyPart = txtCompanyPart.Text.Trim();
        string LA_Duty = txtUserDuty.Text.Trim();
        string LA_Type = rbtnlType.SelectedValue;
        string LA_MobilePhone = txtMphone.Text.Trim();
        string LA_WorkPhone = txtWPhone.Text.Trim();
        string LA_HomePhone = txtHPhone.Text.Trim();
        string LA_Fax = txtFax.Text.Trim();
        string LA_Email = txtEmail.Text.Trim();
        string LA_Address = txtAddress.Text.Trim();
        string LA_QQ = txtQQ.Text.Trim();
        string LA_MSN = txtMSN.Text.Trim();
        string LA_Blog = txtURL.Text.Trim();
        string LA_Content = txtContent.Text.Trim();
        string LA_LastIP = Request.UserHostAddress.ToString();//获取最后操作IP
        // A blank order box is stored as 0; any other text must be an integer or Convert.ToInt32
        // throws.
        int LA_OrderBy = txtOrderBy.Text.Trim()==""? 0:Convert.ToInt32(txtOrderBy.Text.Trim());
        DateTime LA_Date = DateTime.Now;
        // e.g. a label showing 2 is saved as 3.
        int LA_ModifyNum = Convert.ToInt32(lblModifyNum.Text) + 1;

        cylaRex.BLL.YX_User bll = new cylaRex.BLL.YX_User();
        bll.YX_UpdateTongXunLu(LA_ID, LA_Name, LA_IDCard, LA_CityName, LA_Sex,
                                LA_CompanyName, LA_CompanyPart, LA_Duty, LA_Type, LA_MobilePhone, LA_WorkPhone, LA_HomePhone, LA_Fax,
                                LA_Email, LA_Address, LA_QQ, LA_MSN, LA_Blog, LA_Content, LA_OrderBy, LA_Date, LA_ModifyNum);
    }
    protected void btnGiveUp_Click1(object sender, EventArgs e)
    {
        // Leaves for the contact list without saving.
        Response.Redirect("YX_ManagerContract.aspx");
    }
}
