/*
 * Lets a signed-in member add a schedule entry. On first load it puts today's date in both date
 * boxes and fills two hour lists with 24 entries, defaulting to 8:00 and 10:00. On the button
 * click it passes the typed fields and the selected progress value through CleanString.InputText.
 * If page validation passes, it calls the YX_InsertProgram stored procedure with the member's
 * profile ID and these values, then writes a browser alert.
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

public partial class Member_Member_User_YX_AddDaily : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Defaults are set only on the first request, so a postback keeps whatever dates the user
        // typed.
        if (!IsPostBack)
        {
            txtStartTime.Text = DateTime.Now.ToShortDateString();
            txtEndTime.Text = DateTime.Now.ToShortDateString();
        }

        // Each bind method checks IsPostBack itself, so calling them on every load still adds the
        // 24 hours only once instead of appending another 24 per postback.
        bindStart();
        bindEnd();
    }
    /// <summary>
    /// 绑定开始时间
    /// </summary>
    private void bindStart()
    {
        if (!IsPostBack)
        {
            for (int i = 0; i <= 23; i++)
            {
                ddlStart.Items.Add(i.ToString() + ":00");
            }
            // Index i holds the text "i:00", so index 8 is "8:00"; this needs all 24 items to be
            // added first.
            ddlStart.Items[8].Selected = true;
        }
    }
    /// <summary>
    /// 绑定结束时间
    /// </summary>
    private void bindEnd()
    {
        if (!IsPostBack)
        {
            for (int i = 0; i <= 23; i++)
            {
                ddlEnd.Items.Add(i.ToString() + ":00");
            }
            // Index 10 selects "10:00", so the two lists start two hours apart.
            ddlEnd.Items[10].Selected = true;
        }
    }
    protected void btnSure_Click(object sender, EventArgs e)
    {
        string PR_Title = CleanString.InputText(txtTitle.Text, txtTitle.Text.Length);
        string PR_Address = CleanString.InputText(txtAddress.Text, txtAddress.Text.Length);
        string PR_Content = CleanString.InputText(txtContent.Text, txtContent.Text.Length);

        string PR_Rate = CleanString.InputText(ddlJindu.SelectedValue, ddlJindu.SelectedValue.Length);
        string PR_StartTime=CleanString.InputText(txtStartTime.Text, txtStartTime.Text.Length);
        string PR_EndTime = CleanString.InputText(txtEndTime.Text, txtEndTime.Text.Length);
        // The selected hour text, such as "9:00", is used as it is, without the CleanString step
        // applied to the other fields.
        string PR_StartDate = ddlStart.SelectedValue;
        string PR_EndDate=ddlEnd.SelectedValue;

        // When any page validator fails, no row is inserted and no alert is written.
        if (this.Page.IsValid)
        {
            SqlConnection myconn = new SqlConnection(YXSQL.SQLConnString);
            myconn.Open();
            SqlCommand mycommand=new SqlCommand("YX_InsertProgram",myconn);
            mycommand.CommandType=CommandType.StoredProcedure;
            // The user ID comes from the member's profile, never from the form.
            SqlParameter myparameter = new SqlParameter("@User_ID", SqlDbType.Int);   //插入个人ID
            myparameter.Value = Profile.U_ID;
            mycommand.Parameters.Add(myparameter);

            myparameter = new SqlParameter("@PR_Address", SqlDbType.VarChar, 50);
            myparameter.Value = PR_Address;
            mycommand.Parameters.Add(myparameter);

            myparameter = new SqlParameter("@PR_Title", SqlDbType.VarChar, 100);
            myparameter.Value=PR_Title;
            mycommand.Parameters.Add(myparameter);

            myparameter = new SqlParameter("@PR_Content",SqlDbType.Text);
            myparameter.Value=PR_Content;
            mycommand.Parameters.Add(myparameter);

            myparameter=new SqlParameter("@PR_Rate",SqlDbType.VarChar,10);
            myparameter.Value=PR_Rate;
            mycommand.Parameters.Add(myparameter);
            
            // The date boxes feed the *Time parameters and the hour lists feed the *Date
            // parameters; all are strings that SqlClient must convert to DateTime.
            myparameter=new SqlParameter("@PR_StartTime",SqlDbType.DateTime);
            myparameter.Value=PR_StartTime;
            mycommand.Parameters.Add(myparameter);

            myparameter = new SqlParameter("@PR_EndTime", SqlDbType.DateTime);
            myparameter.Value = PR_EndTime;
            mycommand.Parameters.Add(myparameter);

            myparameter=new SqlParameter("@PR_StartDate",SqlDbType.DateTime);
            myparameter.Value=PR_StartDate;
            mycommand.Parameters.Add(myparameter);

            myparameter = new SqlParameter("@PR_EndDate", SqlDbType.DateTime);
            myparameter.Value = PR_EndDate;
            mycommand.Parameters.Add(myparameter);

            // The affected-row count is ignored, so the alert appears whenever this call returns
            // without throwing.
            mycommand.ExecuteNonQuery();
            myconn.Close();

            Response.Write("<script>alert('个人日程安排添加成功！');</script>");
        }

    }
}
