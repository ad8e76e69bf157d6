/*
 * Saves which registration fields a grade's sign-up form asks for, as posted from the checkbox
 * form built by SetRegisterForm. Page_Load does the save on every request, with no postback or
 * submit check. It joins the seventeen checkbox values into one comma list and writes it to
 * RegList, clearing RoleList, for the PerGradeManage row named by the id query value. It then
 * calls ShowMsg with the success text and GradeManage.aspx. GetStringValue turns an unposted
 * checkbox into an empty slot.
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

public partial class Admin_Admin_Intermediary_HandleRegister : System.Web.UI.Page
{



    protected void Page_Load(object sender, EventArgs e)
    {
        // A failed YX_Admin check sends the parent frame to the admin index, and Response.End
        // stops the page before anything is written.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        string registerReal = "";
        SqlParameter[] parms = new SqlParameter[]{
              new SqlParameter("@RoleList", SqlDbType.NVarChar, 300),
                        new SqlParameter("@RegList", SqlDbType.NVarChar, 300) 
                   };

        // Browsers post only ticked checkboxes, so each unticked box becomes an empty field and
        // the list always keeps 17 positions. With only chkName and chkCity ticked, the list is
        // User_Name,,city followed by 14 commas.
        registerReal = GetStringValue(Request["chkName"]) + "," + GetStringValue(Request["chkPwd"]) + "," + GetStringValue(Request["chkCity"]) + "," + GetStringValue(Request["chkArea"]) + "," + GetStringValue(Request["chkTrueName"]) + "," + GetStringValue(Request["chkTel"]) + "," + GetStringValue(Request["chkCompanyName"]) + "," + GetStringValue(Request["chkCompanyAddress"]) + "," + GetStringValue(Request["chkComPhone"]) + "," + GetStringValue(Request["chkBulidTime"]) + "," + GetStringValue(Request["chkShopCount"]) + "," + GetStringValue(Request["chkbussionessScope"]) + "," + GetStringValue(Request["chkContactSb"]) + "," + GetStringValue(Request["chkMobile"]) + "," + GetStringValue(Request["chkE-mail"]) + "," + GetStringValue(Request["BuildName"]) + "," + GetStringValue(Request["ProjectAddress"]);///内容

        // RoleList is reset to empty every time RegList is saved.
        parms[0].Value=string.Empty;
        parms[1].Value = registerReal;
        using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
        {

            try
            {
                conn.Open();
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.Parameters.Add(parms[0]);
                comm.Parameters.Add(parms[1]);
                // A missing id is sent as DBNull, and the id = NULL comparison matches no row, so
                // nothing is updated.
                comm.Parameters.AddWithValue("@id", (object)Request.QueryString["id"] ?? DBNull.Value);
                comm.CommandText = "Update PerGradeManage set RoleList=@RoleList,RegList=@Reglist where id=@id";
                comm.ExecuteNonQuery();
                ShowMsg.ShowSucMessage("操作成功!", "GradeManage.aspx", 1);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);

            }
            finally { conn.Close(); }

          

        }







    }


    /// <summary>
    /// Maps null and empty input to string.Empty and returns any other input unchanged, so every
    /// list slot stays present.
    /// </summary>
    protected string GetStringValue(string checkString)
    {
        if (string.IsNullOrEmpty(checkString))
        {
            return string.Empty;
        }
        else
        {
            return checkString;
        }


    }
}
