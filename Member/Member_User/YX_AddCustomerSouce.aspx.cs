/*
 * Lets a member post a house-wanted request. The first request fills the area list from YX_QuYu,
 * filtered by the value returned from cylaRex.Web.XmlOpt.ReadXml, and fills the building-year
 * list. btnSure_Click gathers the form into local values and then applies a posting quota.
 * Personal users are checked against their own YX_GeRenYH row; every other user type is checked
 * against the agency reached through their shop, with the limit taken from PerGradeManage for the
 * matching grade. A request is stored only when the used count is below the limit and the stop day
 * is still ahead; the counter is then raised and YX_InsertGeRenQiuGou stores the request.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

public partial class Member_Member_User_AddCustomerSouce :System.Web.UI.Page
{
    YX_GetPinYin PY = new YX_GetPinYin();
    YX_GetQuanPinYin QPY = new YX_GetQuanPinYin();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Column 1 becomes the item text and column 0, read as an int, becomes the item value,
            // so each option's value is the numeric Area_ID. Appending an empty string sends an
            // empty filter when ReadXml returns null.
            SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select Area_ID,Area_Name from YX_QuYu where YX_BigName=@BigName", new SqlParameter[] { new SqlParameter("@BigName", cylaRex.Web.XmlOpt.ReadXml() + "") });
            ddlArea.Items.Add(new ListItem("请选择区域", "请选择区域"));
            while (dr.Read())
            {
                ddlArea.Items.Add(new ListItem(dr.GetString(1), dr.GetInt32(0).ToString()));
            }
            dr.Close();
        }

        ((Label)Master.FindControl("Label1")).Text = "发布房屋求购信息";

        // Called on every request; bindBuildYear checks IsPostBack itself.
        bindBuildYear();
    }
    //绑定年代
    private void bindBuildYear()
    {
        //绑定年代
        if (!IsPostBack)
        {
            // With a current year of N, this adds 1950 through N, which is N − 1949 items.
            for (int i = 1950; i <= Convert.ToInt32(System.DateTime.Now.Year.ToString()); i++)
            {
                ddlBuildingYear.Items.Add(i.ToString());
                // The default is ten years before the current year. It is assigned on every pass,
                // and the last pass runs after every year is in the list.
                ddlBuildingYear.SelectedValue = (Convert.ToInt32(System.DateTime.Now.Year.ToString()) - 10).ToString();
            }
        }
    }
    protected void btnSure_Click(object sender, EventArgs e)
    {
        int u_id;
        // A zero user id falls back to 1 and an empty name to demo_user, so the insert always
        // receives a user id and name.
        if (Profile.U_ID == 0)
        {
            u_id = 1;
        }
        else
        {
            u_id = Profile.U_ID;
        }
        // Every request is stored with this fixed start city.
        string u_StartCityName = "成都";
        string u_Name;
        if (Profile.U_Name == "")
        {
            u_Name = "demo_user";
        }
        else
        {
            u_Name = Profile.U_Name;
        }
        // The date and time parts are joined without padding. For user 7 at month 1, day 11, hour
        // 2, minute 5, second 9 and millisecond 30 of year Y, the id is QG7, then Y, then
        // 11125930.
        string QG_ID = "QG" + u_id + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString();
        string QG_SmallArea = txtSmoallArea.Text.Trim();//求购的小区名称
        bool QG_IsSmallArea = chbSmoallArea.Checked;//是否限定小区范围
        // The selected area must be a real Area_ID; the placeholder item's value is text, so this
        // conversion throws a FormatException for it.
        int QG_Area = Convert.ToInt32(ddlArea.SelectedValue);//求购的区域
        bool blnQG_Area = chbArea.Checked;//是否限定区域
        // A blank size, price or floor box becomes 0; any other non-numeric text throws a
        // FormatException that this handler does not catch.
        int QG_StartSize = txtSizeMin.Text.Trim() == "" ? 0 : Convert.ToInt32(txtSizeMin.Text.Trim());//房屋最小面积
        int QG_EndSize = txtSizeMax.Text.Trim() == "" ? 0 : Convert.ToInt32(txtSizeMax.Text.Trim());//房屋最大面积
        bool blnQG_Size = chbSize.Checked;//是否限定面积
        int QG_StartPrice = txtPriceMin.Text.Trim() == "" ? 0 : Convert.ToInt32(txtPriceMin.Text.Trim());//房屋最小价格
        int QG_EndPrice = txtPriceMax.Text.Trim() == "" ? 0 : Convert.ToInt32(txtPriceMax.Text.Trim());//房屋最大价格
        bool blnQG_Price = chbPrice.Checked;//是否限定价格
        int QG_BuildHouseHold = Convert.ToInt32(ddlHouseHoldA.SelectedValue);//户型厅
        int QG_BuildHouseOffice = Convert.ToInt32(ddlHouseOfficeA.SelectedValue);//户型室
        int QG_BuildHouseWeiSheng = Convert.ToInt32(ddlHouseHoldB.SelectedValue);//户型卫
        int QG_YangTai = Convert.ToInt32(ddlHouseOfficeB.SelectedValue);//户型阳台
        bool blnQG_HouseHold = chbHomeType.Checked;//是否限定户型
        string QG_HouseType = ddlHouseType.SelectedValue;//房屋类型
        bool blnQG_HouseType = chbHouseType.Checked;//是否限定房屋类型
        string QG_LoanType = ddlHouseUse.SelectedValue;//房屋用途
        bool blnQG_LoanType = chbHouseUse.Checked;//是否限定房屋用途
        int QG_StartFloor = txtFloorMin.Text.Trim() == "" ? 0 : Convert.ToInt32(txtFloorMin.Text.Trim());//最低楼层
        int QG_EndFloor = txtFloorMax.Text.Trim() == "" ? 0 : Convert.ToInt32(txtFloorMax.Text.Trim());//最高楼层
        bool blnQG_StartFloor = chbFloor.Checked;//是否限定楼层
        string QG_Forward = ddlForward.SelectedValue;//朝向
        bool blnQG_Forward = chbForward.Checked;//是否限定朝向 
        string QG_Decorate = ddlRepairDegree.SelectedValue;
        bool blnQG_Decorate = chbRepairDegree.Checked;//装修程度
        string QG_Right = ddlRight.SelectedValue;//产权
        bool blnQG_Right = chbRight.Checked;//房屋权属
        string QG_FeaturesA = txtNearSchool.Text.Trim();//房屋特点
        string QG_FeaturesB = txtNearPark.Text.Trim();
        string QG_FeaturesC = txtNearGround.Text.Trim();
        string QG_FeaturesD = txtNearBus.Text.Trim();
        string QG_FeaturesE = txtNearStreet.Text.Trim();
        bool blnQG_Hardware = chbNear.Checked;//是否限定房屋特点
        // The building year needs no blank check because the list holds only years.
        int QG_BuildYear = Convert.ToInt32(ddlBuildingYear.SelectedValue);
        bool blnQG_BuildYear = chbBuildingYear.Checked;//是否限定建筑年代
        // The free-text memo is HTML-encoded before it is stored.
        string strMemo = Server.HtmlEncode(txtOther.Text);
        // RadioButtonList1 must have a numeric item selected; with no selection, the empty text
        // makes this conversion throw.
        int rblHasPicture = Convert.ToInt32(RadioButtonList1.SelectedValue);
        string py = PY.GetPinYin(QG_SmallArea);//名称简拼
        string qpy = QPY.ToPinYin(QG_SmallArea);//名称全拼
        string CSType;
        if (Profile.CS_Type == "")
        {
            CSType = "个人求购";
        }
        else
        {
            CSType = Profile.CS_Type;
        }
        string Qiugou_IP = Convert.ToString(Request.UserHostAddress);
        //判断当前用户类型
        switch (Profile.U_Type)
        {
            case "个人用户":
                break;
            case "经济人用户":
            default:
                // The limit is the qiugouItems value of the PerGradeManage row whose grade name
                // equals the agency's AC_Type, found by joining the agent to the shop and the shop
                // to its agency.
                string item = "select qiugouItems from PerGradeManage where gradename=(select AC_Type from YX_AgencyCompanyRegInfo inner join YX_AgencyCompanyShop on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name)";
                string strSeachItem = "select AC_QiuGouItems,AC_IsFees,AC_StopSerTime,AC_Type from YX_AgencyCompanyRegInfo inner join YX_AgencyCompanyShop on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name";
                // The int cast needs a row back: when no grade matches, ExecuteScalar returns null
                // and the cast throws.
                int SixItem = (int)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, item, new SqlParameter[] { new SqlParameter("@U_Name", Profile.U_Name) });
                string strType = null;
                string strTime = null;
                bool isFree = false;
                int Qiutems = 0;
                //SixItem为该用户等级可以发布的条目上限
                //从数据库中得到该用户已发布的条目为Qiutems,收费方式为:strType
                SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, strSeachItem, new SqlParameter[] { new SqlParameter("@U_Name", Profile.U_Name) });
                // If several rows match, the last one read wins; if none match, strType stays null
                // and the Substring below throws.
                while (dr.Read())
                {
                    // Only the date part of the stop time is kept, so the later comparison is
                    // against midnight at the start of that day.
                    DateTime mydate = DateTime.Parse(dr["AC_StopSerTime"].ToString());
                    strTime = mydate.ToShortDateString();
                    Qiutems = int.Parse(dr["AC_QiuGouItems"].ToString());
                    strType = dr.GetString(3);
                    isFree = dr.GetBoolean(1);
                }
                // Characters 2 and 3 of the type name decide whether this is a fee-based type, so
                // the name must be at least four characters long.
                if (strType.Substring(2, 2) == "收费")
                {
                    // For a fee-based type the AC_IsFees flag must be true; otherwise the user is
                    // only told to pay and nothing is posted.
                    if (isFree)
                    {
                        // The quota is checked before the date. With a limit of 10, a used count
                        // of 10 is refused and a count of 9 is allowed, which leaves 10 after the
                        // update.
                        if (Qiutems >= SixItem)
                        {
                            Response.Write("<script language='javascript'>alert(\"服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员\");window.parent.location.href=\"../Member_AgentPepole/Default.aspx\";</script>");
                            // Leaves the switch; the check after the switch then returns, because
                            // this user is not personal.
                            break;
                        }
                        else if (DateTime.Now.CompareTo(Convert.ToDateTime(strTime)) < 0)
                        {
                            // The counter is on the agency record, so every agent whose shop
                            // belongs to that agency draws on one shared count. It is raised
                            // before the insert runs.
                            string strSql = "update YX_AgencyCompanyRegInfo set AC_QiuGouItems=AC_QiuGouItems+1 where AC_ACID=(select ACS_Agencyid from YX_AgencyCompanyShop inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name)";
                            sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, strSql, new SqlParameter[] { new SqlParameter("@U_Name", Profile.U_Name) });
                            cylaRex.BLL.YX_User InsertGeRenQiugo = new cylaRex.BLL.YX_User();
                            InsertGeRenQiugo.YX_InsertGeRenQiuGou(u_id, u_Name, QG_ID, u_StartCityName, QG_SmallArea, QG_IsSmallArea, QG_Area, blnQG_Area, QG_StartSize, QG_EndSize, blnQG_Size, QG_StartPrice, QG_EndPrice, blnQG_Price, QG_BuildHouseHold, QG_BuildHouseOffice, QG_BuildHouseWeiSheng, QG_YangTai, blnQG_HouseHold, QG_HouseType, blnQG_HouseType, QG_LoanType, blnQG_LoanType, QG_StartFloor, QG_EndFloor, blnQG_StartFloor, QG_Forward, blnQG_Forward, QG_Decorate, blnQG_Decorate, QG_Right, blnQG_Right, QG_FeaturesA, QG_FeaturesB, QG_FeaturesC, QG_FeaturesD, QG_FeaturesE, blnQG_Hardware, QG_BuildYear, blnQG_BuildYear, strMemo, rblHasPicture, py, qpy, CSType, Qiugou_IP);
                            break;
                        }
                        else
                        {
                            // Reached when the quota still has room but the stop day has arrived
                            // or passed.
                            Response.Write("<script language='javascript'>alert(\"服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员\");window.parent.location.href=\"../Member_AgentPepole/Default.aspx\";</script>");
                        }
                    }
                    else
                    {
                        Response.Write("<script language='javascript'>alert('温馨提示:请你支付费');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                    }
                }
                else
                {
                    // Types without the fee marker skip the AC_IsFees check but keep the same
                    // quota and date rules.
                    if (Qiutems >= SixItem)
                    {
                        Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                        break;
                    }
                    else if (DateTime.Now.CompareTo(Convert.ToDateTime(strTime)) < 0)
                    {
                        string strSql = "update YX_AgencyCompanyRegInfo set AC_QiuGouItems=AC_QiuGouItems+1 where AC_ACID=(select ACS_Agencyid from YX_AgencyCompanyShop inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name)";
                        sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, strSql, new SqlParameter[] { new SqlParameter("@U_Name", Profile.U_Name) });
                        cylaRex.BLL.YX_User InsertGeRenQiugo = new cylaRex.BLL.YX_User();
                        InsertGeRenQiugo.YX_InsertGeRenQiuGou(u_id, u_Name, QG_ID, u_StartCityName, QG_SmallArea, QG_IsSmallArea, QG_Area, blnQG_Area, QG_StartSize, QG_EndSize, blnQG_Size, QG_StartPrice, QG_EndPrice, blnQG_Price, QG_BuildHouseHold, QG_BuildHouseOffice, QG_BuildHouseWeiSheng, QG_YangTai, blnQG_HouseHold, QG_HouseType, blnQG_HouseType, QG_LoanType, blnQG_LoanType, QG_StartFloor, QG_EndFloor, blnQG_StartFloor, QG_Forward, blnQG_Forward, QG_Decorate, blnQG_Decorate, QG_Right, blnQG_Right, QG_FeaturesA, QG_FeaturesB, QG_FeaturesC, QG_FeaturesD, QG_FeaturesE, blnQG_Hardware, QG_BuildYear, blnQG_BuildYear, strMemo, rblHasPicture, py, qpy, CSType, Qiugou_IP);
                        break;
                    }
                    else
                    {
                        Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                    }
                }
                break;
        }
        // Only personal users reach the checks below; every other type returns here, whatever the
        // switch did.
        if (Profile.U_Type != "个人用户") return;//经纪人已在上面处理
        // The personal limit comes from the grade named by the user's own U_type, and the used
        // count comes from the same YX_GeRenYH row.
        string itema = "select qiugouItems from PerGradeManage where gradename=(select U_type from YX_GeRenYH  where u_name=@U_Name)";
        string strSeachItema = "select U_QiuGouItems,U_stopServiceTime,U_Type,U_IsFees from YX_GeRenYH where U_Name=@U_Name";
        // As on the agency path, this cast throws when no grade row matches.
        int SixItema = (int)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, itema, new SqlParameter[] { new SqlParameter("@U_Name", Profile.U_Name) });
        int Qiutemsa = 0;
        string strTypea = null;
        string strTimea = null;
        bool isFreea = false;
        SqlDataReader dra = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, strSeachItema, new SqlParameter[] { new SqlParameter("@U_Name", Profile.U_Name) });
        // Same rules as the agency reader: the last row wins, and no row leaves strTypea null.
        while (dra.Read())
        {
            DateTime mydate = DateTime.Parse(dra["U_stopServiceTime"].ToString());
            strTimea = mydate.ToShortDateString();
            Qiutemsa = int.Parse(dra["U_QiuGouItems"].ToString());
            strTypea = dra.GetString(2);
            isFreea = dra.GetBoolean(3);
        }
        // The same fee-marker test as on the agency path, applied to the user's own type.
        if (strTypea.Substring(2, 2) == "收费")
        {
            if (isFreea)
            {
                if (Qiutemsa >= SixItema)
                {
                    Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                    return;
                }
                else if (DateTime.Now.CompareTo(Convert.ToDateTime(strTimea)) < 0)
                {
                    // Raises only this user's counter, before the request is inserted.
                    string str = "Update  YX_GeRenYH set U_QiuGouItems=U_QiuGouItems+1 where U_Name=@U_Name";
                    sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, str, new SqlParameter[] { new SqlParameter("@U_Name", Profile.U_Name) });
                    cylaRex.BLL.YX_User InsertGeRenQiugo = new cylaRex.BLL.YX_User();
                    InsertGeRenQiugo.YX_InsertGeRenQiuGou(u_id, u_Name, QG_ID, u_StartCityName, QG_SmallArea, QG_IsSmallArea, QG_Area, blnQG_Area, QG_StartSize, QG_EndSize, blnQG_Size, QG_StartPrice, QG_EndPrice, blnQG_Price, QG_BuildHouseHold, QG_BuildHouseOffice, QG_BuildHouseWeiSheng, QG_YangTai, blnQG_HouseHold, QG_HouseType, blnQG_HouseType, QG_LoanType, blnQG_LoanType, QG_StartFloor, QG_EndFloor, blnQG_StartFloor, QG_Forward, blnQG_Forward, QG_Decorate, blnQG_Decorate, QG_Right, blnQG_Right, QG_FeaturesA, QG_FeaturesB, QG_FeaturesC, QG_FeaturesD, QG_FeaturesE, blnQG_Hardware, QG_BuildYear, blnQG_BuildYear, strMemo, rblHasPicture, py, qpy, CSType, Qiugou_IP);
                    return;
                }
                Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                return;
            }
            // A fee-based personal type whose U_IsFees flag is false gets the payment prompt, and
            // nothing is posted.
            Response.Write("<script language='javascript'>alert('温馨提示:请你支付费');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
            return;
        }
        // For personal types without the fee marker, the quota is checked first and then the stop
        // day.
        if (Qiutemsa >= SixItema)
        {
            Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
            return;
        }
        else if (DateTime.Now.CompareTo(Convert.ToDateTime(strTimea)) < 0)
        {
            string str = "Update  YX_GeRenYH set U_QiuGouItems=U_QiuGouItems+1 where U_Name=@U_Name";
            sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, str, new SqlParameter[] { new SqlParameter("@U_Name", Profile.U_Name) });
            cylaRex.BLL.YX_User InsertGeRenQiugo = new cylaRex.BLL.YX_User();
            InsertGeRenQiugo.YX_InsertGeRenQiuGou(u_id, u_Name, QG_ID, u_StartCityName, QG_SmallArea, QG_IsSmallArea, QG_Area, blnQG_Area, QG_StartSize, QG_EndSize, blnQG_Size, QG_StartPrice, QG_EndPrice, blnQG_Price, QG_BuildHouseHold, QG_BuildHouseOffice, QG_BuildHouseWeiSheng, QG_YangTai, blnQG_HouseHold, QG_HouseType, blnQG_HouseType, QG_LoanType, blnQG_LoanType, QG_StartFloor, QG_EndFloor, blnQG_StartFloor, QG_Forward, blnQG_Forward, QG_Decorate, blnQG_Decorate, QG_Right, blnQG_Right, QG_FeaturesA, QG_FeaturesB, QG_FeaturesC, QG_FeaturesD, QG_FeaturesE, blnQG_Hardware, QG_BuildYear, blnQG_BuildYear, strMemo, rblHasPicture, py, qpy, CSType, Qiugou_IP);
            return;
        }
        // The quota still has room, but the stop day has arrived or passed.
        Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
    }

}
