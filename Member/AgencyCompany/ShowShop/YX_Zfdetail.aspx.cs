/*
 * Shows one rental listing's details and lets a visitor book a viewing. On load, the listing with
 * the query-string id is joined to its image rows, and the columns are copied into the page's
 * labels. The booking button stores the form fields together with the listing id, and the clear
 * button empties the form. Yueyue builds an HTML table of the stored booking rows.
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
using System.Text;
using cylaRex.Web;

public partial class Member_AgencyCompany_ShowShop_YX_Zfdetail : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without an id nothing is queried, and the labels keep their markup defaults.
        if (!string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, cmdText(), new SqlParameter("@id", Request.QueryString["id"]));
            // Because of the inner join, a listing with several images yields several rows. The
            // loop overwrites the labels on each row, so the last row's values and image are
            // shown, and a listing with no image row shows nothing.
            while (dr.Read())
            {

                this.lblNumber.Text = dr["HR_BianHao"].ToString();
                this.lblArea.Text = WebUtility.AreaIdtoCityName(dr["Area_ID"].ToString());

                this.lblPrice.Text = dr["HR_HouseHirePrice"].ToString();
                this.lblMianJI.Text = dr["HR_HouseSize"].ToString();
                this.lblDirection.Text = dr["HR_Forward"].ToString();
                this.lblUserMianJi.Text = dr["HR_UseSize"].ToString();
                // Builds a layout string from the three counts; for example, 3, 2 and 1 give
                // "3室2厅1卫".
                this.lblUniteState.Text = dr["HR_Household"].ToString() + "室" + dr["HR_HouseOffice"].ToString() + "厅" + dr["HR_Housewash"].ToString() + "卫";
                // Shows the current floor over the total floors, for example "5/18".
                this.lblFloor.Text = dr["HR_Housefloor"].ToString() + "/" + dr["HR_HousefloorTotol"].ToString();
                this.lblZhuJIuLevel.Text = dr["HR_RepairDegree"].ToString();
                // The publish date is parsed and shown as a short date in the server's culture. A
                // NULL date becomes an empty string, which makes DateTime.Parse throw.
                this.lblBuildYear.Text = DateTime.Parse(dr["HR_PublishDate"].ToString()).ToShortDateString();
                this.imgUrl.ImageUrl = "../../../Upload/" + dr["TP_Name"].ToString();
            }
        }
    }
    protected string cmdText()
    {
        string s2012 = "select  YX_TuPian.TP_Name,yx_chuzu.HR_PublishDate,yx_chuzu.HR_UseSize,yx_chuzu.HR_BianHao,yx_chuzu.Area_ID,yx_chuzu.HR_Housefloor,yx_chuzu.HR_HousefloorTotol,yx_chuzu.HR_HouseHirePrice,yx_chuzu.HR_HouseSize,yx_chuzu.HR_RepairDegree,yx_chuzu.HR_Household,yx_chuzu.HR_HouseOffice,yx_chuzu.HR_Housewash,yx_chuzu.HR_Forward from yx_chuzu inner join YX_TuPian on YX_TuPian.TP_BianHao=yx_chuzu.HR_BianHao where yx_chuzu.HR_ID=@id";
        return s2012;
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The id passes through CleanString.InputText with a limit of 20 and is then converted by
        // Convert.ToInt32, which throws on non-numeric text before anything is saved.
        int houseid = Convert.ToInt32(CleanString.InputText(Request.QueryString["id"], 20));
        string name = CleanString.InputText(TextBox1.Text.ToString(), 50);
        string teleph = CleanString.InputText(TextBox2.Text.ToString(), 50);
        string mail = CleanString.InputText(TextBox3.Text.ToString(), 50);
        string count = CleanString.InputText(TextBox4.Text.ToString(), 3000);
        // The booking time is the server's current local time, rendered as text in the current
        // culture.
        string eventTime = CleanString.InputText(DateTime.Now.ToString(), 50);
        string sql = "insert ChuzhuYuYue(Cname,Cteleph,Cmail,Ccount,Cguanlian,Cshijian) values(@Cname,@Cteleph,@Cmail,@Ccount,@Cguanlian,@Cshijian)";
        SqlParameter[] parms = new SqlParameter[] {
            new SqlParameter("@Cname", name),
            new SqlParameter("@Cteleph", teleph),
            new SqlParameter("@Cmail", mail),
            new SqlParameter("@Ccount", count),
            new SqlParameter("@Cguanlian", houseid),
            new SqlParameter("@Cshijian", eventTime)
        };

        // The connection is opened here and passed to ExecuteNonQuery, and the using block
        // disposes of it afterwards.
        SqlConnection con = new SqlConnection(sqlHelper.ConnectionStringLocalTransaction);
        using (con)
        {
            con.Open();
            sqlHelper.ExecuteNonQuery(con, CommandType.Text, sql, parms);
            // After the insert, a script is written that shows a confirmation alert and sends the
            // browser back to this page with the same id.
            HttpContext.Current.Response.Write("<script>" + "alert('预约成功!');" + "window.location.href(" + "'YX_Zfdetail.aspx?id=" + houseid+ "')" + "</script>");
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        this.TextBox1.Text = "";
        this.TextBox2.Text = "";
        this.TextBox3.Text = "";
        this.TextBox4.Text = "";
    }
    /// <summary>
    /// Reads every booking row, not only those for this listing. It writes each row as five cells
    /// (name, phone, email, time, content) inside a nested table placed under a header row.
    /// </summary>
    public string Yueyue()
    {
        string Sqlstr = "select * from ChuzhuYuYue";
        StringBuilder sb = new StringBuilder();
        System.Data.SqlClient.SqlConnection Joinsqlcon = new System.Data.SqlClient.SqlConnection(sqlHelper.ConnectionStringLocalTransaction);
        sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px'>");
        sb.Append("<tr>");
        sb.Append("<td width='20%'>名字</td>");
        sb.Append("<td width='20%'>电话</td>");
        sb.Append("<td width='20%'>Email</td>");
        sb.Append("<td width='20%'>时间</td>");
        sb.Append("<td width='20%'>内容</td>");
        sb.Append("</tr>");
        sb.Append("<tr>");
        sb.Append("<td colspan='5'>");
        sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
        Joinsqlcon.Open();
        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(Sqlstr, Joinsqlcon);
        System.Data.SqlClient.SqlDataReader YueYueRead = cmd.ExecuteReader();
        int index = 1;
        while (YueYueRead.Read())
        {

            sb.Append("<tr>");
            sb.Append("<td width='20%' style='font-size:12px;word-break:break-all;'>" + YueYueRead["Cname"] + "</td>");
            sb.Append("<td width='20%' style='font-size:12px;word-break:break-all;'>" + YueYueRead["Cteleph"] + "</td>");
            sb.Append("<td width='20%' style='font-size:12px;word-break:break-all;'>" + YueYueRead["Cmail"] + "</td>");
            sb.Append("<td width='20%' style='font-size:12px;word-break:break-all;'>" + YueYueRead["Cshijian"] + "</td>");
            sb.Append("<td width='20%' style='font-size:12px;word-break:break-all;'>" + YueYueRead["Ccount"] + "</td>");
            sb.Append("</tr>");
            if (index % 1 == 0)
                sb.Append("</tr><tr>");
            
        }
        YueYueRead.Close();
        Joinsqlcon.Close();
        sb.Append("</table>");
        sb.Append("</td>");
        sb.Append("</tr>");
        sb.Append("</table>");
        return sb.ToString();
    }

    
}
