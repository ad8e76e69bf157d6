/*
 * Shows one rental request as read-only text. On first load it fetches the record named by the
 * TE_BianHao query value through a stored procedure. It copies each column either into a label,
 * HTML-encoded, or into a checkbox that mirrors the matching required flag. Two helpers run while
 * that reader is still open, each on its own connection. One turns the stored area id into an area
 * name, and the other binds the request's picture rows to DataList1 when the shared-rental value
 * calls for it. Database errors are reported to the browser as script alerts instead of being
 * thrown.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

public partial class Member_Member_User_YX_RegCustomerSouce :  System.Web.UI.Page , System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Labels here display stored values as text. A CheckBox that follows a group of labels is
    /// ticked when that group's stored Must flag reads True, for example CheckBox3 for the small
    /// area and CheckBox5 for the four household and office counts.
    /// </summary>
    protected System.Web.UI.WebControls.Label txtSmoallArea;
    protected System.Web.UI.WebControls.CheckBox CheckBox3;
    protected System.Web.UI.WebControls.Label ddlArea;
    protected System.Web.UI.WebControls.CheckBox CheckBox4;
    protected System.Web.UI.WebControls.Label ddlHouseHoldA;
    protected System.Web.UI.WebControls.Label ddlHouseOfficeA;
    protected System.Web.UI.WebControls.Label ddlHouseHoldB;
    protected System.Web.UI.WebControls.Label ddlHouseOfficeB;
    protected System.Web.UI.WebControls.CheckBox CheckBox5;
    protected System.Web.UI.WebControls.Label txtHouseSizeMin;
    protected System.Web.UI.WebControls.Label txtHouseSizeMax;
    protected System.Web.UI.WebControls.CheckBox CheckBox6;
    protected System.Web.UI.WebControls.Label txtHouseFloorMin;
    protected System.Web.UI.WebControls.Label txtHouseFloorMax;
    protected System.Web.UI.WebControls.CheckBox CheckBox7;
    protected System.Web.UI.WebControls.Label ddlHouseType;
    protected System.Web.UI.WebControls.CheckBox CheckBox9;
    protected System.Web.UI.WebControls.Label ddlHouseUse;
    protected System.Web.UI.WebControls.CheckBox CheckBox10;
    protected System.Web.UI.WebControls.Label ddlHouseRepaieDegree;
    protected System.Web.UI.WebControls.CheckBox CheckBox11;
    protected System.Web.UI.WebControls.Label ddlHouseForward;
    protected System.Web.UI.WebControls.CheckBox CheckBox12;
    protected System.Web.UI.WebControls.Label txtHireMin;
    protected System.Web.UI.WebControls.Label txtHireMax;
    protected System.Web.UI.WebControls.CheckBox CheckBox13;
    /// <summary>
    /// This is the page's own Label1, separate from the master page control of the same id that
    /// Page_Load sets; it shows TE_Method.
    /// </summary>
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.Label ddlHireNum;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.Label txtContent;
    protected System.Web.UI.WebControls.RadioButtonList RadioButtonList2;
    /// <summary>
    /// Filled only by bindDataList, so it stays empty unless the request's TE_IsHeZu value equals
    /// the literal tested in Page_Load.
    /// </summary>
    protected System.Web.UI.WebControls.DataList DataList1;
    protected System.Web.UI.WebControls.Panel Panel2;
    protected System.Web.UI.WebControls.Label cblInfrastructure;
    protected System.Web.UI.WebControls.CheckBox CheckBox1;
    protected System.Web.UI.WebControls.Label cblHouseInfrastructure;
    protected System.Web.UI.WebControls.CheckBox CheckBox2;
    protected System.Web.UI.WebControls.Label txtSchool;
    protected System.Web.UI.WebControls.Label txtPark;
    protected System.Web.UI.WebControls.Label txtGround;
    protected System.Web.UI.WebControls.Label txtBus;
    protected System.Web.UI.WebControls.Label txtStreet;
    protected System.Web.UI.WebControls.CheckBox CheckBox8;

    protected void Page_Load(object sender, EventArgs e)
    {
        ((Label)Master.FindControl("Label1")).Text = "查看求租详细信息";
        // The same query value is read again in bindDataList, so the request lookup and the
        // picture lookup both key on one request number.
        string TE_BianHao = Convert.ToString(Page.Request.QueryString["TE_BianHao"]);//求租编号
        ((Label)Master.FindControl("Label1")).Text = "修改房屋求租信息";
        // Runs only on the first request; on postback the labels and checkboxes keep their values
        // through view state, so the database is not read again.
        if (!IsPostBack)
        {
            SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                // If Open fails, the alert is written and execution continues; ExecuteReader then
                // throws on the closed connection and the catch below writes a second alert.
                conn.Open();
            }
            catch (Exception ee)
            {
                Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ee.Message.ToString() + "');</script>");
            }
            SqlCommand com = new SqlCommand("YX_SelectQiuZu", conn);
            com.CommandType = System.Data.CommandType.StoredProcedure;
            // Declared as VarChar of length 50 for the stored procedure's parameter.
            com.Parameters.Add("@TE_BianHao", System.Data.SqlDbType.VarChar, 50).Value = TE_BianHao;
            try
            {
                SqlDataReader dr = com.ExecuteReader();
                // Only the first row is used; when no row comes back, every control keeps its
                // markup default.
                if (dr.Read())
                {
                    txtSmoallArea.Text = Server.HtmlEncode(dr["TE_SmallArea"].ToString());
                    // A bit column converts to the text True or False, and DBNull converts to an
                    // empty string, so a missing flag leaves the box unchecked.
                    if (dr["TE_SmallAreaMust"].ToString() == "True") { CheckBox3.Checked = true; }
                    else { CheckBox3.Checked = false; }
                    // Runs while dr is still open; the helper opens a second connection because
                    // this one is busy serving the reader.
                    SelectAreaName(dr["Area_ID"].ToString());
                    if (dr["Area_IDMust"].ToString() == "True") { CheckBox4.Checked = true; }
                    else { CheckBox4.Checked = false; }
                    ddlHouseType.Text = Server.HtmlEncode(dr["TE_HouseType"].ToString());
                    if (dr["TE_IDMust"].ToString() == "True") { CheckBox9.Checked = true; }
                    else { CheckBox9.Checked = false; }
                    ddlHouseHoldA.Text = Server.HtmlEncode(dr["TE_HouseHoldA"].ToString());
                    ddlHouseOfficeA.Text = Server.HtmlEncode(dr["TE_HouseOfficeA"].ToString());
                    ddlHouseHoldB.Text = Server.HtmlEncode(dr["TE_HouseHoldB"].ToString());
                    ddlHouseOfficeB.Text = Server.HtmlEncode(dr["TE_HouseOfficeB"].ToString());
                    if (dr["TE_HOMust"].ToString() == "True") { CheckBox5.Checked = true; }
                    else { CheckBox5.Checked = false; }
                    txtHouseSizeMin.Text = Server.HtmlEncode(dr["TE_SizeMin"].ToString());
                    txtHouseSizeMax.Text = Server.HtmlEncode(dr["TE_SizeMax"].ToString());
                    if (dr["TE_SizeMust"].ToString() == "True") { CheckBox6.Checked = true; }
                    else { CheckBox6.Checked = false; }
                    txtHouseFloorMin.Text = Server.HtmlEncode(dr["TE_FloorMin"].ToString());
                    txtHouseFloorMax.Text = Server.HtmlEncode(dr["TE_FloorMax"].ToString());
                    if (dr["TE_FloorMust"].ToString() == "True") { CheckBox7.Checked = true; }
                    else { CheckBox7.Checked = false; }
                    ddlHouseUse.Text = Server.HtmlEncode(dr["TE_HouseUse"].ToString());
                    if (dr["TE_HouseUseMust"].ToString() == "True") { CheckBox10.Checked = true; }
                    else { CheckBox10.Checked = false; }
                    ddlHouseForward.Text = Server.HtmlEncode(dr["TE_HouseFoward"].ToString());
                    if (dr["TE_ForwardMust"].ToString() == "True") { CheckBox12.Checked = true; }
                    else { CheckBox12.Checked = false; }
                    ddlHouseRepaieDegree.Text = Server.HtmlEncode(dr["TE_RepairDegree"].ToString());
                    if (dr["TE_RepairDegreeMust"].ToString() == "True") { CheckBox11.Checked = true; }
                    else { CheckBox11.Checked = false; }
                    cblInfrastructure.Text = Server.HtmlEncode(dr["TE_Infrastructure"].ToString());
                    if (dr["TE_InfrastructureMust"].ToString() == "True") { CheckBox1.Checked = true; }
                    else { CheckBox1.Checked = false; }
                    cblHouseInfrastructure.Text = Server.HtmlEncode(dr["TE_HouseInfrastructure"].ToString());
                    if (dr["TE_HouseInfrastructureMust"].ToString() == "True") { CheckBox2.Checked = true; }
                    else { CheckBox2.Checked = false; }
                    txtHireMin.Text = Server.HtmlEncode(dr["TE_HireMin"].ToString());
                    txtHireMax.Text = Server.HtmlEncode(dr["TE_HireMax"].ToString());
                    if (dr["TE_HirePriceMust"].ToString() == "True") { CheckBox13.Checked = true; }
                    else { CheckBox13.Checked = false; }
                    ddlHireNum.Text = Server.HtmlEncode(dr["TE_HireMinNum"].ToString());
                    txtContent.Text = Server.HtmlEncode(dr["TE_HireContent"].ToString());
                    txtSchool.Text = Server.HtmlEncode(dr["TE_School"].ToString());
                    txtPark.Text = Server.HtmlEncode(dr["TE_Park"].ToString());
                    txtGround.Text = Server.HtmlEncode(dr["TE_Ground"].ToString());
                    txtBus.Text = Server.HtmlEncode(dr["TE_Bus"].ToString());
                    txtStreet.Text = Server.HtmlEncode(dr["TE_Street"].ToString());
                    // Not encoded because it selects a list item rather than rendering text. A
                    // stored value with no matching item throws, and the catch below then skips
                    // the remaining assignments, so Label1, Label2 and the picture list stay
                    // unset.
                    RadioButtonList2.SelectedValue = dr["TE_IsHeZu"].ToString();
                    Label1.Text = Server.HtmlEncode(dr["TE_Method"].ToString());
                    Label2.Text = Server.HtmlEncode(dr["TE_Validity"].ToString());
                    if (dr["TE_IsHeZu"].ToString() == "合租有房")
                    {
                        bindDataList();
                    }
                }
            }
            catch (Exception ee)
            {
                Response.Write("<script>alert('读取房屋求租信息失败！详细信息：" + ee.Message.ToString() + "');</script>");
            }
            finally
            {
                // Runs after both helper calls, which open and close their own connections.
                conn.Close();
            }
        }
    }

    /// <summary>
    /// Writes the area name for the given id into ddlArea. ExecuteScalar returns null when no row
    /// matches, and Convert.ToString turns null or DBNull into an empty string. An id with no row
    /// therefore fails the length check, and ddlArea keeps whatever text it had.
    /// </summary>
    private void SelectAreaName(string Area_ID)
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (Exception e)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + e.Message.ToString() + "');</script>");
        }
        SqlCommand com = new SqlCommand("select Area_Name from YX_QuYu where Area_ID=@Area_ID", conn);
        com.Parameters.AddWithValue("@Area_ID", Area_ID ?? "");
        try
        {
            string AreaName = Convert.ToString(com.ExecuteScalar());
            if (AreaName.Length > 0)
            {
                ddlArea.Text = Server.HtmlEncode(AreaName);
            }
        }
        catch (Exception ee)
        {
            Response.Write("<script>alert('读取房屋求购信息中的区域信息时发生错误！详细信息：" + ee.Message.ToString() + "');</script>");
        }
        finally
        {
            conn.Close();
        }
    }

    //绑定图片
    private void bindDataList()
    {
        // Rereads TE_BianHao from the query string instead of taking it as an argument, then binds
        // every picture row whose TP_BianHao equals it.
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (Exception e)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + e.Message.ToString() + "');</script>");
        }
        SqlCommand com = new SqlCommand("select * from YX_TuPian where TP_BianHao=@TP_BianHao", conn);
        com.Parameters.AddWithValue("@TP_BianHao", Convert.ToString(Page.Request.QueryString["TE_BianHao"]) ?? "");
        try
        {
            SqlDataReader dr = com.ExecuteReader();
            DataList1.DataSource = dr;
            // DataBind consumes the reader here, before the finally block closes the connection;
            // closing first would leave nothing for the list to read.
            DataList1.DataBind();
        }
        catch (Exception e)
        {
            // On failure the alert is written and DataList1 is left with no items.
            Response.Write("<script>alert('读取数据库中的图片信息失败！详细信息：" + e.Message.ToString() + "');</script>");
        }
        finally
        {
            conn.Close();
        }
    }

}
