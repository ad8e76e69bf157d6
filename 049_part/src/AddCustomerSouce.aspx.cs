/*
 * Lets a logged-in member edit one of their own house-purchase requests, picked by the CS_BianHao
 * query-string value. On every request Page_Load counts YX_QiuGou rows matching that value and
 * Profile.U_ID, and ends the response with an alert-and-redirect script when there are none. On
 * the first request it fills the building-year list and then copies the record from the
 * YX_SelectQiuGou stored procedure into the form controls. btnSure_Click reads the controls back,
 * converts them, derives two values from the community text with the two converters, raises the
 * edit count and passes everything to the BLL update. Picking a community in ddlChoiceSmoallArea
 * copies its text into the address box and looks up its Area_ID to preselect the area.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Member_Member_User_AddCustomerSouce : System.Web.UI.Page
{   
    /// <summary>
    /// Both converters are used only in btnSure_Click, to derive the two values stored with the
    /// community address text.
    /// </summary>
    private YX_GetPinYin PY = new YX_GetPinYin();
    private YX_GetQuanPinYin QPY = new YX_GetQuanPinYin();
    protected void Page_Load(object sender, EventArgs e)
    {
        (Master.FindControl("Label1") as Label).Text = "修改房屋求购信息";

        // With no CS_BianHao in the URL this is null, and it is sent as DBNull below. A comparison
        // with NULL matches no row, so the count is 0 and the user is redirected.
        string CS_BianHao = Convert.ToString(this.Page.Request.QueryString["CS_BianHao"]);
        // This check runs on postbacks too, so btnSure_Click is reached only when the record
        // belongs to the current Profile.U_ID.
        if (Convert.ToInt32(YXSQL.ExecuteScalar(CommandType.Text, "select count(*) from YX_QiuGou where CS_BianHao=@CS_BianHao and U_ID=@U_ID", new SqlParameter("@CS_BianHao", (object)CS_BianHao ?? DBNull.Value), new SqlParameter("@U_ID", Profile.U_ID))) == 0)
        {
            Response.Write("<script>alert('对不起，这条信息不是您发布的！');window.location='YX_ManagerRequestSale.aspx';</script>");
            // Ending the response here stops the page before any record is loaded or saved.
            Response.End();
        }

        // Controls are filled only on the first request; on postback they keep their posted
        // values, and btnSure_Click reads those.
        if (!IsPostBack)
        {
            // The year items must exist before the reader sets ddlBuildingYear.SelectedValue from
            // the stored year.
            bindBuildYear();

            SqlConnection myconn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
            try
            {
                myconn.Open();
            }
            catch (Exception)
            {
                // A failed open only writes an alert; execution goes on, and the command below
                // then fails inside its own try block.
                Response.Write("<script>alert('打开数据库连接失败！');</script>");
            }


            SqlCommand mycommand = new SqlCommand("YX_SelectQiuGou", myconn);
            mycommand.CommandType = CommandType.StoredProcedure;
            mycommand.Parameters.Add("@CS_BianHao", SqlDbType.VarChar, 50).Value = CS_BianHao;
            try
            {
                /* 读取个人求购信息 */
                SqlDataReader myreader = mycommand.ExecuteReader();
                // Only the first row is used; with no row every control keeps its default.
                if (myreader.Read())
                {
                    txtSmoallArea.Text = myreader["CS_XiaoQuDZ"].ToString();
                    // Bit columns come back as the strings "True" or "False", so any other value,
                    // including NULL, leaves the box unchecked.
                    chbSmoallArea.Checked = myreader["CS_SmoallAreaMust"].ToString() == "True" ? true : false;
                    ddlArea.SelectedValue = myreader["Area_ID"].ToString();
                    chbArea.Checked = myreader["CS_AreaMust"].ToString() == "True" ? true : false;
                    // A NULL column gives an empty string and an empty box; otherwise "####.##"
                    // drops trailing zeros, so 120.00 shows as "120" and 89.50 as "89.5".
                    txtSizeMin.Text = myreader["CS_SizeMin"].ToString() != string.Empty ? Convert.ToDecimal(myreader["CS_SizeMin"]).ToString("####.##") : string.Empty;
                    txtSizeMax.Text = myreader["CS_SizeMax"].ToString() != string.Empty ? Convert.ToDecimal(myreader["CS_SizeMax"]).ToString("####.##") : string.Empty;
                    chbSize.Checked = myreader["CS_SizeMust"].ToString() == "True" ? true : false;
                    txtPriceMin.Text = myreader["CS_PriceMin"].ToString() != string.Empty ? Convert.ToDecimal(myreader["CS_PriceMin"]).ToString("####.##") : string.Empty;
                    txtPriceMax.Text = myreader["CS_PriceMax"].ToString() != string.Empty ? Convert.ToDecimal(myreader["CS_PriceMax"]).ToString("####.##") : string.Empty;
                    chbPrice.Checked = myreader["CS_PriceMust"].ToString() == "True" ? true : false;

                    // Each stored value must match an existing item value in its drop-down list to
                    // be selected.
                    ddlHouseHoldA.SelectedValue = myreader["CS_RoomNum1"].ToString();
                    ddlHouseOfficeA.SelectedValue = myreader["CS_RoomOffice1"].ToString();
                    ddlHouseHoldB.SelectedValue = myreader["CS_RoomNum2"].ToString();
                    ddlHouseOfficeB.SelectedValue = myreader["CS_RoomOffice2"].ToString();
                    chbHomeType.Checked = myreader["CS_ROMust"].ToString() == "True" ? true : false;

                    ddlHouseUse.SelectedValue = myreader["CS_Use"].ToString();
                    chbHouseUse.Checked = myreader["CS_HouseUseMust"].ToString() == "True" ? true : false;

                    txtFloorMin.Text = myreader["CS_FloorMin"].ToString();
                    txtFloorMax.Text = myreader["CS_FloorMax"].ToString();
                    chbFloor.Checked = myreader["CS_FloorMust"].ToString() == "True" ? true : false;

                    ddlForward.SelectedValue = myreader["CS_Forward"].ToString();
                    chbForward.Checked = myreader["CS_ForwardMust"].ToString() == "True" ? true : false;

                    ddlRepairDegree.SelectedValue = myreader["CS_RepairDegree"].ToString();
                    chbRepairDegree.Checked = myreader["CS_RepairDegreeMust"].ToString() == "True" ? true : false;

                    ddlRight.SelectedValue = myreader["CS_Right"].ToString();
                    chbRight.Checked = myreader["CS_RightMust"].ToString() == "True" ? true : false;

                    txtNearSchool.Text = myreader["CS_NearSchool"].ToString();
                    txtNearPark.Text = myreader["CS_NearPark"].ToString();
                    txtNearGround.Text = myreader["CS_NearGround"].ToString();
                    txtNearBus.Text = myreader["CS_NearBus"].ToString();
                    txtNearStreet.Text = myreader["CS_NearStreet"].ToString();
                    chbNear.Checked = myreader["CS_NearMust"].ToString() == "True" ? true : false;

                    ddlBuildingYear.SelectedValue = myreader["CS_BuildYear"].ToString();
                    chbBuildingYear.Checked = myreader["CS_BuildYearMust"].ToString() == "True" ? true : false;

                    txtOther.Text = myreader["CS_Other"].ToString();
                    // The publish-day value selects the matching radio option by its value.
                    RadioButtonList1.SelectedValue = myreader["CS_PublishDay"].ToString();
                    // The label keeps the stored edit count so btnSure_Click can increment it.
                    lblModifyNum.Text = myreader["CS_ModifyNum"].ToString();
                }
            }
            catch (Exception)
            {
                // After an error part-way through reading, the fields already set keep their
                // values and the rest stay at their defaults.
                Response.Write("<script>alert('读取房屋求购信息时发生错误！');</script>");
            }
            finally
            {
                // The connection is closed whether reading succeeded or failed.
                myconn.Close();
            }
        }
    }
    /// <summary>
    /// 绑定建成年代
    /// </summary>
    private void bindBuildYear()
    {
        if (!IsPostBack)
        {
            // The list gets one item for each year from 1950 through the current year.
            int i = 1950;
            while (i <= Convert.ToInt32(DateTime.Now.Year.ToString()))
            {
                ddlBuildingYear.Items.Add(i.ToString());
                ddlBuildingYear.SelectedValue = (Convert.ToInt32(DateTime.Now.Year.ToString()) - 10).ToString();  /* 选择当前年限-10 */
                i++;
            }
        }
    }
    protected void ddlChoiceSmoallArea_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
    protected void btnSure_Click(object sender, EventArgs e)
    {
        string CS_BianHao=Convert.ToString(this.Page.Request.QueryString["CS_BianHao"]);
        string CS_XiaoQuDZ = txtSmoallArea.Text.Trim();              
        bool CS_SmoallAreaMust = chbSmoallArea.Checked;
        // Convert.ToInt32 throws if the selected value is not numeric; nothing in this handler
        // catches it.
        int Area_ID = Convert.ToInt32(ddlArea.SelectedValue);
        bool CS_AreaMust = chbArea.Checked;
        // A blank box is saved as 0; text that is not a number makes float.Parse throw.
        float CS_SizeMin= txtSizeMin.Text.Trim() == "" ? 0 : float.Parse(txtSizeMin.Text.Trim());
        float CS_SizeMax = txtSizeMax.Text.Trim() == "" ? 0 : float.Parse(txtSizeMax.Text.Trim());
        bool CS_SizeMust = chbSize.Checked;

        float CS_PriceMin = txtPriceMin.Text.Trim() == "" ? 0 : float.Parse(txtPriceMin.Text.Trim());
        float CS_PriceMax = txtPriceMax.Text.Trim() == "" ? 0 : float.Parse(txtPriceMax.Text.Trim());
        bool CS_PriceMust = chbPrice.Checked;

        int CS_RoomNum1 = Convert.ToInt32(ddlHouseHoldA.SelectedValue);
        int CS_RoomOffice1 = Convert.ToInt32(ddlHouseOfficeA.SelectedValue);
        int CS_RoomNum2 = Convert.ToInt32(ddlHouseHoldB.SelectedValue);
        int CS_RoomOffice2 = Convert.ToInt32(ddlHouseOfficeB.SelectedValue);
        bool CS_ROMust = chbHomeType.Checked;

        // The value passed as CS_Use comes from ddlHouseType and chbHouseType. ddlHouseUse, which
        // Page_Load fills from the CS_Use column, is sent separately as CS_900 with chbHouseUse.
        string CS_Use = ddlHouseType.SelectedValue;
        bool CS_HouseUseMust = chbHouseType.Checked;

        string CS_900 = ddlHouseUse.SelectedValue;
        bool CS_HouseUseMust1 = chbHouseUse.Checked;

        // A blank floor box is saved as 0; text that is not an integer makes Convert.ToInt32
        // throw.
        int CS_FloorMin = txtFloorMin.Text.Trim()=="" ? 0 : Convert.ToInt32(txtFloorMin.Text.Trim());
        int CS_FloorMax = txtFloorMax.Text.Trim()=="" ? 0 : Convert.ToInt32(txtFloorMax.Text.Trim());
        bool CS_FloorMust = chbFloor.Checked;

        string CS_Forward = ddlForward.SelectedValue;
        bool CS_ForwardMust = chbForward.Checked;

        string CS_RepairDegree = ddlRepairDegree.SelectedValue;
        bool CS_RepairDegreeMust = chbRepairDegree.Checked;

        string CS_Right = ddlRight.SelectedValue;
        bool CS_RightMust = chbRight.Checked;

        string CS_NearSchool = txtNearSchool.Text.Trim();
        string CS_NearPark = txtNearPark.Text.Trim();
        string CS_NearGround = txtNearGround.Text.Trim();
        string CS_NearBus = txtNearBus.Text.Trim();
        string CS_NearStreet = txtNearStreet.Text.Trim();
        bool CS_NearMust = chbNear.Checked;

        int CS_BuildYear = Convert.ToInt32(ddlBuildingYear.SelectedValue);
        bool CS_BuildYearMust = chbBuildingYear.Checked;

        // The text is stored HTML-encoded, so "a<b" is saved as "a&lt;b".
        string CS_CS_Other = Server.HtmlEncode(txtOther.Text);

        int CS_PublishDay = Convert.ToInt32(RadioButtonList1.SelectedValue);

        // Both derived values come from the trimmed community text, so they follow any change made
        // to that box.
        string CS_PinYin_RF_House = PY.GetPinYin(CS_XiaoQuDZ);
        string CS_PY_RF_House = QPY.ToPinYin(CS_XiaoQuDZ);

        DateTime CS_ModifyTime = DateTime.Now;
        // A loaded count of 3 is saved as 4; an empty label makes Convert.ToInt32 throw.
        int CS_ModifyNum = Convert.ToInt32(lblModifyNum.Text) + 1;

        //-------------------执行修改个人求购信息---------------// 
        cylaRex.BLL.YX_User BLLObj = new cylaRex.BLL.YX_User();
        // The arguments are passed by position, so their order must match the parameter order of
        // YX_UpdateGerenQiuGou.
        BLLObj.YX_UpdateGerenQiuGou(CS_BianHao, CS_XiaoQuDZ, CS_SmoallAreaMust, Area_ID, CS_AreaMust, CS_SizeMin, CS_SizeMax, CS_SizeMust, CS_PriceMin,
                                     CS_PriceMax, CS_PriceMust, CS_RoomNum1, CS_RoomOffice1, CS_RoomNum2, CS_RoomOffice2, CS_ROMust, CS_Use,
                                     CS_HouseUseMust, CS_900, CS_HouseUseMust1, CS_FloorMin, CS_FloorMax, CS_FloorMust, CS_Forward, CS_ForwardMust,
                                     CS_RepairDegree, CS_RepairDegreeMust, CS_Right, CS_RightMust, CS_NearSchool, CS_NearPark, CS_NearGround,
                                     CS_NearBus, CS_NearStreet, CS_NearMust, CS_BuildYear, CS_BuildYearMust, CS_CS_Other, CS_PublishDay, CS_PinYin_RF_House,
                                     CS_PY_RF_House, CS_ModifyTime, CS_ModifyNum);
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
 
    }
    protected void ddlChoiceSmoallArea_SelectedIndexChanged1(object sender, EventArgs e)
    {
        // The box gets the item's display text, while the lookup below matches the item's value
        // against SA_DetailAddress.
        txtSmoallArea.Text = ddlChoiceSmoallArea.SelectedItem.Text;

        SqlConnection myconn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
        try
        {
            myconn.Open();
        }
        catch (Exception ex)
        {
            // The alert script includes the exception message as it is.
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }

        SqlCommand mycommand = new SqlCommand("select Area_ID from YX_XiaoQu where SA_DetailAddress=@SA_DetailAddress", myconn);
        mycommand.Parameters.AddWithValue("@SA_DetailAddress", ddlChoiceSmoallArea.SelectedValue);
        try
        {
            // When no community row matches, ExecuteScalar returns null, Convert.ToString turns
            // that into "", and the length test leaves the area selection unchanged.
            string Area_ID = Convert.ToString(mycommand.ExecuteScalar());
            if (Area_ID.Length > 0)
            {
                ddlArea.SelectedValue = Area_ID;        /* 根据客户选择的小区对区域进行选择操作 */
            }
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取数据库中的小区信息时失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            // The connection is closed after the lookup, whether it succeeded or failed.
            myconn.Close();
        }
    }
}
