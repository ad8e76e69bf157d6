/*
 * Shows the details of one for-sale listing to a logged-in admin. Page_Load needs both the id and
 * Type query values. On the first request it checks the YX_Admin login, and when that fails it
 * sends script that moves the parent window to the admin login page. For Type "sell" it fills the
 * labels from one parameterized query whose text comes from cmdText, with the listing id bound as
 * @id.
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
using System.Text;
using System.Data.SqlClient;

public partial class Member_AgencyCompany_ShowShop_YX_Detail : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(Request.QueryString["id"]) && !string.IsNullOrEmpty(Request.QueryString["Type"]))
        {
            if (!Page.IsPostBack)
            {
                if (!DenyFunction.IsCheckedLogin("YX_Admin"))
                {
                    Response.Write("<script language='javascript'>window.parent.location.href='../admin/index.aspx';</script>");
                    // Stops here so no listing data is read for a visitor who is not logged in;
                    // the login check runs only on a request that is not a postback.
                    return;
                }
            }
            // The match is case-sensitive, and any other Type leaves every label unfilled.
            if (Request.QueryString["Type"].Equals("sell"))
            {

                // string.Format puts the name @id where cmdText has {0}, so the query string value
                // is sent as a parameter and never becomes SQL text.
                SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, string.Format(this.cmdText(), "@id"), new SqlParameter[] { new SqlParameter("@id", Request.QueryString["id"]) });

                // The picture join can give several rows for one listing. Each row overwrites the
                // same labels, so the last row read decides what is shown, the image included.
                while (dr.Read())
                {
                    this.imgUrl.ImageUrl = "../../../Upload/" + dr["Tp_name"].ToString();
                    lblNumber.Text = dr["House_BianHao"].ToString();
                    lblMianJI.Text = dr["House_Size1"].ToString();
                    lblHouseStructe.Text = dr["House_Structure"].ToString();
                    lblPrice.Text = dr["House_InputPrice"].ToString();
                    // Joins the room and hall counts, so 3 and 2 give "3室2厅".
                    lblUniteState.Text = dr["House_RoomNum"].ToString() + "室" + dr["House_OfficeNum"].ToString() + "厅";
                    lblZhuJIuLevel.Text = dr["House_RepaiDegree"].ToString();
                    // Shows the floor over the total floors, so 5 and 18 give "5/18".
                    lblFloor.Text = dr["House_Floor"].ToString() + "/" + dr["House_TotalFloor"].ToString();
                    lblDirection.Text = dr["House_Forward"].ToString();
                    lblBuildYear.Text = dr["House_BuildYear"].ToString();
                    lblBelong.Text = dr["House_Right"].ToString();
                    // The area id is turned into a display name by the shared web utility rather
                    // than shown raw.
                    lblArea.Text = cylaRex.Web.WebUtility.AreaIdtoCityName(dr["Area_id"].ToString());
                    lblTiHu.Text = dr["House_CellCount"].ToString();
                    lblParking.Text = dr["House_StopCar"].ToString();
                    lblHouseCost.Text = dr["House_ServicePrice"].ToString() + "/" + dr["House_ServiceexPress"].ToString();
                    lblFenBI.Text = dr["House_CloseArea"].ToString();
                    lblClub.Text = dr["House_Chamber"].ToString();
                    lblSchool.Text = dr["House_School"].ToString();
                    lblPark.Text = dr["House_Garden"].ToString();
                    lblBus.Text = dr["House_Buslineinfo"].ToString();
                    lblStreat.Text = dr["House_Street"].ToString();
                    lblSet.Text = dr["House_RoomSetting"].ToString();
                    lblIntrduce.Text = dr["House_Feature"].ToString();

                }
                dr.Close();
            }
        }

    }
    /// <summary>
    /// Returns the select text with a {0} placeholder for the listing id. The inner joins go from
    /// the listing to its picture by listing number, then to the broker, shop and agency company. A
    /// listing that lacks any link in that chain returns no rows, and the page then shows nothing
    /// for it.
    /// </summary>
    public string cmdText()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("select yx_chushou.House_Feature,yx_chushou.House_RoomSetting,yx_chushou.House_Street,yx_chushou.House_Buslineinfo,yx_chushou.House_Garden,yx_chushou.House_School,yx_chushou.House_Chamber,yx_chushou.House_CloseArea,yx_chushou.House_ServiceexPress,yx_chushou.House_ServicePrice,yx_chushou.House_StopCar,yx_chushou.House_CellCount,YX_TuPian.Tp_name,yx_chushou.House_BianHao,yx_chushou.Area_id,yx_chushou.House_Right,yx_chushou.House_BuildYear,yx_chushou.House_Forward,yx_chushou.House_TotalFloor,yx_chushou.House_Floor,yx_chushou.House_RepaiDegree,yx_chushou.House_Structure,yx_chushou.House_id,yx_chushou.House_Addrinfo,yx_chushou.House_Size1,yx_chushou.House_InputPrice,YX_AgencyCompanyRegInfo.AC_ShopName,yx_chushou.House_RoomNum,YX_TuPian.TP_NAME,yx_chushou.House_OfficeNum,yx_chushou.House_OwnerPhone1 ");
        sb.Append("from yx_chushou inner join YX_TuPian on yx_TuPian.TP_BianHao=yx_chushou.House_BianHao inner join YX_JingJiRen on yx_chushou.U_id=YX_JingJiRen.u_id inner join YX_AgencyCompanyShop on YX_JingJiRen.ShopId=YX_AgencyCompanyShop.ACS_ID inner join YX_AgencyCompanyRegInfo on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid where yx_chushou.House_Id={0}");
        return sb.ToString();
    }
}
