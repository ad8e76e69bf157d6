/*
 * Shows the details of one house for sale in FormView1 when the query string has an id and Type is
 * "sell". cmdText supplies the SQL, whose {0} slot is filled with the parameter name @id, so the
 * id travels as a SqlParameter. The keyWord, Desc and Title fields copy site-wide text from
 * CylaRexCMS on every load, for the page markup to read.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

public partial class Member_AgencyCompany_ShowShop_YX_Detail :System.Web.UI.Page
{
    /// <summary>
    /// Public so the .aspx markup can output them; they are set on every load, whether or not a
    /// house is shown.
    /// </summary>
    public string keyWord;
    public string Desc;
    public string Title;
    protected void Page_Load(object sender, EventArgs e)
    {
        CylaRexCMS yx = new CylaRexCMS();
        keyWord = yx.cylaRex_KeysWord;
        Desc = yx.cylaRex_SiteExc;
        Title = yx.cylaRex_Title;
        // Equals is case-sensitive, so only the exact value "sell" binds the FormView; any other
        // request leaves it without data.
        if (!string.IsNullOrEmpty(Request.QueryString["id"]) && !string.IsNullOrEmpty(Request.QueryString["Type"]) && Request.QueryString["Type"].Equals("sell"))
        {
            // The id is passed as a string parameter, so SQL Server converts it when comparing it
            // with House_Id.
            SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, string.Format(cmdText(), "@id"), new SqlParameter[] { new SqlParameter("@id", Request.QueryString["id"]) });
            FormView1.DataSource = dr;
            FormView1.DataBind();
            // The reader is closed only after DataBind has read it; closing it first would leave
            // the FormView with no rows.
            dr.Close();
        }
    }
    /// <summary>
    /// All joins are inner joins, so a house appears only if it has a picture row, an agent, a shop
    /// and an agency record; a house with several pictures yields one row per picture.
    /// </summary>
    public string cmdText()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("select yx_chushou.House_Feature,yx_chushou.House_RoomSetting,yx_chushou.House_Street,yx_chushou.House_Buslineinfo,yx_chushou.House_Garden,yx_chushou.House_School,yx_chushou.House_Chamber,yx_chushou.House_CloseArea,yx_chushou.House_ServiceexPress,yx_chushou.House_ServicePrice,yx_chushou.House_StopCar,yx_chushou.House_CellCount,YX_TuPian.Tp_name,yx_chushou.House_BianHao,yx_chushou.Area_id,yx_chushou.House_Right,yx_chushou.House_BuildYear,yx_chushou.House_Forward,yx_chushou.House_TotalFloor,yx_chushou.House_Floor,yx_chushou.House_RepaiDegree,yx_chushou.House_Structure,yx_chushou.House_id,yx_chushou.House_Addrinfo,yx_chushou.House_Size1,yx_chushou.House_InputPrice,YX_AgencyCompanyRegInfo.AC_ShopName,yx_chushou.House_RoomNum,YX_TuPian.TP_NAME,yx_chushou.House_OfficeNum,yx_chushou.House_OwnerPhone1 ");
        sb.Append("from yx_chushou inner join YX_TuPian on yx_TuPian.TP_BianHao=yx_chushou.House_BianHao inner join YX_JingJiRen on yx_chushou.U_id=YX_JingJiRen.u_id inner join YX_AgencyCompanyShop on YX_JingJiRen.ShopId=YX_AgencyCompanyShop.ACS_ID inner join YX_AgencyCompanyRegInfo on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid where yx_chushou.House_Id={0}");
        return sb.ToString();
    }
}
