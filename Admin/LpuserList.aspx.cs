/*
 * Lists YX_Building records joined to PerGradeManage on BU_Type = gradename, for one of two member
 * types chosen by the Flag query value. "Indiv" shows the Indiv control with GridView1, and any
 * other value shows Panel1 with GridView2, each grid filtered by its own BU_Type literal. Each
 * grid's paging handler reruns its query, and its delete handler redirects back with a matching
 * Flag, so a grid always reloads its own list. The helpers return HTML fragments for display, and
 * ConstructeYMD also writes a computed stop-service date to YX_Building.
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

public partial class Admin_LpuserList : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        String chaxun1;

        // Flag must be present, since Equals is called on it; the match is exact and
        // case-sensitive, so "Free" or any other value selects the second list.
        if (Request.QueryString["Flag"].Equals("Indiv"))
        {
            Panel1.Visible = false;
            Indiv.Visible = true;

            chaxun1 = string.Format("select * from  YX_Building inner join PerGradeManage on YX_Building.BU_Type=PerGradeManage.gradename where YX_Building.BU_Type='{0}'", "楼盘收费会员");
            DataSet ds1 = sqlHelper.ExecuteDataSet(chaxun1, "tp", sqlHelper.ConnectionStringLocalTransaction);
            GridView1.DataSource = ds1.Tables["tp"].DefaultView;
            GridView1.DataBind();
        }
        else
        {
            Panel1.Visible = true;
            Indiv.Visible = false;

            chaxun1 = string.Format("select * from  YX_Building inner join PerGradeManage on YX_Building.BU_Type=PerGradeManage.gradename where YX_Building.BU_Type='{0}'", "楼盘免费会员");
            DataSet ds1 = sqlHelper.ExecuteDataSet(chaxun1, "tp1", sqlHelper.ConnectionStringLocalTransaction);
            GridView2.DataSource = ds1.Tables["tp1"].DefaultView;
            GridView2.DataBind();
        }
    }

    /// <summary>
    /// Returns a review link when IsCheck is true and plain marker text otherwise; para picks the
    /// check or cross mark and the shehe value, e.g. para true and id 5 give a link to
    /// LouPanIsShenHe.aspx?id=5&amp;shehe=1.
    /// </summary>
    public string CommanConvert(bool para, bool IsCheck, int id)
    {
        if (IsCheck)
        {
            if (para)
            {

                return "<a href='Admin_House/LouPanIsShenHe.aspx?id=" + id + "&shehe=" + (para ? 1 : 0) + "'onclick='return confirm(\"确定要审核吗?\")' ><font color='red'>√</font>己审核</a>";
            }
            else
            {
                return "<a href='Admin_House/LouPanIsShenHe.aspx?id=" + id + "&shehe=" + (para ? 1 : 0) + "' onclick='return confirm(\"确定要审核吗?\")'><font color='red'>×</font>未审核</a>";
            }
        }
        return "【不用审核】";
    }
    /// <summary>
    /// Null or empty yields placeholder text; otherwise the value must parse under the current
    /// culture, or a FormatException propagates, and it is shown as a short date.
    /// </summary>
    protected string ValidateString(string papa)
    {
        if (string.IsNullOrEmpty(papa))
        {
            return "暂未获得服务";
        }
        else
        {
            DateTime upday = DateTime.Parse(papa);
            return upday.ToShortDateString();
        }
    }

    /// <summary>
    /// Adds day days to ymd, counting every month as 30 days, stores the result in BU_StopSerTime
    /// of the row whose bu_id is id, and returns it as "year-month-day", so each call writes to the
    /// database. A null or empty ymd returns red placeholder text with no update.
    /// </summary>
    public string ConstructeYMD(int day, string ymd, string id)
    {
        if (string.IsNullOrEmpty(ymd))
        {
            return "<font color='red'>暂未获得服务</font>";
        }
        else
        {
            DateTime upday = DateTime.Parse(ymd);
            // The fixed "yyyy-M-d" layout makes the split below yield year, month and day whatever
            // format ymd arrived in.
            ymd = upday.ToString("yyyy-M-d");

            String[] ymds = ymd.Split('-');
            long year = long.Parse(ymds[0]);
            int month = int.Parse(ymds[1]);
            int days = int.Parse(ymds[2]);
            if (day + days > 30)
            {
                // Exact multiples of 30: day 40 on month 5, day 20 gives a sum of 60, which adds 2
                // months for month 7, and the day becomes 60 % 30 + 1 = 1.
                if ((day + days) % 30 == 0)
                {
                    month += (day + days) / 30;
                    if (month > 12)
                    {
                        // A month of 24 means the end of the following year: year gains 24 / 12 -
                        // 1 = 1 and month stays 12, since month % 12 would give 0.
                        if (month % 12 == 0)
                        {
                            year += month / 12 - 1;
                            month = 12;
                        }
                        else
                        {
                            year += month / 12;
                            month = month % 12;
                        }
                    }
                    day = (day + days) % 30 + 1;
                }
                else
                {
                    // Other sums: day 45 on month 11, day 20 gives 65, so month becomes 13 and day
                    // 5; then 13 % 12 = 1 adds a year and sets month 1. Months up to 12 pass
                    // through unchanged.
                    month += (day + days) / 30;
                    day = (day + days) % 30;
                    if (month % 12 == 0)
                    {
                        year += month / 12 - 1;
                        month = 12;
                    }
                    else
                    {
                        year += month / 12;
                        month = month % 12;
                    }
                }
            }
            else
            {
                day = day + days;
            }

            String[] date = new string[] { year.ToString(), "-", month.ToString(), "-", day.ToString() };
            string sql1 = "update YX_Building set BU_StopSerTime=@StopSerTime where bu_id=@id";
            SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@StopSerTime", DateTime.Parse("" + string.Concat(date))), new SqlParameter("@id", (object)id) };
            //执行语句
            sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql1, parms);
            return "" + string.Concat(date);
        }

    }

    //楼盘
    public string CommanConvert1(bool para, bool IsCheck, int id)
    {
        if (IsCheck)
        {
            if (para)
            {

                return "<a href='Admin_House/LouPanIsShenHe.aspx?id=" + id + "&shehe=" + (para ? 1 : 0) + "'onclick='return confirm(\"确定要审核吗?\")' ><font color='red'>√</font>己审核</a>";
            }
            else
            {
                return "<a href='Admin_House/LouPanIsShenHe.aspx?id=" + id + "&shehe=" + (para ? 1 : 0) + "' onclick='return confirm(\"确定要审核吗?\")'><font color='red'>×</font>未审核</a>";
            }
        }
        return "【不用审核】";
    }

    //楼盘的付费情况
    protected string CommanConvert1(bool para)
    {
        if (para)
        {
            return "<font color='red'>√</font>己付费";
        }
        else
        {
            return "<font color='red'>×</font>未付费";
        }
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // PageIndex is set before binding so DataBind renders the requested page; the query reruns
        // because no data is kept between requests.
        GridView1.PageIndex = e.NewPageIndex;

        string chaxun1 = string.Format("select * from  YX_Building inner join PerGradeManage on YX_Building.BU_Type=PerGradeManage.gradename where YX_Building.BU_Type='{0}'", "楼盘收费会员");
        DataSet ds1 = sqlHelper.ExecuteDataSet(chaxun1, "tp", sqlHelper.ConnectionStringLocalTransaction);
        GridView1.DataSource = ds1.Tables["tp"].DefaultView;
        GridView1.DataBind();
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string Sql = "delete from YX_Building where bu_id=@id";
        // The clicked row's key from DataKeys is passed as a parameter, not formatted into the
        // SQL.
        SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@id", GridView1.DataKeys[e.RowIndex].Value) };
        sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, Sql, parms);
        // The redirect ends this response and starts a fresh GET with Flag=Indiv, so Page_Load
        // rebinds GridView1 without the deleted row.
        Response.Redirect("LpuserList.aspx?Flag=Indiv");
    }
    protected void GridView2_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string Sql = "delete from YX_Building where bu_id=@id";
        SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@id", GridView2.DataKeys[e.RowIndex].Value) };
        sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, Sql, parms);
        // "Free" is not "Indiv", so the reload shows GridView2 again.
        Response.Redirect("LpuserList.aspx?Flag=Free");
    }
    protected void GridView2_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView2.PageIndex = e.NewPageIndex;

        string chaxun1 = string.Format("select * from  YX_Building inner join PerGradeManage on YX_Building.BU_Type=PerGradeManage.gradename where YX_Building.BU_Type='{0}'", "楼盘免费会员");
        DataSet ds1 = sqlHelper.ExecuteDataSet(chaxun1, "tp1", sqlHelper.ConnectionStringLocalTransaction);
        GridView2.DataSource = ds1.Tables["tp1"].DefaultView;
        GridView2.DataBind();
    }
}
