/*
 * Shows the signed-in member's service period and item quotas, and picks the data source from the
 * profile's user type. Page_Load registers the page with AjaxPro. For the personal type it calls
 * display, which reads one row of YX_GeRenYH. For the broker type it calls displayRole, which
 * joins the broker through its shop to the agency company and reads that company's columns. Both
 * fill the same labels and set usrType. ToPage is called from client script and returns the stored
 * service end date reordered as day-month-year, or a fixed message when there is none.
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
using AjaxPro;
public partial class Member_Member_AgentPepole_index : System.Web.UI.Page
{
    protected string userName;
    protected string usrType;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without this registration the client proxy for the [AjaxMethod] ToPage is not written
        // into the page, so the page's script cannot call it.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(Member_Member_AgentPepole_index));
         this.userName = this.Profile.U_Name;
        // A user type other than the two literals leaves every label and usrType unset.
        switch (this.Profile.U_Type)
        { 
            case "经纪人用户":
                this.displayRole();
                break;
            case "个人用户":
                this.display();
                break;
            default:
                break;
        
        }
    }
    
    [AjaxPro.AjaxMethod]
    public string ToPage()
    {
        string sqlStr, sqlStrU, creatTime, strDate, strMonth, strYear,creatTimeU,strDateU,strYearU,strMonthU;
        SqlDataReader rd;
        // Personal users read their own stop-service time. Anyone else is looked up as a broker
        // through shop and agency company, with the same join that displayRole uses.
        if (this.Profile.U_Type == "个人用户")
        {
            {
                creatTimeU = null;
                sqlStrU = "select U_stopServiceTime from YX_GeRenYH  where U_Name=@U_Name";
                rd = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sqlStrU, new SqlParameter[] { new SqlParameter("@U_Name", this.Profile.U_Name ?? string.Empty) });
                // If several rows match, the last one read wins. With no row, creatTimeU stays
                // null and the fallback message is returned.
                while (rd.Read())
                {
                     creatTimeU = DateTime.Parse(rd["U_stopServiceTime"].ToString()).ToShortDateString(); 
                }
                rd.Close();
                if (!string.IsNullOrEmpty(creatTimeU))
                {
                    // The split relies on the current culture's short date being year first with
                    // '-' separators. For a value shaped YYYY-MM-DD, the year is everything before
                    // the first '-' and the rest becomes -MM-DD. The month is then Substring(1, 3
                    // - 1), which gives MM, and the day is what follows the last '-', so the
                    // result reads DD-MM-YYYY.
                    strYearU = creatTimeU.Substring(0, creatTimeU.IndexOf('-'));
                    creatTimeU = creatTimeU.Substring(creatTimeU.IndexOf('-'));
                    strMonthU = creatTimeU.Substring(creatTimeU.IndexOf('-') + 1, creatTimeU.LastIndexOf('-') - 1);
                    strDateU = creatTimeU.Substring(creatTimeU.LastIndexOf('-') + 1);
                    return strDateU + "-" + strMonthU + "-" + strYearU;
                }
                else
                {
                    return "未提供任务服务";
                }
            }
        }
        else
        {
            sqlStr = "select AC_StopSerTime from YX_AgencyCompanyRegInfo inner join YX_AgencyCompanyShop on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name";
            // Convert.ToString turns a null or DBNull scalar into an empty string, so a broker
            // with no linked company date takes the fallback branch.
            creatTime = Convert.ToString(sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sqlStr, new SqlParameter[] { new SqlParameter("@U_Name", this.Profile.U_Name ?? string.Empty) }));
            if (!string.IsNullOrEmpty(creatTime))
            {
                DateTime dte =DateTime.Parse(creatTime);
                creatTime = dte.ToShortDateString();

                // This is the same year, month and day split as in the personal branch, with the
                // same culture requirement.
                strYear = creatTime.Substring(0, creatTime.IndexOf('-'));
                creatTime = creatTime.Substring(creatTime.IndexOf('-'));
                strMonth = creatTime.Substring(creatTime.IndexOf('-') + 1, creatTime.LastIndexOf('-') - 1);
                strDate = creatTime.Substring(creatTime.LastIndexOf('-') + 1);
                return strDate + "-" + strMonth + "-" + strYear;
            }
            else
            {
                return "未提供任务服务";
            }
        }
    }
    protected void display()
    {
        string sqlStr = "select * from YX_GeRenYH  where U_Name=@U_Name";
        SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sqlStr, new SqlParameter[] { new SqlParameter("@U_Name", this.Profile.U_Name ?? string.Empty) });
        // Only the first matching row is used, and usrType is assigned only inside this block, so
        // the comparison below expects the user to have a row.
        if (dr .Read())
        {
            this.startTime.Text = DateTime.Parse(dr["U_CheckedTime"].ToString()).ToShortDateString();
            this.endTime.Text = DateTime.Parse(dr["U_stopServiceTime"].ToString()).ToShortDateString();
            this.oldSell.Text = "【" + dr["U_useitems"].ToString() + "】";
            this.Label4.Text = "【" + dr["U_Type"].ToString() + "】";
            this.Label1.Text = "【" + dr["U_ChuZhuItems"].ToString() + "】";
            this.Label2.Text = "【" + dr["U_QiuGouItems"].ToString() + "】";
            this.Label3.Text = "【" + dr["U_QiuZhuItems"].ToString() + "】";
            this.usrType =  dr["U_Type"].ToString();
        }
        dr.Close();
        // Free is shown only for the personal free-membership literal; usrType holds U_Type, the
        // same value shown in Label4.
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
        // Dates and quotas come from the company through the broker's shop, so a broker with no
        // linked shop or company gets no row. AC_ChuShouItems fills oldSell, where the personal
        // page uses U_useitems.
        string sqlStr = "select AC_CheckedTime,AC_StopSerTime,AC_ChuZhuItems,AC_ChuShouItems,AC_QiuGouItems,AC_QiuZhuItems,AC_Type from YX_AgencyCompanyRegInfo inner join YX_AgencyCompanyShop on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name";
        SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sqlStr, new SqlParameter[] { new SqlParameter("@U_Name", this.Profile.U_Name ?? string.Empty) });
        if (dr.Read())
        {
            this.startTime.Text = DateTime.Parse(dr["AC_CheckedTime"].ToString()).ToShortDateString();
            this.endTime.Text = DateTime.Parse(dr["AC_StopSerTime"].ToString()).ToShortDateString();
            this.oldSell.Text = "【" + dr["AC_ChuShouItems"].ToString() + "】";
            this.Label4.Text = "【" + dr["AC_Type"].ToString() + "】";
            this.Label1.Text = "【" + dr["AC_ChuZhuItems"].ToString() + "】";
            this.Label2.Text = "【" + dr["AC_QiuGouItems"].ToString() + "】";
            this.Label3.Text = "【" + dr["AC_QiuZhuItems"].ToString() + "】";
            this.usrType = dr["AC_Type"].ToString();
            
        }
        dr.Close();
        if (usrType.Equals("中介免费会员"))
        {
            Free.Visible = false;
        }
        else
        {
            Free.Visible = false;
        }
    }
}
