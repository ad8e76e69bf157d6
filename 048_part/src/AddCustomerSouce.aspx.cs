/*
 * Fills a form with one house purchase request on the page's first request. It sets the master
 * page's title label, reads CS_BianHao from the query string, runs the YX_SelectQiuGou stored
 * procedure and copies the first returned row into text boxes, drop-down lists, check boxes and
 * the publish-date label. While that row's reader is still open, SelectAreaName looks up the name
 * for the row's Area_ID on a second connection built from the same cylaRex connection string, and
 * selects that name in ddlArea. Failures to open or read are shown in the browser as script alerts
 * instead of being thrown.
 */
using System;
using System.Configuration;
using System.Data;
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
    protected void Page_Load(object sender, EventArgs e)
    {
        Label a = (Label)Master.FindControl("Label1");
        a.Text = "查看房屋求购信息";

        string CS_BianHao = Convert.ToString(Request.QueryString["CS_BianHao"]);
        // The form is filled only on the first request, so a postback does not overwrite what the
        // user has typed; the controls then take their values from posted data and view state.
        if (!IsPostBack)
        {
            SqlConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
            try
            {
                con.Open();
            }
            catch (Exception e1)
            {
                Response.Write("<script>alert('打开数据库连接失败！详细信息：" + e1.Message.ToString() + "');</script>");
            }

            SqlCommand comm = new SqlCommand("YX_SelectQiuGou", con);

            comm.CommandType = CommandType.StoredProcedure;

            comm.Parameters.Add("@CS_BianHao", SqlDbType.VarChar, 50).Value = CS_BianHao;

            try
            {
                SqlDataReader dr = comm.ExecuteReader();
                // Only the first row is used; when no row matches, every control keeps its markup
                // default.
                if (dr.Read())
                {
                    this.txtSmoallArea.Text = dr["CS_XiaoQuDZ"].ToString();
                    // Each Must flag is compared with the text "True": a bit column converts to
                    // "True" or "False" and DBNull converts to an empty string, so only a stored
                    // true value checks the box.
                    this.chbSmoallArea.Checked = dr["CS_SmoallAreaMust"].ToString() == "True" ? true : false;

                    // The area lookup uses its own connection because con is still serving the
                    // open reader dr, and a connection without multiple active result sets handles
                    // one reader at a time.
                    SelectAreaName(dr["Area_ID"].ToString());

                    this.chbArea.Checked = dr["CS_AreaMust"].ToString() == "True" ? true : false;
                    this.txtSizeMin.Text = dr["CS_SizeMin"].ToString();
                    this.txtSizeMax.Text = dr["CS_SizeMax"].ToString();

                    this.chbSize.Checked = dr["CS_SizeMust"].ToString() == "True" ? true : false;
                    this.txtPriceMin.Text = dr["CS_PriceMin"].ToString();
                    this.txtPriceMax.Text = dr["CS_PriceMax"].ToString();

                    this.chbPrice.Checked = dr["CS_PriceMust"].ToString() == "True" ? true : false;
                    this.ddlHouseHoldA.Text = dr["CS_RoomNum1"].ToString();
                    this.ddlHouseOfficeA.Text = dr["CS_RoomOffice1"].ToString();
                    this.ddlHouseHoldB.Text = dr["CS_RoomNum2"].ToString();
                    this.ddlHouseOfficeB.Text = dr["CS_RoomOffice2"].ToString();
                    this.chbHomeType.Checked = dr["CS_ROMust"].ToString() == "True" ? true : false;

                    this.ddlHouseType.Text = dr["CS_HouseType"].ToString();
                    this.chbHouseType.Checked = dr["CS_HouseTypeMust"].ToString() == "True" ? true : false;
                    this.ddlHouseUse.Text = dr["CS_Use"].ToString();
                    this.chbHouseUse.Checked = dr["CS_HouseUseMust"].ToString() == "True" ? true : false;

                    this.txtFloorMin.Text = dr["CS_FloorMin"].ToString();
                    this.txtFloorMax.Text = dr["CS_FloorMax"].ToString();
                    this.chbFloor.Checked = dr["CS_FloorMust"].ToString() == "True" ? true : false;

                    this.ddlForward.Text = dr["CS_Forward"].ToString();
                    this.chbForward.Checked = dr["CS_ForwardMust"].ToString() == "True" ? true : false;
                    this.ddlRepairDegree.Text = dr["CS_RepairDegree"].ToString();
                    this.chbRepairDegree.Checked = dr["CS_RepairDegreeMust"].ToString() == "True" ? true : false;
                    this.ddlRight.Text = dr["CS_Right"].ToString();
                    this.chbRight.Checked = dr["CS_RightMust"].ToString() == "True" ? true : false;

                    this.txtNearSchool.Text = dr["CS_NearSchool"].ToString();
                    this.txtNearPark.Text = dr["CS_NearPark"].ToString();
                    this.txtNearGround.Text = dr["CS_NearGround"].ToString();
                    this.txtNearBus.Text = dr["CS_NearBus"].ToString();
                    this.txtNearStreet.Text = dr["CS_NearStreet"].ToString();
                    this.chbNear.Checked = dr["CS_NearMust"].ToString() == "True" ? true : false;

                    this.ddlBuildingYear.Text = dr["CS_BuildYear"].ToString();
                    this.chbBuildingYear.Checked = dr["CS_BuildYearMust"].ToString() == "True" ? true : false;

                    txtOther.Text = dr["CS_Other"].ToString();

                    lblPublishDate.Text = dr["CS_PublishDate"].ToString();
                }
            }
            catch (Exception e2)
            {
                Response.Write("<script>alert('读取房屋求购信息时发生错误！详细信息：" + e2.Message.ToString() + "');</script>");
            }
            finally
            {
                // The finally block closes the connection after a successful read, after a read
                // error and when no row was found.
                con.Close();
            }
        }

    }
    /// <summary>
    /// 根据区域ID获取区域名
    /// </summary>
    /// <param name="Area_ID"></param>
    private void SelectAreaName(string Area_ID)
    {
        SqlConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
        try
        {
            con.Open();
        }
        catch (Exception)
        {
            Response.Write("<script>alert('打开数据库连接失败！');</script>");
        }

        string sqlComm = "select Area_Name from YX_QuYu where Area_ID=@Area_ID";
        SqlCommand comm = new SqlCommand(sqlComm, con);
        // Area_ID is sent as a parameter, and a null is replaced by an empty string.
        comm.Parameters.AddWithValue("@Area_ID", Area_ID ?? string.Empty);
        try
        {
            // ExecuteScalar returns the first column of the first row, or null when nothing
            // matches; Convert.ToString turns null and DBNull into an empty string. So an ID with
            // no area row fails the length check and leaves ddlArea as it was.
            string areaName = Convert.ToString(comm.ExecuteScalar());
            if (areaName.Length > 0)
            {
                this.ddlArea.Text = areaName;
            }

        }
        catch (Exception)
        {
            Response.Write("<script>alert('读取房屋求购信息中的区域信息时发生错误！');</script>");
        }
        finally
        {
            con.Close();
        }
    }
}
