/*
 * Home page for a signed-in agency member. Each load looks up AC_Type for the profile's U_Name.
 * For the paid or free member type it fills the item-count, date and type labels from the
 * registration row, through FeesDispaly or FeeDisplay, and sets whether Free is visible. Any other
 * type, or no row at all, leaves the labels untouched. ToPage is an AjaxPro method that returns
 * the service stop date with its parts reordered, or a fixed message when no date is stored. Both
 * display methods also store userName and usrType in protected fields.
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

public partial class Member_Member_AgentPepole_index1 : System.Web.UI.Page
{
    #region Fields

    protected string userName;
    protected string usrType;

    #endregion

    #region Override Methods

    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on every request, so each rendered page includes the client proxy for ToPage.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(Member_Member_AgentPepole_index1));
        // ExecuteScalar returns null when the user has no registration row, and that null falls to
        // the default case.
        string type = (string)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select AC_Type from YX_AgencyCompanyRegInfo where AC_UserName=@UserName", new SqlParameter[] { new SqlParameter("@UserName", Profile.U_Name ?? string.Empty) });
        switch (type)
        {
            case "中介收费会员":
                {
                    // The paid type is handled by FeesDispaly.
                    FeesDispaly();
                    break;
                }
            case "中介免费会员":
                {
                    // The free type is handled by FeeDisplay.
                    FeeDisplay();
                    break;
                }
            default:
                break;
        }
    }

    #endregion

    #region Methods

    [AjaxPro.AjaxMethod]
    public string ToPage()
    {
        // This is the same type lookup as Page_Load, repeated because an Ajax call does not run
        // the page load.
        string type = (string)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select AC_Type from YX_AgencyCompanyRegInfo where AC_UserName=@UserName", new SqlParameter[] { new SqlParameter("@UserName", Profile.U_Name ?? string.Empty) });
        switch (type)
        {
            case "中介收费会员":
                {
                    string endTime = null;
                    string sql = "select AC_StopSerTime from YX_AgencyCompanyRegInfo  where AC_UserName=@UserName";
                    SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@UserName", Profile.U_Name ?? string.Empty) });
                    // If several rows match, the last row's stop date wins. It is rewritten as a
                    // short date using the server's culture.
                    while (dr.Read())
                    {
                        endTime = DateTime.Parse(dr["AC_StopSerTime"].ToString()).ToShortDateString();
                    }
                    dr.Close();
                    if (!(string.IsNullOrEmpty(endTime)))
                    {
                        // The text must contain at least two hyphens; with none, IndexOf returns
                        // -1 and Substring throws ArgumentOutOfRangeException. For text "A-B-C",
                        // day takes A and the remainder becomes "-B-C". Month starts at 1 with
                        // length LastIndexOf minus 1, which is the length of B, so it takes B.
                        // Year takes C, and the result is "C-B-A".
                        string day = endTime.Substring(0, endTime.IndexOf('-'));
                        endTime = endTime.Substring(endTime.IndexOf('-'));
                        string mouth = endTime.Substring(endTime.IndexOf('-') + 1, endTime.LastIndexOf('-') - 1);
                        string year = endTime.Substring(endTime.LastIndexOf('-') + 1);
                        return year + "-" + mouth + "-" + day;
                    }
                    else
                    {
                        // With no matching row, endTime stays null and the fixed message is
                        // returned.
                        return "未提供任务服务";
                    }
                }
            case "中介免费会员":
            // The free type shares this branch with every other value, including null.
            default:
                {
                    string sql = "select AC_StopSerTime from YX_AgencyCompanyRegInfo  where AC_UserName=@UserName";
                    // Convert.ToString turns both a missing row and a NULL column into an empty
                    // string, so the parse below is skipped and the fixed message is returned.
                    string endTime = Convert.ToString(sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@UserName", Profile.U_Name ?? string.Empty) }));
                    if (!string.IsNullOrEmpty(endTime)) endTime = DateTime.Parse(endTime).ToShortDateString();
                    if (!(string.IsNullOrEmpty(endTime)))
                    {
                        // This uses the same hyphen-based reordering as the paid branch, turning
                        // "A-B-C" into "C-B-A".
                        string day = endTime.Substring(0, endTime.IndexOf('-'));
                        endTime = endTime.Substring(endTime.IndexOf('-'));
                        string mouth = endTime.Substring(endTime.IndexOf('-') + 1, endTime.LastIndexOf('-') - 1);
                        string year = endTime.Substring(endTime.LastIndexOf('-') + 1);
                        return year + "-" + mouth + "-" + day;
                    }
                    else
                    {
                        return "未提供任务服务";
                    }
                }
        }
    }

    /// <summary>
    /// Copies the four item counts, the check and stop dates and the type from the user's
    /// registration row into labels. If several rows match, the last one wins. With no row, usrType
    /// stays null and the Equals call below throws NullReferenceException.
    /// </summary>
    public void FeeDisplay()
    {
        string sql = "select * from YX_AgencyCompanyRegInfo where AC_UserName=@UserName";
        SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@UserName", Profile.U_Name ?? string.Empty) });
        while (dr.Read())
        {
            oldSell.Text = dr["AC_ChuShouItems"].ToString();
            Label1.Text = dr["AC_ChuZhuItems"].ToString();
            Label2.Text = dr["AC_QiuGouItems"].ToString();
            Label3.Text = dr["AC_QiuZhuItems"].ToString();
            startTime.Text = DateTime.Parse(dr["AC_CheckedTime"].ToString()).ToShortDateString();
            endTime.Text = DateTime.Parse(dr["AC_StopSerTime"].ToString()).ToShortDateString();
            userName = dr["AC_UserName"].ToString();
            usrType = dr["AC_Type"].ToString();
            Label4.Text = dr["AC_Type"].ToString();
        }
        dr.Close();
        // Free is shown only for the free type. Page_Load calls this only for that type, so on
        // that path Free ends up visible.
        if (usrType.Equals("中介免费会员"))
        {
            Free.Visible = true;
        }
        else
        {
            Free.Visible = false;
        }
    }

    /// <summary>
    /// Reads the same columns as FeeDisplay and differs only in the visibility test. It is called
    /// from Page_Load only for the paid type, so Free ends up hidden there.
    /// </summary>
    public void FeesDispaly()
    {
        string sql = "select * from YX_AgencyCompanyRegInfo where AC_UserName=@UserName";
        SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@UserName", Profile.U_Name ?? string.Empty) });
        while (dr.Read())
        {
            oldSell.Text = dr["AC_ChuShouItems"].ToString();
            Label1.Text = dr["AC_ChuZhuItems"].ToString();
            Label2.Text = dr["AC_QiuGouItems"].ToString();
            Label3.Text = dr["AC_QiuZhuItems"].ToString();
            startTime.Text = DateTime.Parse(dr["AC_CheckedTime"].ToString()).ToShortDateString();
            endTime.Text = DateTime.Parse(dr["AC_StopSerTime"].ToString()).ToShortDateString();
            userName = dr["AC_UserName"].ToString();
            usrType = dr["AC_Type"].ToString();
            Label4.Text = dr["AC_Type"].ToString();
        }
        dr.Close();
        // Free is hidden for the paid type and shown for any other value read from the row.
        if (usrType.Equals("中介收费会员"))
        {
            Free.Visible = false;
        }
        else
        {
            Free.Visible = true;
        }
    }

    #endregion

}
