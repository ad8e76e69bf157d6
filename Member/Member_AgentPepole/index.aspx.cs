/*
 * Member dashboard showing service dates and listing counts. Page_Load registers the class with
 * AjaxPro, takes the user name from Profile, and sends U_Type "个人用户" to display and "经济人用户" to
 * displayRole, each filling the same labels from a different table. ToPage, called from client
 * script through AjaxPro, returns the service stop date in d-M-yyyy form or a fallback message.
 * Every query passes Profile.U_Name as a parameter, sending an empty string when it is null.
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

public partial class Member_Member_AgentPepole_index : System.Web.UI.Page
{
    protected string userName;

    /// <summary>
    /// Set from the matched row's type column by display or displayRole; stays null when no row
    /// matched or U_Type fits neither case.
    /// </summary>
    protected string usrType;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registration lets browser script call the methods marked AjaxMethod, such as ToPage.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(Member_Member_AgentPepole_index));
        userName = Profile.U_Name;   //显示用户名称

        // Any other U_Type fills none of the labels.
        switch (Profile.U_Type)
        {
            case "经济人用户": //经济人用户
                this.displayRole();
                break;
            case "个人用户":
                this.display();
                break;         
        }
    }
    [AjaxPro.AjaxMethod()]
    public string ToPage()
    {
        // Every other type, including "经济人用户", takes the agency-company branch.
        if (Profile.U_Type == "个人用户")
        {
            string stopTime = null;
            
           string resultdate = null;
            string sql2 = @"select U_stopServiceTime from YX_GeRenYH  where U_Name=@U_Name";
            SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql2, new SqlParameter[] { new SqlParameter("@U_Name", (object)Profile.U_Name ?? string.Empty) });
            // The loop keeps the last row's date; with no row, stopTime stays null and the
            // fallback message is returned.
            while (dr.Read())
            {
                stopTime = Convert.ToDateTime(dr["U_stopServiceTime"].ToString()).ToString("yyyy-M-d");
            }
            dr.Close();
            //返回:yyyy-mm-dd -> dd-mm-yyyy
            if (!(string.IsNullOrEmpty(stopTime)))
            {
                String day = stopTime.Substring(0, stopTime.IndexOf('-'));//2009
                // Tracing "2009-12-25": day gets "2009", stopTime becomes "-12-25", month is
                // Substring(1, 3 - 1) = "12" because the leading dash now sits at index 0, year
                // gets "25", and the result is "25-12-2009".
                stopTime = stopTime.Substring(stopTime.IndexOf('-'));
                String month = stopTime.Substring(stopTime.IndexOf('-') + 1, stopTime.LastIndexOf('-') - 1);
                String year = stopTime.Substring(stopTime.LastIndexOf('-') + 1);
                resultdate = year + "-" + month + "-" + day;
                return resultdate;
            }
            else
            {
                return "未提供任务服务";
            }



        }
        else
        {

            string sql2 = @"select AC_StopSerTime from YX_AgencyCompanyRegInfo inner join YX_AgencyCompanyShop on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name";
            // ExecuteScalar returns the first column of the first row; Convert.ToString turns both
            // no row and a NULL column into an empty string, which leads to the fallback message.
            string stopTime = Convert.ToString(sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql2, new SqlParameter[] { new SqlParameter("@U_Name", (object)Profile.U_Name ?? string.Empty) }));
            string resultdate = null;
            DateTime dt;
            if (!string.IsNullOrEmpty(stopTime))
            {
                dt = DateTime.Parse(stopTime);
                // Reformatting to yyyy-M-d gives the same layout as the personal branch, so the
                // same Substring split applies.
                stopTime = dt.ToString("yyyy-M-d");
                String day = stopTime.Substring(0, stopTime.IndexOf('-'));//2009
                stopTime = stopTime.Substring(stopTime.IndexOf('-'));
                String month = stopTime.Substring(stopTime.IndexOf('-') + 1, stopTime.LastIndexOf('-') - 1);
                String year = stopTime.Substring(stopTime.LastIndexOf('-') + 1);
                resultdate = year + "-" + month + "-" + day;
                return resultdate;
                
            }
            else
            {
                return "未提供任务服务";
            }
        }
    }

    /// <summary>
    /// 显示用户信息
    /// </summary>
    protected void display()
    {
        string startTime1 = null, stopTime1 = null;
       string sql2 = @"select * from YX_GeRenYH  where U_Name=@U_Name";
        SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql2, new SqlParameter[] { new SqlParameter("@U_Name", (object)Profile.U_Name ?? string.Empty) });
        if (dr.Read())
        {
            startTime1 = Convert.ToDateTime(dr["U_CheckedTime"].ToString()).ToShortDateString();
            stopTime1 = Convert.ToDateTime(dr["U_stopServiceTime"].ToString()).ToShortDateString();

            startTime.Text = startTime1;
            endTime.Text = stopTime1;

            // Each count is wrapped in 【】 brackets; oldSell shows U_useitems here but
            // AC_ChuShouItems in displayRole.
            oldSell.Text = "【" + dr["U_useitems"].ToString() + "】";
            Label4.Text = "【" + dr["U_Type"].ToString() + "】";
            
            Label1.Text = "【" + dr["U_ChuZhuItems"].ToString() + "】";
            Label2.Text = "【" + dr["U_QiuGouItems"].ToString() + "】";
            Label3.Text = "【" + dr["U_QiuZhuItems"].ToString() + "】";

            usrType = dr["U_Type"].ToString();
        }
        dr.Close();
        // Free is shown only for the "个人免费会员" type.
        if (usrType.Equals("个人免费会员"))
        {
            Free.Visible = true;
        }
        else
        {
            Free.Visible = false;
        }
    }
    protected void displayRole()
    {
        // Finds the broker's company by joining YX_JingJiRen.ShopId to the shop and the shop's
        // ACS_Agencyid to the company's AC_ACID, so a broker sees the company's dates and counts;
        // only the first row read is used.
        string sql2 = @"select AC_CheckedTime,AC_StopSerTime,AC_ChuZhuItems,AC_ChuShouItems,AC_QiuGouItems,AC_QiuZhuItems,AC_Type from YX_AgencyCompanyRegInfo inner join YX_AgencyCompanyShop on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name";
        SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql2, new SqlParameter[] { new SqlParameter("@U_Name", (object)Profile.U_Name ?? string.Empty) });
        if (dr.Read())
        {
            this.startTime.Text = DateTime.Parse(dr["AC_CheckedTime"].ToString()).ToShortDateString();
            this.endTime.Text = DateTime.Parse(dr["AC_StopSerTime"].ToString()).ToShortDateString();

            oldSell.Text = "【" + dr["AC_ChuShouItems"].ToString() + "】";
            Label4.Text = "【" + dr["AC_Type"].ToString() + "】";

            Label1.Text = "【" + dr["AC_ChuZhuItems"].ToString() + "】";
            Label2.Text = "【" + dr["AC_QiuGouItems"].ToString() + "】";
            Label3.Text = "【" + dr["AC_QiuZhuItems"].ToString() + "】";

            usrType = dr["AC_Type"].ToString();
        }
        dr.Close();
        // Both branches hide Free, so this path never shows it.
        if (this.usrType.Equals("中介免费会员"))
        {
            
            this.Free.Visible = false;
        }
        else
        {
            this.Free.Visible = false;
        }
    }
}
