/*
 * Shows a read-only view of one contact record, chosen by the LA_ID query-string value. Page_Load
 * first sets the master page heading. It then runs a count query to check that the record belongs
 * to the current profile's U_ID, and if it does not, it writes an alert-and-redirect script and
 * ends the response. On the first load only, it calls the YX_SelectTongXunLu stored procedure and
 * copies each column of the returned row into a Label, HTML-encoded. Read errors are passed to
 * ShowMsg.Show_Msg, and the connection is closed in a finally block.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public class Member_Member_User_AddContacts : System.Web.UI.Page
{
    /// <summary>
    /// Every field is a Label, including those prefixed txt and rbtnl, so the page only displays
    /// values and offers nothing to edit.
    /// </summary>
    protected Label lblOrderBy;
    protected Label rbtnlSex;
    protected Label txtName;
    protected Label rbtnlType;
    protected Label txtSFZH;
    protected Label txtCompanyName;
    protected Label txtCityName;
    protected Label txtMphone;
    protected Label txtCompanyPart;
    protected Label txtUserDuty;
    protected Label txtWPhone;
    protected Label txtHPhone;
    protected Label txtFax;
    protected Label txtEmail;
    protected Label txtAddress;
    protected Label txtMSN;
    protected Label txtQQ;
    protected Label txtURL;
    protected Label txtContent;

    protected void Page_Load(object sender, EventArgs e)
    {
        (Master.FindControl("Label1") as Label).Text = "查看联系人信息";

        // A missing LA_ID converts to 0, while a non-numeric value throws FormatException before
        // the ownership check runs.
        int LA_ID = System.Convert.ToInt32(Page.Request.QueryString["LA_ID"]);
        // The check runs on every request, postbacks included, and needs both the record id and
        // the profile's U_ID to match; a count of zero means this user has no such record.
        if (Convert.ToInt32(YXSQL.ExecuteScalar(CommandType.Text, "select count(*) from YX_TongXunLu where LA_ID=@LA_ID and U_ID=@U_ID", new SqlParameter("@LA_ID", LA_ID), new SqlParameter("@U_ID", Context.Profile.GetPropertyValue("U_ID")))) == 0)
        {
            Response.Write("<script>alert('对不起，这条信息不是您发布的！');window.location='YX_ManagerContract.aspx';</script>");
            // Ending the response here keeps the record-loading code below from running for a user
            // who does not own the record.
            Response.End();
        }

        if (!IsPostBack)
        {
            SqlConnection myConn = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                myConn.Open();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('数据库连接失败！" + ex.Message.ToString() + "');</script>");
            }
            SqlCommand myCmd = new SqlCommand("YX_SelectTongXunLu", myConn);
            myCmd.CommandType = CommandType.StoredProcedure;
            myCmd.Parameters.Add("LA_ID", SqlDbType.Int).Value = LA_ID;
            try
            {
                SqlDataReader myReader = myCmd.ExecuteReader();
                // Only the first returned row is used; if no row comes back, the labels keep
                // whatever text the markup gave them.
                if (myReader.Read())
                {
                    // HtmlEncode makes stored text show literally instead of being read as markup,
                    // for example "<b>" displays as typed.
                    this.lblOrderBy.Text = HttpUtility.HtmlEncode(myReader["LA_OrderBy"].ToString());
                    this.txtName.Text = HttpUtility.HtmlEncode(myReader["LA_Name"].ToString());
                    this.txtSFZH.Text = HttpUtility.HtmlEncode(myReader["LA_IDCard"].ToString());
                    this.txtCityName.Text = HttpUtility.HtmlEncode(myReader["LA_CityName"].ToString());
                    this.rbtnlSex.Text = HttpUtility.HtmlEncode(myReader["LA_Sex"].ToString());
                    this.txtCompanyName.Text = HttpUtility.HtmlEncode(myReader["LA_CompanyName"].ToString());
                    this.txtCompanyPart.Text = HttpUtility.HtmlEncode(myReader["LA_CompanyPart"].ToString());
                    this.txtUserDuty.Text = HttpUtility.HtmlEncode(myReader["LA_Duty"].ToString());
                    this.rbtnlType.Text = HttpUtility.HtmlEncode(myReader["LA_Type"].ToString());
                    this.txtMphone.Text = HttpUtility.HtmlEncode(myReader["LA_MobilePhone"].ToString());
                    this.txtWPhone.Text = HttpUtility.HtmlEncode(myReader["LA_WorkPhone"].ToString());
                    this.txtHPhone.Text = HttpUtility.HtmlEncode(myReader["LA_HomePhone"].ToString());
                    this.txtFax.Text = HttpUtility.HtmlEncode(myReader["LA_Fax"].ToString());
                    this.txtEmail.Text = HttpUtility.HtmlEncode(myReader["LA_Email"].ToString());
                    this.txtAddress.Text = HttpUtility.HtmlEncode(myReader["LA_Address"].ToString());
                    this.txtQQ.Text = HttpUtility.HtmlEncode(myReader["LA_QQ"].ToString());
                    this.txtMSN.Text = HttpUtility.HtmlEncode(myReader["LA_MSN"].ToString());
                    this.txtURL.Text = HttpUtility.HtmlEncode(myReader["LA_Blog"].ToString());
                    this.txtContent.Text = HttpUtility.HtmlEncode(myReader["LA_Content"].ToString());
                }
            }
            catch (Exception ex)
            {
                ShowMsg.Show_Msg("读取数据库中的联系人信息时发生错误：详细信息：" + ex.Message.ToString() + "");
            }
            finally
            {
                // Runs whether the read succeeded or threw, so the connection is closed on both
                // paths.
                myConn.Close();
            }
        }
    }

}
