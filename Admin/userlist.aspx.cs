/*
 * Lists personal members of two fixed types: paid members (个人收费会员) in GridView1 and free members
 * (个人免费会员) in GridView2. Rows are joined to PerGradeManage on the grade name. Flag=Indiv shows the
 * Indiv panel with paid members, any other non-empty Flag shows Panel1 with free members, and no
 * Flag binds nothing. Paging handlers rebind the same query, and delete handlers remove a row by
 * its DataKey and redirect back with the matching Flag. The string helpers return markup or text
 * for display, and ConstructeYMD also writes a computed stop-service date to the database.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class userlist : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding happens only on the first GET; postbacks rely on the grids' view state.
        if (!IsPostBack && !string.IsNullOrEmpty(Request.QueryString["Flag"]))
        {
            if (Request.QueryString["Flag"].Equals("Indiv"))
            {
                Panel1.Visible = false;
                Indiv.Visible = true;
                // The member type is fixed, and string.Format puts it straight into the SQL text.
                string fm = string.Format("select * from  YX_GeRenYH inner join PerGradeManage on YX_GeRenYH.U_Type=PerGradeManage.gradename where U_Type='{0}'", "个人收费会员");
                GridView1.DataSource = sqlHelper.ExecuteDataSet(fm, "FMmember", sqlHelper.ConnectionStringLocalTransaction).Tables["FMmember"].DefaultView;
                GridView1.DataBind();
                return;
            }
            Indiv.Visible = false;
            Panel1.Visible = true;
            string fms = string.Format("select * from  YX_GeRenYH inner join PerGradeManage on YX_GeRenYH.U_Type=PerGradeManage.gradename where U_Type='{0}'", "个人免费会员");
            GridView2.DataSource = sqlHelper.ExecuteDataSet(fms, "Fm", sqlHelper.ConnectionStringLocalTransaction).Tables["Fm"].DefaultView;
            GridView2.DataBind();
        }
        
    }



    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The row's DataKey value is placed directly into the delete as the U_Id.
        string delete = string.Format("delete from YX_GeRenYH where U_Id={0}", GridView1.DataKeys[e.RowIndex].Value);
        sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, delete, null);
        // The redirect reloads the list with Flag=Indiv so the paid panel stays shown.
        this.Response.Redirect("userlist.aspx?Flag=Indiv");

    }

	
    /// <summary>
    /// IsCheck false always gives plain text. Otherwise the result is a link to YX_CheckUser.aspx
    /// with user_status 1 (shown checked) or 0 (shown unchecked), and clicking it asks for
    /// confirmation.
    /// </summary>
    public string CommanConvert(bool para, bool IsCheck, int id)
    {

        if (IsCheck)
        {
            if (para)
            {
                return "<a href='YX_CheckUser.aspx?user_id=" + id + "&user_status=" + (para ? 1 : 0) + "'onclick='return confirm(\"确定要审核吗?\")'><font color='red'>√</font>己审核</a>";
            }
            return "<a href='YX_CheckUser.aspx?user_id=" + id + "&user_status=" + (para ? 1 : 0) + "'onclick='return confirm(\"确定要审核吗?\")'><font color='red'>×未审核</font></a>";
        }
        return "【不用审核】";
    }




    /// <summary>
    /// Adds day days to date ymd, counting every month as 30 days. With s = day + uday: s ≤ 30 sets
    /// day = s, so 15+10 gives day 25. If s is over 30 and not a multiple of 30, months grow by
    /// s/30 and day becomes s%30, so 25+20 gives one more month and day 15. A multiple of 30, such
    /// as 50+10=60, adds 2 months and sets day 1. Month 13 rolls over to month 1 of the next year.
    /// The result is saved as U_stopServiceTime and returned unpadded.
    /// </summary>
    public string ConstructeYMD(int day, string ymd, string id)
    {
        if (string.IsNullOrEmpty(ymd))
        {
            return "<font color='red'>暂未获得服务</font>";
        }
        // The date is reformatted as yyyy-M-d so the split always yields year, month and day in
        // that order, whatever the input format.
        DateTime dt = DateTime.Parse(ymd);
        ymd = dt.ToString("yyyy-M-d");
        string[] arrsource = ymd.Split(new char[] { '-' });
        long year = long.Parse(arrsource[0]);
        int month = int.Parse(arrsource[1]);
        int uday = int.Parse(arrsource[2]);

        if (day + uday > 30)
        {
            if ((day + uday) % 30 == 0)
            {
                month += (day + uday) / 30;
                if (month > 12)
                {
                    if (month % 12 == 0)
                    {
                        year += (month / 12) - 1;
                        month = 12;
                    }
                    else
                    {
                        year += (month / 12);
                        month = month % 12;
                    }
                }
                day = ((day + uday) % 30) + 1;
            }
            else
            {
                month += (day + uday) / 30;
                day = (day + uday) % 30;
                // Month 12 stays 12 because year += 12/12 - 1 adds 0; month 5 gives 5%12 = 5 with
                // no year change.
                if (month % 12 == 0)
                {
                    year += (month / 12) - 1;
                    month = 12;
                }
                else
                {
                    year += (month / 12);
                    month = month % 12;
                }
            }

        }
        else
        {
            day = day + uday;
        }
        string[] arrymd = new string[] { year.ToString(), "-", month.ToString(), "-", day.ToString() };

        // The stored value is re-parsed and zero-padded to yyyy-MM-dd; the returned string keeps
        // the unpadded form.
        string update = string.Format("update YX_GeRenYH set U_stopServiceTime='{0}' where U_ID={1}", DateTime.Parse(string.Concat(arrymd)).ToString("yyyy-MM-dd"), id);
        sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, update, null);

        return string.Concat(arrymd);
    }

    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        string fm = string.Format("select * from  YX_GeRenYH inner join PerGradeManage on YX_GeRenYH.U_Type=PerGradeManage.gradename where U_Type='{0}'", "个人收费会员");
        GridView1.DataSource = sqlHelper.ExecuteDataSet(fm, "FMmember", sqlHelper.ConnectionStringLocalTransaction).Tables["FMmember"].DefaultView;
        GridView1.DataBind();
    }


    /// <summary>
    /// An empty value gives placeholder text; otherwise the short date in the server's current
    /// culture.
    /// </summary>
    protected string ValidateString(string papa)
    {
        if (string.IsNullOrEmpty(papa))
        {
            return "暂未获得服务";
        }
        return DateTime.Parse(papa).ToShortDateString();
    }

    /// <summary>
    /// 显示私会员的支付情况
    /// </summary>
    protected string CommanConvert1(bool para)
    {
        if (para)
        {
            return "<font color='red'>√</font>己付费";
        }
        return "<font color='red'>×</font>未付费";
    }
    protected void GridView2_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView2.PageIndex = e.NewPageIndex;

        // Same query as Page_Load, so page changes show the same free-member set.
        string fsa = string.Format("select * from  YX_GeRenYH inner join PerGradeManage on YX_GeRenYH.U_Type=PerGradeManage.gradename where U_Type='{0}'", "个人免费会员");
        GridView2.DataSource = sqlHelper.ExecuteDataSet(fsa, "Fm", sqlHelper.ConnectionStringLocalTransaction).Tables["Fm"].DefaultView;
        GridView2.DataBind();
    }
    protected void GridView2_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string delete = string.Format("delete from YX_GeRenYH where U_Id={0}", GridView2.DataKeys[e.RowIndex].Value);
        sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, delete, null);
        // Findiv is not Indiv, so the reload shows the free-member panel.
        this.Response.Redirect("userlist.aspx?Flag=Findiv");
    }
}
