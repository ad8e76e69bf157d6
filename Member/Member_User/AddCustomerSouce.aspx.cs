/*
 * Lets a logged-in member edit one of their own house purchase requests, identified by the
 * CS_BianHao query-string value. Every request first checks that the record belongs to
 * Profile.U_ID and stops the page if it does not. On the first load, the year list is filled and
 * the YX_SelectQiuGou procedure loads the record into the form controls. btnSure_Click reads the
 * controls back, derives pinyin search keys and the next modify count, and passes everything to
 * the business layer in one update call. The community dropdown handler copies a chosen community
 * into the text box and selects its area.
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
using cylaRex.BLL;
using cylaRex.Model;

public partial class Member_Member_User_AddCustomerSouce : System.Web.UI.Page
{
    /// <summary>
    /// Both converters are only used in btnSure_Click, to turn the trimmed community name into the
    /// two stored search keys.
    /// </summary>
    YX_GetPinYin PY = new YX_GetPinYin();//获取拼音首字母(小写)
    YX_GetQuanPinYin QPY = new YX_GetQuanPinYin();//获取全拼(小写)

    /// <summary>
    /// The ownership check runs before the IsPostBack test, so it also guards the button and
    /// dropdown postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ((Label)Master.FindControl("Label1")).Text = "修改房屋求购信息";

        // A missing query-string value stays null and is sent as DBNull; the equality test never
        // matches NULL, so the count is 0 and the user is sent away.
        string CS_BianHao = Convert.ToString(Page.Request.QueryString["CS_BianHao"]);
        if (Convert.ToInt32(YXSQL.ExecuteScalar(CommandType.Text, "select count(*) from YX_QiuGou where CS_BianHao=@CS_BianHao and U_ID=@U_ID", new SqlParameter("@CS_BianHao", (object)CS_BianHao ?? DBNull.Value), new SqlParameter("@U_ID", Profile.U_ID))) == 0)
        {
            Response.Write("<script>alert('对不起，这条信息不是您发布的！');window.location='YX_ManagerRequestSale.aspx';</script>");
            // Response.End stops the request here, so neither the form loading below nor any click
            // handler runs for someone else's record.
            Response.End();
        }
        if (!IsPostBack)
        {
            // The years must exist in ddlBuildingYear before the stored CS_BuildYear value is
            // selected further down.
            bindBuildYear();
            SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);//打开数据库连接
            // A failed open is only reported with an alert; execution continues, and the reader
            // call below then fails into the read-error catch.
            try
            {
                connection.Open();
            }
            catch
            {
                Response.Write("<script>alert('打开数据库连接失败！');</script>");
            }
            SqlCommand command = new SqlCommand("YX_SelectQiuGou", connection);//联接存储过程
            command.CommandType = CommandType.StoredProcedure;//声明存储过程
            command.Parameters.Add("@CS_BianHao", SqlDbType.VarChar, 50).Value = CS_BianHao;                             
            try
            {
                SqlDataReader dr = command.ExecuteReader();
                // Only the first row is used; if the procedure returns none, the controls keep
                // their defaults.
                if (dr.Read())
                {
                    txtSmoallArea.Text = dr["CS_XiaoQuDZ"].ToString();//小区地址
                    // Bit columns come back as Boolean values whose ToString gives "True" or
                    // "False", so this comparison maps them to the checkbox.
                    chbSmoallArea.Checked = dr["CS_SmoallAreaMust"].ToString() == "True" ? true : false;
                    ddlArea.SelectedValue = dr["Area_ID"].ToString();
                    chbArea.Checked = dr["CS_AreaMust"].ToString() == "True" ? true : false;
                    txtSizeMin.Text = dr["CS_SizeMin"].ToString();                   
                    txtSizeMax.Text = dr["CS_SizeMax"].ToString();
                    chbSize.Checked = dr["CS_SizeMust"].ToString() == "True" ? true : false;
                    txtPriceMin.Text = dr["CS_PriceMin"].ToString();
                    txtPriceMax.Text = dr["CS_PriceMax"].ToString();
                    chbPrice.Checked = dr["CS_PriceMust"].ToString() == "True" ? true : false;
                    ddlHouseHoldA.SelectedValue = dr["CS_RoomNum1"].ToString();
                    ddlHouseOfficeA.SelectedValue = dr["CS_RoomOffice1"].ToString();
                    ddlHouseHoldB.SelectedValue = dr["CS_RoomNum2"].ToString();
                    ddlHouseOfficeB.SelectedValue = dr["CS_RoomOffice2"].ToString();
                    chbHomeType.Checked = dr["CS_ROMust"].ToString() == "True" ? true : false;
                    ddlHouseType.SelectedValue = dr["CS_HouseType"].ToString();
                    chbHouseType.Checked = dr["CS_HouseTypeMust"].ToString() == "True" ? true : false;
                    ddlHouseUse.SelectedValue = dr["CS_Use"].ToString();
                    chbHouseUse.Checked = dr["CS_HouseUseMust"].ToString() == "True" ? true : false;
                    txtFloorMin.Text = dr["CS_FloorMin"].ToString();
                    txtFloorMax.Text = dr["CS_FloorMax"].ToString();
                    chbFloor.Checked = dr["CS_FloorMust"].ToString() == "True" ? true : false;
                    ddlForward.SelectedValue = dr["CS_Forward"].ToString();
                    chbForward.Checked = dr["CS_ForwardMust"].ToString() == "True" ? true : false;
                    ddlRepairDegree.SelectedValue = dr["CS_RepairDegree"].ToString();
                    chbRepairDegree.Checked = dr["CS_RepairDegreeMust"].ToString() == "True" ? true : false;
                    ddlRight.SelectedValue = dr["CS_Right"].ToString();
                    chbRight.Checked = dr["CS_RightMust"].ToString() == "True" ? true : false;     
                    txtNearSchool.Text = dr["CS_NearSchool"].ToString();
                    txtNearPark.Text = dr["CS_NearPark"].ToString();
                    txtNearGround.Text = dr["CS_NearGround"].ToString();
                    txtNearBus.Text = dr["CS_NearBus"].ToString();
                    txtNearStreet.Text = dr["CS_NearStreet"].ToString();
                    chbNear.Checked = dr["CS_NearMust"].ToString() == "True" ? true : false;
                    ddlBuildingYear.SelectedValue = dr["CS_BuildYear"].ToString();
                    chbBuildingYear.Checked = dr["CS_BuildYearMust"].ToString() == "True" ? true : false;
                    txtOther.Text = dr["CS_Other"].ToString();
                    RadioButtonList1.SelectedValue = dr["CS_PublishDay"].ToString();
                    // The label carries the stored modify count across the postback, and
                    // btnSure_Click increments it from there.
                    lblModifyNum.Text = dr["CS_ModifyNum"].ToString();
                }
            }
            catch
            {
                Response.Write("<script>alert('读取房屋求购信息时发生错误！');</script>");
            }
            finally
            {
                // Closing in finally releases the connection whether the read succeeded or threw.
                connection.Close();
            }

        }
    }
    //绑定房屋建造年代
    private void bindBuildYear()
    {
        
        if (!IsPostBack)
        {
            // The list runs from 1950 up to and including the current year, so in year Y it holds
            // Y − 1950 + 1 entries.
            int year = 1950;
            while (year <=Convert.ToInt32(DateTime.Now.Year.ToString()))
            {
                ddlBuildingYear.Items.Add(year.ToString());
                // This assignment repeats on every pass, and each pass sets the same value, the
                // current year minus ten.
                ddlBuildingYear.SelectedValue = (Convert.ToInt32(DateTime.Now.Year.ToString())-10).ToString();//默认为10年新
                year++;
            }
        }
    }
    protected void ddlChoiceSmoallArea_SelectedIndexChanged(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// Runs only after Page_Load's ownership check has passed for this CS_BianHao.
    /// </summary>
    protected void btnSure_Click(object sender, EventArgs e)//修改求购信息
    {
        string CS_BianHao = Convert.ToString(Page.Request.QueryString["CS_BianHao"]);//求购编号
        string CS_XiaoQuDZ = txtSmoallArea.Text.Trim();//小区名称
        bool CS_SmoallAreaMust = chbSmoallArea.Checked;//小区地址必要条件
        // Dropdown values are converted without a guard, so a non-numeric value throws a
        // FormatException out of the handler.
        int Area_ID = Convert.ToInt32(ddlArea.SelectedValue);//区域编号
        bool CS_AreaMust = chbArea.Checked;//区域必要条件
        // An empty box is stored as 0; other non-numeric text throws. For example, "" becomes 0
        // and " 90 " becomes 90 after Trim.
        int CS_SizeMin = txtSizeMin.Text.Trim()==""? 0:Convert.ToInt32(txtSizeMin.Text.Trim());//面积下限
        int CS_SizeMax = txtSizeMax.Text.Trim() == "" ? 0 : Convert.ToInt32(txtSizeMax.Text.Trim());//面积上限
        bool CS_SizeMust = chbSize.Checked;//面积必要条件
        int CS_PriceMin = txtPriceMin.Text.Trim()==""? 0:Convert.ToInt32(txtPriceMin.Text.Trim());//总价下限
        int CS_PriceMax = txtPriceMax.Text.Trim() == "" ? 0 : Convert.ToInt32(txtPriceMax.Text.Trim());//总价上限
        bool CS_PriceMust = chbPrice.Checked;//总价必要条件
        int CS_RoomNum1 = Convert.ToInt32(ddlHouseHoldA.SelectedValue);//户型室1
        int CS_RoomOffice1 = Convert.ToInt32(ddlHouseOfficeA.SelectedValue);//户型厅1
        int CS_RoomNum2 = Convert.ToInt32(ddlHouseHoldB.SelectedValue);//户型室2
        int CS_RoomOffice2 = Convert.ToInt32(ddlHouseOfficeB.SelectedValue);//户型厅2
        bool CS_ROMust = chbHomeType.Checked;//户型必要条件
        string CS_Use = ddlHouseType.SelectedValue;//房屋类型
        bool CS_HouseUseMust = chbHouseType.Checked;//房屋类型必要条件
        string CS_HouseUse = ddlHouseUse.SelectedValue;//房屋用途
        bool CS_HouseUseMust1 = chbHouseUse.Checked;//房屋用途必要条件
        int CS_FloorMin = txtFloorMin.Text.Trim()==""? 0:Convert.ToInt32(txtFloorMin.Text.Trim());//楼层下限
        int CS_FloorMax = txtFloorMax.Text.Trim() == "" ? 0 : Convert.ToInt32(txtFloorMax.Text.Trim());//楼层上限
        bool CS_FloorMust = chbFloor.Checked;//楼层必要条件
        string CS_Forward = ddlForward.SelectedValue;//房屋朝向
        bool CS_ForwardMust = chbForward.Checked;//房屋朝向必要条件
        string CS_RepairDegree = ddlRepairDegree.SelectedValue;//装修程度
        bool CS_RepairDegreeMust = chbRepairDegree.Checked;//装修程度必要条件
        string CS_Right = ddlRight.SelectedValue;//房屋产权
        bool CS_RightMust = chbRight.Checked;//房屋产权必要条件
        string CS_NearSchool = txtNearSchool.Text.Trim();//附近学校
        string CS_NearPark = txtNearPark.Text.Trim();//附近公园
        string CS_NearGround = txtNearGround.Text.Trim();//附近广场
        string CS_NearBus = txtNearBus.Text.Trim();//有公交车
        string CS_NearStreet = txtNearStreet.Text.Trim();//有超市街
        bool CS_NearMust = chbNear.Checked;//附近有必要条件
        int CS_BuildYear = Convert.ToInt32(ddlBuildingYear.SelectedValue);//建造年份
        bool CS_BuildYearMust = chbBuildingYear.Checked;//建造年份必要条件
        // The text is HTML-encoded before it is saved. Page_Load puts the stored value straight
        // back into txtOther.
        string CS_Other = Server.HtmlEncode(txtOther.Text);//其它情况
        // If no radio item is selected, SelectedValue is an empty string and Convert.ToInt32
        // throws.
        int CS_PublishDay = Convert.ToInt32(RadioButtonList1.SelectedValue);//信息有效期
        string CS_PinYin = PY.GetPinYin(CS_XiaoQuDZ);//小区名称拼音首字母
        string CS_QuanPin = QPY.ToPinYin(CS_XiaoQuDZ);//小区名称全拼
        // The edit time is taken from the web server's clock, not the database's.
        DateTime CS_Date = DateTime.Now;//修改时间
        // The count shown at load time plus one; a label holding "3" sends 4.
        int CS_ModifyNum = Convert.ToInt32(lblModifyNum.Text) + 1;//修改次数

        cylaRex.BLL.YX_User bll = new cylaRex.BLL.YX_User();
        // All values go through this single business-layer call in the order of its parameter
        // list. Reordering the arguments would silently write fields into the wrong columns where
        // their types match.
        bll.YX_UpdateGerenQiuGou(CS_BianHao, CS_XiaoQuDZ, CS_SmoallAreaMust, Area_ID, CS_AreaMust, CS_SizeMin, CS_SizeMax, CS_SizeMust,
            CS_PriceMin, CS_PriceMax, CS_PriceMust, CS_RoomNum1, CS_RoomOffice1, CS_RoomNum2, CS_RoomOffice2, CS_ROMust, CS_Use, CS_HouseUseMust,
            CS_HouseUse, CS_HouseUseMust1, CS_FloorMin, CS_FloorMax, CS_FloorMust, CS_Forward, CS_ForwardMust, CS_RepairDegree, CS_RepairDegreeMust,
            CS_Right, CS_RightMust, CS_NearSchool, CS_NearPark, CS_NearGround, CS_NearBus, CS_NearStreet, CS_NearMust, CS_BuildYear,
            CS_BuildYearMust, CS_Other, CS_PublishDay, CS_PinYin, CS_QuanPin, CS_Date, CS_ModifyNum);
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {        
    }
    /// <summary>
    /// This is the community dropdown handler that has a body. It copies the visible item text into
    /// txtSmoallArea and looks up the matching area.
    /// </summary>
    protected void ddlChoiceSmoallArea_SelectedIndexChanged1(object sender, EventArgs e)
    {
        txtSmoallArea.Text = ddlChoiceSmoallArea.SelectedItem.Text;//从下拉列表框中读取小区名称

        //在小区表中检索出该小区所属的区域名称
        SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);//打开数据库连接
        try
        {
            connection.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }

        //显示区域名称
        SqlCommand command = new SqlCommand("select Area_ID from YX_XiaoQu where SA_DetailAddress=@SA_DetailAddress", connection);
        // The lookup uses the item's value as SA_DetailAddress, while the text box receives the
        // item's display text.
        command.Parameters.AddWithValue("@SA_DetailAddress", ddlChoiceSmoallArea.SelectedValue);
        try
        {
            // No matching row yields null, and Convert.ToString turns that into an empty string.
            // The length test below then leaves ddlArea unchanged.
            string Area_ID = Convert.ToString(command.ExecuteScalar());
            if (Area_ID.Length > 0)
            {
                ddlArea.SelectedValue = Area_ID;
            }
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取数据库中的小区信息时失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            // The connection is closed here even if the open or the query failed.
            connection.Close();
        }
    }
}
