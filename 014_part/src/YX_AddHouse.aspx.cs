/*
 * Shows one house-for-sale record chosen by the House_BianHao query-string value. On every request
 * the record's pictures are bound to DataList1. Only on the first request is the row from the
 * YX_SelectChuShou stored procedure copied into the form: SetListValue picks list items by stored
 * value, and SelectAreaName turns the row's Area_ID into an area name for ddlArea. Each database
 * step opens and closes its own connection, and failures are written to the browser as script
 * alerts rather than thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.UI.WebControls;

public partial class Member_Member_User_YX_AddHouse : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string houseBianHao = Convert.ToString(Page.Request.QueryString["House_BianHao"]);
        ((Label)Master.FindControl("Label1")).Text = "房屋出售详细信息查看";
        // Runs before the IsPostBack check, so the picture list is rebound on postbacks too.
        bindDataList();
        // The form is filled only on the first request, so values a user has edited are not
        // replaced by the stored record when the page posts back.
        if (!IsPostBack)
        {
            SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                // If opening fails, the alert is written and execution goes on; ExecuteReader then
                // throws on the closed connection, and the catch below writes a second alert.
                conn.Open();
            }
            catch (Exception)
            {
                Response.Write("<script>alert('打开数据库连接失败！');</script>");
            }
            SqlCommand cmd = new SqlCommand("YX_SelectChuShou", conn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@House_BianHao", SqlDbType.VarChar, 50).Value = houseBianHao;
            try
            {
                SqlDataReader dr = cmd.ExecuteReader();
                // Only the first returned row is used; when no row comes back, the controls keep
                // their markup defaults.
                if (dr.Read())
                {
                    txtSmallAddress.Text = dr["House_Addrinfo"].ToString();
                    // SelectAreaName opens its own connection, so no second command runs on this
                    // connection while its reader is still open.
                    SelectAreaName(dr["Area_ID"].ToString());
                    txtAddress.Text = dr["House_Addressinfo"].ToString();
                    txtAreaSize.Text = dr["House_Size1"].ToString();
                    txtGiveAreaSize.Text = dr["House_Size2"].ToString();
                    SetListValue(ddlHouseType, dr["House_HouseType"].ToString());
                    txtHousePrice.Text = dr["House_InputPrice"].ToString();
                    SetListValue(ddlHousePriceUnit, dr["House_CountexPress"].ToString());
                    SetListValue(ddlRepairDegree, dr["House_RepaiDegree"].ToString());
                    txtRoomNum.Text = dr["House_RoomNum"].ToString();
                    txtOfficeNum.Text = dr["House_OfficeNum"].ToString();
                    txtWashNum.Text = dr["House_WashNum"].ToString();
                    txtYangTai.Text = dr["House_YangTaiNum"].ToString();
                    SetListValue(ddlHouseUse, dr["House_Use"].ToString());
                    txtHouseFloorA.Text = dr["House_Floor"].ToString();
                    txtFloorTotol.Text = dr["House_TotalFloor"].ToString();
                    SetListValue(ddlBelong, dr["House_Right"].ToString());
                    SetListValue(ddlBuildingYear, dr["House_BuildYear"].ToString());
                    SetListValue(ddlHouseForward, dr["House_Forward"].ToString());
                    txtHouseFeature.Text = dr["House_Feature"].ToString();
                    SetListValue(cblInfrastructure, dr["House_RoomSetting"].ToString());
                    SetListValue(chblFixingRoom, dr["House_RoomFixing"].ToString());
                    txtRemarks.Text = dr["House_PouseOwnerMemo"].ToString();
                    SetListValue(ddlHouseStruct, dr["House_Structure"].ToString());
                    SetListValue(ddlHouseWall, dr["House_ExternalWall"].ToString());
                    SetListValue(ddlParkingNum, dr["House_StopCar"].ToString());
                    SetListValue(ddlTiHu, dr["House_CellCount"].ToString());
                    txtFee.Text = dr["House_ServicePrice"].ToString();
                    SetListValue(ddlFeeUnit, dr["House_ServiceexPress"].ToString());
                    SetListValue(ddlSmoallArea, dr["House_CloseArea"].ToString());
                    SetListValue(ddlClub, dr["House_Chamber"].ToString());
                    txtNearSchool.Text = dr["House_School"].ToString();
                    txtNearPark.Text = dr["House_Garden"].ToString();
                    txtNearGround.Text = dr["House_Piazza"].ToString();
                    txtShangYe.Text = dr["House_Buslineinfo"].ToString();
                    txtYiLiao.Text = dr["House_YiLiao"].ToString();
                    txtHouseCardID.Text = dr["House_CertID"].ToString();
                    SetListValue(rbtnDate, dr["House_ReleaseDay"].ToString());
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('读取数据库中的房屋出售信息时失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            finally
            {
                conn.Close();
            }
        }
    }

    //按存储值选中列表项，未匹配时保持原选择
    private static void SetListValue(ListControl list, string value)
    {
        // An exact match on the whole value wins for any list type: the old selection is cleared
        // and only that item is selected. A list that is not a check box list and has no match
        // keeps its current selection.
        ListItem item = list.Items.FindByValue(value);
        if (item != null || !(list is CheckBoxList))
        {
            if (item != null)
            {
                list.ClearSelection();
                item.Selected = true;
            }
            return;
        }
        // Only a CheckBoxList with no exact match gets here. The value is split on ASCII and
        // full-width commas and semicolons, the bar, the enumeration comma and spaces. For items
        // A, B, C and the value "A，C", parts is {A, C}, so A and C are checked and B is cleared.
        string[] parts = value.Split(new char[] { ',', '，', ';', '；', '|', '、', ' ' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (ListItem li in list.Items)
        {
            // Every item is reassigned, so a box that was checked is cleared unless its value is
            // among the parts; a value that splits into no parts clears every box.
            li.Selected = Array.IndexOf(parts, li.Value) >= 0;
        }
    }

    //根据区域编号显示区域名称
    private void SelectAreaName(string Area_ID)
    {
        // Reads the connection string named cylaRex from configuration, unlike the other two
        // queries here, which use YXSQL.SQLConnString.
        SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
        try
        {
            conn.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        SqlCommand cmd = new SqlCommand("select Area_Name from YX_QuYu where Area_ID=@Area_ID", conn);
        cmd.Parameters.AddWithValue("@Area_ID", Area_ID ?? "");
        try
        {
            // ExecuteScalar returns null when no area matches, and Convert.ToString turns that
            // into an empty string. The length check then leaves ddlArea.Text unchanged.
            string areaName = Convert.ToString(cmd.ExecuteScalar());
            if (areaName.Length > 0)
            {
                ddlArea.Text = areaName;
            }
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取房屋出售信息中的区域信息时发生错误！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            conn.Close();
        }
    }

    //绑定房屋图片
    private void bindDataList()
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        SqlCommand cmd = new SqlCommand("select * from YX_TuPian where TP_BianHao=@TP_BianHao", conn);
        cmd.Parameters.AddWithValue("@TP_BianHao", Convert.ToString(Page.Request.QueryString["House_BianHao"]) ?? "");
        try
        {
            SqlDataReader dr = cmd.ExecuteReader();
            DataList1.DataSource = dr;
            // DataBind reads the whole reader here, and this has to finish before the finally
            // block closes the connection.
            DataList1.DataBind();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取数据库中的图片信息失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            conn.Close();
        }
    }
}
