/*
 * Registration page for agency companies. On first load it fills ddlArea with the districts under
 * the region name returned by XmlOpt.ReadXml, and fills list with the gradeType 2 grade names.
 * dd_Click then validates the posted fields, MD5-hashes the password and inserts an
 * AgencyCompanyInfo through the BLL. AjaxPro exposes IsValidate_userNmae to client script so it
 * can report whether a username is taken. jieshu reads the YX_SysInfo row and either redirects to
 * Close.aspx or returns the stored HTML text.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Text;

public partial class Member_AgencyCompany_Register_agencycompany : System.Web.UI.Page
{
    #region Override Methods

    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on every request, postbacks included, so each rendered page carries the
        // AjaxPro client proxy for this type's AjaxMethod members.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(Member_AgencyCompany_Register_agencycompany));
        if (!IsPostBack)
        {
            Label1.Text = cylaRex.Web.XmlOpt.ReadXml();
            // ReadXml is called a second time for the query parameter. A null result becomes an
            // empty string, which then matches only rows whose YX_BigName is empty.
            SqlDataReader dd = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select Area_ID,Area_Name from YX_QuYu where YX_BigName=@BigName", new SqlParameter[] { new SqlParameter("@BigName", cylaRex.Web.XmlOpt.ReadXml() ?? string.Empty) });
            // The placeholder comes first, with its text reused as its value. The area rows follow
            // in reader order.
            ddlArea.Items.Add(new ListItem("请选择区域", "请选择区域"));
            while (dd.Read())
            {
                // Column 1 (Area_Name) is the display text and column 0 (Area_ID, an integer) is
                // the value. GetString and GetInt32 throw if a column is NULL or of a different
                // type.
                ddlArea.Items.Add(new ListItem(dd.GetString(1), dd.GetInt32(0).ToString()));
            }
            // The first reader is closed before the grade query opens a second one.
            dd.Close();
            string sql = "select id, gradename from PerGradeManage where gradeType=2";
            SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
            while (dr.Read())
            {
                // Grade names are shown and their id becomes the item value. AgencyCompanyType
                // later stores the shown text, not this id.
                list.Items.Add(new ListItem(dr.GetString(1), dr["id"].ToString()));
            }
            dr.Close();
            // This preselects the first grade. If the gradeType 2 query returns no rows, Items[0]
            // throws ArgumentOutOfRangeException.
            list.Items[0].Selected = true;

        }
    }

    /// <summary>
    /// Reads every field from Request by its posted form name rather than from server controls, so
    /// those names must match the markup. Required fields are checked in order, and the first empty
    /// one shows its message through ShowMsg and returns before anything is saved.
    /// </summary>
    protected void dd_Click(object sender, ImageClickEventArgs e)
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
            // HashPasswordForStoringInConfigFile with "md5" returns the hash as a hex string. Only
            // that hash reaches the model; the plain password is not stored.
            pwd = FormsAuthentication.HashPasswordForStoringInConfigFile(Request["txtPassword"], "md5");
        }

        #endregion
        cylaRex.BLL.AgencyCompany bll = new cylaRex.BLL.AgencyCompany();
        cylaRex.Model.AgencyCompanyInfo mode = new cylaRex.Model.AgencyCompanyInfo();
        // The required fields are already known to be non-empty here. The empty-string fallback
        // therefore only matters for the optional ones: build date, email, phone, switchboard,
        // shop count and description.
        mode.AgencyCompanyAddress = string.IsNullOrEmpty(Request["txtAddress"]) ? string.Empty : Request["txtAddress"];
        mode.AgencyCompanyArea = string.IsNullOrEmpty(Request["ddlArea"]) ? string.Empty : Request["ddlArea"];
        mode.AgencyCompanyBuildeDate = string.IsNullOrEmpty(Request["txtBuildDate"]) ? string.Empty : Request["txtBuildDate"];
        mode.AgencyCompanyEamil = string.IsNullOrEmpty(Request["txtEmail"]) ? string.Empty : Request["txtEmail"];
        mode.AgencyCompanyLinkMan = string.IsNullOrEmpty(Request["txtLinkMan"]) ? string.Empty : Request["txtLinkMan"];
        mode.AgencyCompanyMobile = string.IsNullOrEmpty(Request["txtMobile"]) ? string.Empty : Request["txtMobile"];
        mode.AgencyCompanyName = string.IsNullOrEmpty(Request["txtCompanyName"]) ? string.Empty : Request["txtCompanyName"];
        mode.AgencyCompanyPassword = pwd;
        mode.AgencyCompanyPhone = string.IsNullOrEmpty(Request["txtPhone"]) ? string.Empty : Request["txtPhone"];
        mode.AgencyCompanyZongJi = string.IsNullOrEmpty(Request["txtPhoneZongJi"]) ? string.Empty : Request["txtPhoneZongJi"];
        mode.AgencyCompanyShopCount = string.IsNullOrEmpty(Request["txtShopCount"]) ? string.Empty : Request["txtShopCount"];
        // The posted description field fills AgencyCompanyFullName.
        mode.AgencyCompanyFullName = string.IsNullOrEmpty(Request["txtDescription"]) ? string.Empty : Request["txtDescription"];
        // This stores the selected grade's display text, not its id value.
        mode.AgencyCompanyType = list.SelectedItem.Text;
        // Username skips the empty checks above and is null when txtUserName is not posted.
        mode.AgencyCompanyUserName = Request["txtUserName"];
        // The handler shows no message after the insert, so the page simply renders again.
        bll.Insert(mode);
    }

    #endregion

    #region Methods

    #region AjaxMethod

    [AjaxPro.AjaxMethod]
    public string IsValidate_userNmae(string username)
    {
        string sql = "select AC_UserName from YX_AgencyCompanyRegInfo where AC_UserName=@UserName";

        // ExecuteScalar returns the first column of the first matching row, or null when there is
        // none. A null username argument is sent as an empty string.
        string a = (string)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@UserName", username ?? string.Empty) });
        // An existing row gives a non-empty name and the "exists" message. No row gives null and
        // the "can register" message. Both replies start with the username.
        if (!string.IsNullOrEmpty(a))
        {
            return username + "己经存在";
        }
        else
        {
            return username + "可以注册";
        }
    }

    #endregion

    #region iframe嵌入网站源码
    /// <summary>
    /// 将iframe嵌入网站源码
    /// </summary>
    /// <returns></returns>
    public string jieshu()
    {
        StringBuilder str = new StringBuilder();

        // Opens its own connection from the "cylaRex" connection string rather than using
        // sqlHelper. The using blocks close the reader and the connection on every exit path.
        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        using (SqlConnection myconn = new SqlConnection(connectionString))
        {
        myconn.Open();
        string sql = "select * from YX_SysInfo";

        using (SqlCommand mycom = new SqlCommand(sql, myconn))
        using (SqlDataReader dr = mycom.ExecuteReader())
        {
        // An empty YX_SysInfo table skips both branches and the method returns an empty string.
        // Only the first row is read.
        if (dr.HasRows)
        {
            if (dr.Read())
            {
                if (Convert.ToInt32(dr["sys_isclose"]) == 0)
                {
                    // Response.Redirect with only a URL ends the response by throwing
                    // ThreadAbortException, so in this branch the table markup below is not
                    // reached.
                    HttpContext.Current.Response.Redirect("Close.aspx");
                    //下面是iframe的关闭源码
                    str.Append("<table width='950' height='3' border='0' cellpadding='0' cellspacing='0' style='font-family:宋体; font-size:12px'>");
                    str.Append("<tr>");
                    str.Append("<td>关闭</td>");
                    str.Append("</tr>");
                    str.Append("</table>");
                }
                else if (Convert.ToInt32(dr["sys_isclose"]) == 2)
                {
                    // When sys_isclose is 2, the stored sys_isclosedes text is returned as is. Any
                    // value other than 0 or 2 leaves the result empty.
                    str.Append(dr["sys_isclosedes"]);
                }
            }
        }
        }
        }
        
        // Appending an empty string changes nothing, so the result is whatever the branches above
        // wrote.
        return str.Append("").ToString();
    }
    #endregion

    #endregion
}
