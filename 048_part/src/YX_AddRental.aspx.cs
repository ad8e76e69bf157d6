/*
 * Loads one rental listing, keyed by the HR_BianHao query-string value, into this page's controls,
 * and binds that listing's picture rows to DataList1. Page_Load sets the master page heading and
 * calls bindDataList on every request. Only on the first request does it run the YX_SelectChuZu
 * stored procedure and copy the first returned row into text boxes, list controls and labels. Each
 * method opens its own connection, reports failures as a script alert written to the response, and
 * closes the connection in finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Member_Member_User_YX_AddRental : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The master page must contain a Label with ID Label1, or a is null and setting Text
        // throws.
        Label a = (Label)Master.FindControl("Label1");
        a.Text = "修改房屋出租信息";
        string HR_BianHao = System.Convert.ToString(this.Page.Request.QueryString["HR_BianHao"]);
        // This call sits outside the IsPostBack check, so the picture list is rebound on postbacks
        // as well.
        bindDataList();//绑定图片
        // Fields are filled only on first load, so values a user typed are not overwritten by
        // database values when the form posts back.
        if (!IsPostBack)
        {
            SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                con.Open();
            }
            catch (Exception)
            {
                // After this alert, execution continues, so ExecuteReader then throws and the
                // catch below writes a second alert.
                Response.Write("<script>alert('数据库连接失败！');</script>");
            }
            SqlCommand comm = new SqlCommand("YX_SelectChuZu", con);
            comm.CommandType = CommandType.StoredProcedure;

            comm.Parameters.Add("@HR_BianHao", SqlDbType.VarChar, 50).Value = HR_BianHao;

            try
            {
                SqlDataReader dr = comm.ExecuteReader();
                // Only the first row is used; when no row matches, the controls keep their markup
                // defaults.
                if (dr.Read())
                {
                    // Setting Text on a list control selects the item whose value matches; a value
                    // with no matching item throws, which lands in the catch below.
                    this.ddlArea.Text =dr["Area_ID"].ToString();
                    this.txtSmoallArea.Text =dr["HR_XiaoQuDZ"].ToString();
                    this.txtAddress.Text =dr["HR_DetailAddress"].ToString();
                    this.txtHouseHold.Text =dr["HR_Household"].ToString();
                    this.txtHouseOffice.Text =dr["HR_HouseOffice"].ToString();
                    this.txtHouseWash.Text =dr["HR_Housewash"].ToString();
                    this.txtYangTai.Text =dr["HR_YangTai"].ToString();
                    this.txtHouseSize.Text =dr["HR_HouseSize"].ToString();
                    this.txtHouseFloor.Text =dr["HR_Housefloor"].ToString();
                    this.txtHouseFloorTotol.Text =dr["HR_HousefloorTotol"].ToString();//住宅楼总层数
                    this.ddlHouseRepairDegree.Text =dr["HR_RepairDegree"].ToString();
                    this.ddlHouseForward.Text =dr["HR_Forward"].ToString();

                    this.rbtnlHireShort.Text =dr["HR_HouseShortHireTime"].ToString();
                    this.txtHirePrice.Text =dr["HR_HouseHirePrice"].ToString();
                    this.ddlHirePrivceUnit.Text =dr["HR_HouseHirePriceUnit"].ToString();
                    this.ddlFeePayWay.Text =dr["HR_PayWay"].ToString();
                    this.txtInTime.Text =dr["HR_InTime"].ToString();
                    this.txtYaJin.Text =dr["HR_Deposit"].ToString();
                    this.chblBossPay.Text =dr["HR_BossPay"].ToString();
                    this.txtWuYeFei.Text =dr["HR_Property"].ToString();
                    this.ddlWuYeFeiUnit.Text =dr["HR_PropertyUnit"].ToString();
                    this.txtEducation.Text =dr["HR_Education"].ToString();
                    this.txtTraffic.Text =dr["HR_Traffic"].ToString();
                    this.txtMedical.Text =dr["HR_Medical"].ToString();
                    this.txtBusiness.Text =dr["HR_Bussiness"].ToString();
                    this.txtTeShe.Text =dr["HR_Features"].ToString();
                    // A bit column's ToString gives "True" or "False", and it is mapped to one of
                    // two item values.
                    this.rbtnlHaveKey.Text = dr["HR_HaveKey"].ToString() == "True" ? "有钥匙" : "没有钥匙";
                    // A suffix is appended so the stored number, e.g. 30, matches the list item
                    // value.
                    this.rbtnlPubQiXian.Text =dr["HR_PublishPeriod"].ToString() + "天";
                    this.Label1.Text =dr["HR_JiChuSS"].ToString();
                    this.lblUse.Text =dr["HR_Use"].ToString();
                }
            }
            catch (Exception e1)
            {
                Response.Write("<script>alert('读取数据库中的房屋出租信息时发生如下错误：" + e1.Message + "');</script>");
            }
            finally
            {
                // Closing the connection also ends the open reader.
                con.Close();
            }
        }
    }
    /// <summary>
    /// 绑定DataList
    /// </summary>
    private void bindDataList()
    {
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            con.Open();
        }
        catch (Exception e1)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + e1.Message.ToString() + "');</script>");
        }

        SqlCommand comm = new SqlCommand("select * from YX_TuPian where TP_BianHao=@TP_BianHao", con);
        // Pictures are matched on TP_BianHao using the same query-string key as the listing.
        comm.Parameters.AddWithValue("@TP_BianHao", Convert.ToString(this.Page.Request.QueryString["HR_BianHao"]));
        try
        {
            SqlDataReader dr = comm.ExecuteReader();
            // The reader is bound directly; DataBind reads it to the end here, which is why it
            // must run before the connection closes in finally.
            this.DataList1.DataSource = dr;
            this.DataList1.DataBind();
        }
        catch (Exception e2)
        {
            Response.Write("<script>alert('读取数据库中的图片信息失败！详细信息：" + e2.Message.ToString() + "');</script>");
        }
        finally
        {
            con.Close();
        }
    }
}
