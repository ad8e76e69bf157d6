/*
 * Handles a member's form for posting a house-for-sale listing, together with the listing's
 * pictures. On the first request, Page_Load fills the area and build-year lists and stores a
 * listing number in Session["House_BianHao"]. That session value is the shared key that ties
 * everything together: Button1_Click saves each uploaded picture under it through UpImage,
 * bindDataList lists the pictures stored under it, and LinkButton2_Click deletes the ticked ones.
 * Button2_Click gathers the form fields and checks the poster's quota and service end date, for
 * either the broker's company or a personal user. When the check passes, it increments the used
 * count and inserts the listing under the same number. The two CustomValidator handlers each
 * require at least one ticked box in their checkbox list.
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

public partial class Member_Member_User_YX_AddHouse : System.Web.UI.Page
{
    /// <summary>
    /// PY and QPY turn SmallAddress into the two pinyin search strings that Button2_Click stores
    /// with the listing.
    /// </summary>
    YX_GetPinYin PY = new YX_GetPinYin();
    YX_GetQuanPinYin QPY = new YX_GetQuanPinYin();
    /// <summary>
    /// uF makes the derived picture files in Button1_Click; the type's static IsAllowedExtension
    /// and CheckBytes methods screen the upload first.
    /// </summary>
    cylaRex.Web.UpFile uF = new cylaRex.Web.UpFile();
    /// <summary>
    /// Assigned only in Button2_Click, from the session; the other handlers read
    /// Session["House_BianHao"] directly, because a new page object is created for each request.
    /// </summary>
    private string House_BianHao;
    protected void Page_Load(object sender, EventArgs e)
    {
        // The area list is filled only on the first request, so its items are not added again on
        // each postback.
        if (!IsPostBack)
        {
            // The big-area name read from XML filters the areas; a null result is sent as an empty
            // string.
            SqlDataReader reader
                    = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction,
                                                    CommandType.Text,
                                                    "select Area_ID,Area_Name from YX_QuYu where YX_BigName=@BigName",
                                                    new SqlParameter("@BigName", (object)cylaRex.Web.XmlOpt.ReadXml() ?? ""));//建立连接
            // This placeholder's value is its own text, so Convert.ToInt32 in Button2_Click throws
            // unless a real area is chosen.
            ddlArea.Items.Add(new ListItem("请选择区域", "请选择区域"));
            while (reader.Read())
            {
                // Each item shows Area_Name and carries Area_ID as its value; GetString and
                // GetInt32 require those column types.
                ddlArea.Items.Add(new ListItem(reader.GetString(1), reader.GetInt32(0).ToString()));
            }
            reader.Close();
        }

        // Runs on every request, so the upload panel starts hidden; Button3_Click or the
        // empty-file branch of Button1_Click run after Page_Load and show it again.
        Panel1.Visible = false;
        // The heading lives on the master page; if the master has no Label1, FindControl returns
        // null and setting Text throws.
        Label lbl = (Label)Master.FindControl("Label1");
        lbl.Text = "添加房屋出售信息";

        if (!IsPostBack) bindBuildYear();
        if (!IsPostBack)
        {
            // The listing number is "CS", then U_ID, then the year, month, day, hour, minute,
            // second and millisecond joined without padding. For example, month 3 adds "3", not
            // "03". It is created once per first load and kept in session, so every later postback
            // on this page uses the same number.
            Session["House_BianHao"] = "CS" + Convert.ToString(Profile.U_ID) + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString();
        }

    }
    private void bindBuildYear()
    {
        int year;
        // Lists every year from 1958 through the current year, inclusive.
        for (year = 1958; year <= Convert.ToInt32(DateTime.Now.Year.ToString()); year++)
        {
            ddlBuildingYear.Items.Add(year.ToString());
            ddlBuildingYear.SelectedValue = Convert.ToString(Convert.ToInt32(DateTime.Now.Year.ToString()) - 10);
        }
    }
    private SqlParameter UserNameParameter()
    {
        // A new parameter is built on each call because a SqlParameter can belong to only one
        // command's parameter collection; a null user name is sent as an empty string.
        return new SqlParameter("@U_Name", (object)Profile.U_Name ?? "");
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // DataList1.Items holds the rows from the last bindDataList call; with three or more
        // pictures listed, the upload panel stays closed.
        if (DataList1.Items.Count >= 3)
        {
            Response.Write("<script>alert('对不起，一条房源只能最多上传10张图片！只有将原来的图片删除才能继续上传！');</script>");

        }
        else
        {
            // Opens the upload panel and hides this button until Button1_Click shows it again with
            // new text.
            Panel1.Visible = true;
            Button3.Visible = false;
        }
    }

    protected void Button2_Click(object sender, EventArgs e)//发布房屋出售信息
    {
        #region "从页面控件获取出售信息"
        string House_Type;
        // Empty profile values fall back to fixed defaults: House_Type becomes 个人出售, a U_ID of 0
        // becomes 1, and an empty U_Name becomes "demouser".
        if (Profile.House_Type == "")
        {
            House_Type = "个人出售";
        }
        else
        {
            House_Type = Convert.ToString(Profile.House_Type);
        }
        // The city is fixed rather than read from the form.
        string City = "成都";
        int U_ID;
        if (Profile.U_ID == 0)
        {
            U_ID = 1;
        }
        else
        {
            U_ID = Convert.ToInt32(Profile.U_ID);
        }
        string U_Name;
        if (Profile.U_Name == "")
        {
            U_Name = "demouser";
        }
        else
        {
            U_Name = Convert.ToString(Profile.U_Name);
        }
        // The listing is saved under the session number, the same key the uploaded pictures were
        // stored under.
        House_BianHao = Convert.ToString(Session["House_BianHao"]);
        string SmallAddress = txtSmallAddress.Text.Trim();
        // Throws a FormatException while the placeholder item is selected.
        int AreaID = Convert.ToInt32(ddlArea.SelectedValue);
        string Address = txtAddress.Text.Trim();
        // For this and the other numeric text boxes, blank input becomes 0, while non-numeric
        // input makes Convert throw a FormatException.
        float AreaSize = txtAreaSize.Text.Trim() == "" ? 0 : Convert.ToSingle(txtAreaSize.Text.Trim());
        float GiveAreaSize = txtGiveAreaSize.Text.Trim() == "" ? 0 : Convert.ToSingle(txtGiveAreaSize.Text.Trim());
        string HouseType = ddlHouseType.SelectedValue;
        decimal HousePrice = txtHousePrice.Text.Trim() == "" ? 0 : Convert.ToDecimal(txtHousePrice.Text.Trim());
        string HousePriceUnit = ddlHousePriceUnit.SelectedValue;
        string RepairDegree = ddlRepairDegree.SelectedValue;
        int RoomNum = txtRoomNum.Text.Trim() == "" ? 0 : Convert.ToInt32(txtRoomNum.Text.Trim());
        int OfficeNum = txtOfficeNum.Text.Trim() == "" ? 0 : Convert.ToInt32(txtOfficeNum.Text.Trim());
        int WashNum = txtWashNum.Text.Trim() == "" ? 0 : Convert.ToInt32(txtWashNum.Text.Trim());
        int YangTai = txtYangTai.Text.Trim() == "" ? 0 : Convert.ToInt32(txtYangTai.Text.Trim());
        string HouseUse = ddlHouseUse.SelectedValue;
        int HouseFloorA = txtHouseFloorA.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseFloorA.Text.Trim());
        int FloorTotol = txtFloorTotol.Text.Trim() == "" ? 0 : Convert.ToInt32(txtFloorTotol.Text.Trim());
        string Belong = ddlBelong.SelectedValue;
        int BuildingYear = Convert.ToInt32(ddlBuildingYear.SelectedValue);
        string HouseForward = ddlHouseForward.SelectedValue;
        // HouseFeature and Remarks are HTML-encoded before storage and, unlike most text fields,
        // are not trimmed.
        string HouseFeature = Server.HtmlEncode(txtHouseFeature.Text);
        //基础设施选择
        string Infrastructure = null;
        int i;
        // Builds a comma list with a trailing comma, for example "a,b,"; it stays null when no box
        // is ticked.
        for (i = 0; i < cblInfrastructure.Items.Count; i++)
        {
            if (cblInfrastructure.Items[i].Selected)
            {
                Infrastructure += cblInfrastructure.Items[i].Value + ",";
            }
        }
        //室内装修
        int n;
        string FixingRoom = null;
        // Uses the same joining as Infrastructure: values with a trailing comma, or null if
        // nothing is ticked.
        for (n = 0; n < chblFixingRoom.Items.Count; n++)
        {
            if (chblFixingRoom.Items[n].Selected)
            {
                FixingRoom += chblFixingRoom.Items[n].Value + ",";
            }
        }

        string Remarks = Server.HtmlEncode(txtRemarks.Text);
        string HouseStruct = ddlHouseStruct.SelectedValue;
        string HouseWall = ddlHouseWall.SelectedValue;
        string ParkingNum = ddlParkingNum.SelectedValue;
        int TiHu = Convert.ToInt32(ddlTiHu.SelectedValue);
        float Fee = txtFee.Text.Trim() == "" ? 0 : Convert.ToSingle(txtFee.Text.Trim());
        string FeeUnit = ddlFeeUnit.SelectedValue;
        string SmoallArea = ddlSmoallArea.SelectedValue;
        string Club = ddlClub.SelectedValue;
        string NearSchool = txtNearSchool.Text.Trim();
        string NearPark = txtNearPark.Text.Trim();
        string NearGround = txtNearGround.Text.Trim();
        string ShangYe = txtShangYe.Text.Trim();
        string YiLiao = txtYiLiao.Text.Trim();
        // Taken as typed, without trimming.
        string ShengJiZhengAddress = txtHouseCardID.Text;
        //发布信息时间
        int rbtnDate = Convert.ToInt32(this.rbtnDate.SelectedValue);
        //拼音拆分
        string SearchPinYinBig1 = QPY.ToPinYin(SmallAddress);
        string SearchPinYinBig2 = PY.GetPinYin(SmallAddress);


        // True when at least one picture is currently listed for this listing.
        bool PayType = DataList1.Items.Count > 0;//是否有图片
        // The same radio value is passed twice, once as rbtnDate and once as PayTime.
        int PayTime = Convert.ToInt32(this.rbtnDate.SelectedValue);
        string EditIP = Request.UserHostAddress.ToString();

        #endregion
        #region "根据不同的用户是否要求支付而定"
        //根据不同的用户的等级来收费
        if (Profile.U_Type != "个人用户")
        {
            // Gets the maximum listing count for the grade of the broker's company. It joins
            // broker, shop and company to find AC_Type, then reads chushouItems from
            // PerGradeManage.
            string stringCommand1 = "select chushouItems from PerGradeManage where gradename=(select AC_Type from YX_AgencyCompanyRegInfo inner join YX_AgencyCompanyShop on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name)";

            // Reads the company's used listing count, fee flag, service end time and grade type
            // through the same join.
            string stringCommand2 = "select AC_ChuShouItems,AC_IsFees,AC_StopSerTime,AC_Type from YX_AgencyCompanyRegInfo inner join YX_AgencyCompanyShop on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name";

            // The (int) unboxing requires the query to return a row holding an int; a null result
            // throws.
            int a1 = (int)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, //登陆用户的最大服务条数
                                                           CommandType.Text,
                                                           stringCommand1,
                                                           UserNameParameter());
            #region 判断该经济人所属公司的级别
            string a2 = null;
            string stopServiceTime = null;
            bool fees = false;
            int chushouItems = 0;
            // If several rows match, the values from the last row win; if none match, the
            // variables keep null, false and 0.
            SqlDataReader sqlDataReader1 = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, //已发布新房的条数
                                    CommandType.Text,
                                    stringCommand2,
                                    UserNameParameter());
            while (sqlDataReader1.Read())
            {
                // Keeps only the date part, so the later comparison with DateTime.Now treats the
                // deadline as midnight at the start of that day. For example, an end time on day D
                // at 18:00 becomes day D at 00:00, which refuses posts made any time on day D.
                // Both the formatting here and Convert.ToDateTime use the current culture.
                stopServiceTime = DateTime.Parse(sqlDataReader1["AC_StopSerTime"].ToString()).ToShortDateString();
                chushouItems = int.Parse(sqlDataReader1["AC_ChuShouItems"].ToString());
                // Ordinal 3 is AC_Type and ordinal 1 is AC_IsFees, matching the order of the
                // SELECT.
                a2 = sqlDataReader1.GetString(3);
                fees = sqlDataReader1.GetBoolean(1);
            }
            #endregion
            //判断公司是否收费
            if (a2.Substring(2, 2).Equals("收费"))
            {
                #region
                // Reached only when characters 2 and 3 of the grade type are 收费; such grades also
                // need the company's fee flag to be set.
                if (fees)
                {
                    // Both conditions must hold. For example, with a1 = 20 and 19 listings used,
                    // the post is accepted and the count becomes 20, so the next post is refused.
                    if (chushouItems < a1 && DateTime.Now.CompareTo(Convert.ToDateTime(stopServiceTime)) < 0)
                    {
                        string insertChushouItems = "update YX_AgencyCompanyRegInfo set ac_chushouitems=ac_chushouitems+1 where AC_ACID=(select ACS_Agencyid from YX_AgencyCompanyShop inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name)";
                        // The company counter is incremented in its own call before the listing is
                        // inserted.
                        sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction,
                                   CommandType.Text,
                                   insertChushouItems,
                                   UserNameParameter());//发布消息数加一

                        cylaRex.BLL.YX_User User = new cylaRex.BLL.YX_User();
                        // Inserts the listing record under House_BianHao, with all the values
                        // gathered above in the order this call lists them.
                        User.YX_InsertGeRenChuShou(House_BianHao, House_Type, City, U_ID, U_Name, SmallAddress, AreaID, Address, AreaSize,
                                                    GiveAreaSize, HouseType, HousePrice, HousePriceUnit, RepairDegree, RoomNum, OfficeNum, WashNum, YangTai,
                                                    HouseUse, HouseFloorA, FloorTotol, Belong, BuildingYear, HouseForward, HouseFeature, Infrastructure,
                                                    FixingRoom, Remarks, HouseStruct, HouseWall, ParkingNum, TiHu, Fee, FeeUnit, SmoallArea, Club, NearSchool,
                                                    NearPark, NearGround, ShangYe, YiLiao, ShengJiZhengAddress, rbtnDate, SearchPinYinBig1, SearchPinYinBig2,
                                                    PayType, PayTime, EditIP);
                        TuPianChuLi.BindGridView Bi = new TuPianChuLi.BindGridView();
                        // Runs after the listing row exists, passing the same listing number the
                        // pictures were saved under.
                        Bi.TJFYTuPianCL("房屋出售", House_BianHao);


                    }
                    else
                    {
                        // Refused: the alert is shown and the parent frame is sent to the broker
                        // area's default page.
                        Response.Write("<script language='javascript'>alert(\"服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员\");window.parent.location.href=\"../Member_AgentPepole/Default.aspx\";</script>");
                    }
                }
                else
                {
                    // The grade charges fees but the company's fee flag is false, so nothing is
                    // counted or inserted.
                    Response.Write("<script language='javascript'>alert('温馨提示:请你支付费');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                }
                #endregion
            }
            else
            {
                // Grades not marked 收费 skip the fee flag and check only the count and the service
                // end date.
                if (chushouItems < a1 && DateTime.Now.CompareTo(Convert.ToDateTime(stopServiceTime)) < 0)//如果公司的最大服务条数大于该经济人已发布的条数
                {

                    //收费为false
                    string insertChushouItems = "update YX_AgencyCompanyRegInfo set ac_chushouitems=ac_chushouitems+1 where AC_ACID=(select ACS_Agencyid from YX_AgencyCompanyShop inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name)";
                    sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction,
                               CommandType.Text,
                               insertChushouItems,
                               UserNameParameter());//发布消息数加一

                    cylaRex.BLL.YX_User User = new cylaRex.BLL.YX_User();
                    User.YX_InsertGeRenChuShou(House_BianHao, House_Type, City, U_ID, U_Name, SmallAddress, AreaID, Address, AreaSize,
                                                GiveAreaSize, HouseType, HousePrice, HousePriceUnit, RepairDegree, RoomNum, OfficeNum, WashNum, YangTai,
                                                HouseUse, HouseFloorA, FloorTotol, Belong, BuildingYear, HouseForward, HouseFeature, Infrastructure,
                                                FixingRoom, Remarks, HouseStruct, HouseWall, ParkingNum, TiHu, Fee, FeeUnit, SmoallArea, Club, NearSchool,
                                                NearPark, NearGround, ShangYe, YiLiao, ShengJiZhengAddress, rbtnDate, SearchPinYinBig1, SearchPinYinBig2,
                                                PayType, PayTime, EditIP);
                    TuPianChuLi.BindGridView Bi = new TuPianChuLi.BindGridView();
                    Bi.TJFYTuPianCL("房屋出售", House_BianHao);
                }
                else
                {
                    Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                }
            }
        }
        else
        {//如果是个人用户

            // For a personal user, the grade maximum comes from PerGradeManage through
            // YX_GeRenYH.U_type.
            string stringCommand1 = "select chushouItems from PerGradeManage where gradename=(select U_type from YX_GeRenYH  where u_name=@U_Name)";

            // Reads the user's own used count, service end time, grade type and fee flag.
            string stringCommand3 = "select U_UseItems,U_stopServiceTime,U_Type,U_IsFees from YX_GeRenYH where U_Name=@U_Name";

            int a1 = (int)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction,
                                                   CommandType.Text,
                                                   stringCommand1,
                                                   UserNameParameter());//登陆用户的最大服务条数
            int num = 0;
            string u_Type = null;
            string stopServiceTime = null;
            bool fees = false;
            SqlDataReader reader2 = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction,
                                                            CommandType.Text,
                                                            stringCommand3,
                                                            UserNameParameter());
            // As in the company branch, the last matching row wins, and no row leaves the defaults
            // in place.
            while (reader2.Read())
            {
                // Truncated to the date, so the deadline falls at midnight at the start of the end
                // day.
                stopServiceTime = DateTime.Parse(reader2["U_stopServiceTime"].ToString()).ToShortDateString();
                num = int.Parse(reader2["U_UseItems"].ToString());
                // Ordinal 2 is U_Type and ordinal 3 is U_IsFees, following the SELECT.
                u_Type = reader2.GetString(2);
                fees = reader2.GetBoolean(3);
            }
            // Substring(2, 2) needs a grade type of at least four characters.
            if (u_Type.Substring(2, 2).Equals("收费"))
            {
                if (fees)
                {
                    // Posting is allowed only below the grade maximum and before the service end
                    // date.
                    if (num < a1 && DateTime.Now.CompareTo(Convert.ToDateTime(stopServiceTime)) < 0)
                    {
                        string increaseUseItemsSql = "Update  YX_GeRenYH set U_UseItems=U_UseItems+1 where U_Name=@U_Name";


                        // The user's used count goes up by one before the listing is inserted.
                        sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction,
                                  CommandType.Text,
                                  increaseUseItemsSql,
                                  UserNameParameter());//发布消息数加一

                        cylaRex.BLL.YX_User User = new cylaRex.BLL.YX_User();
                        User.YX_InsertGeRenChuShou(House_BianHao, House_Type, City, U_ID, U_Name, SmallAddress, AreaID, Address, AreaSize, GiveAreaSize,
                                                   HouseType, HousePrice, HousePriceUnit, RepairDegree, RoomNum, OfficeNum, WashNum, YangTai,
                                                   HouseUse, HouseFloorA, FloorTotol, Belong, BuildingYear, HouseForward, HouseFeature, Infrastructure,
                                                   FixingRoom, Remarks, HouseStruct, HouseWall, ParkingNum, TiHu, Fee, FeeUnit, SmoallArea, Club, NearSchool,
                                                   NearPark, NearGround, ShangYe, YiLiao, ShengJiZhengAddress, rbtnDate, SearchPinYinBig1, SearchPinYinBig2,
                                                   PayType, PayTime, EditIP);
                        TuPianChuLi.BindGridView Bi1 = new TuPianChuLi.BindGridView();
                        // Called after the insert, with the listing number shared by the pictures.
                        Bi1.TJFYTuPianCL("房屋出售", House_BianHao);
                    }
                    else
                    {
                        Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");

                    }
                }
                else
                {
                    // The grade charges fees but the user's fee flag is false.
                    Response.Write("<script language='javascript'>alert('温馨提示:请你支付费');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                }
            }
            else
            {
                // Grades without fees need only room in the quota and an unexpired service date.
                if (num < a1 && DateTime.Now.CompareTo(Convert.ToDateTime(stopServiceTime)) < 0)
                {
                    string increaseUseItemsSql = "Update  YX_GeRenYH set U_UseItems=U_UseItems+1 where U_Name=@U_Name";

                    sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction,
                              CommandType.Text,
                              increaseUseItemsSql,
                              UserNameParameter());//发布消息数加一

                    cylaRex.BLL.YX_User User = new cylaRex.BLL.YX_User();
                    User.YX_InsertGeRenChuShou(House_BianHao, House_Type, City, U_ID, U_Name, SmallAddress, AreaID, Address, AreaSize, GiveAreaSize,
                                               HouseType, HousePrice, HousePriceUnit, RepairDegree, RoomNum, OfficeNum, WashNum, YangTai,
                                               HouseUse, HouseFloorA, FloorTotol, Belong, BuildingYear, HouseForward, HouseFeature, Infrastructure,
                                               FixingRoom, Remarks, HouseStruct, HouseWall, ParkingNum, TiHu, Fee, FeeUnit, SmoallArea, Club, NearSchool,
                                               NearPark, NearGround, ShangYe, YiLiao, ShengJiZhengAddress, rbtnDate, SearchPinYinBig1, SearchPinYinBig2,
                                               PayType, PayTime, EditIP);
                    TuPianChuLi.BindGridView Bi = new TuPianChuLi.BindGridView();
                    Bi.TJFYTuPianCL("房屋出售", House_BianHao);
                }
                else
                {
                    Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");

                }
            }
        }
        #endregion
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // FileName is empty when no file was chosen.
        if (FUImage.PostedFile.FileName.Length > 0)//确定是否选择了某个文件
        {
            // Requires an allowed extension and a file name made of more than just dots.
            if (cylaRex.Web.UpFile.IsAllowedExtension(FUImage) == true && System.IO.Path.GetFileName(FUImage.PostedFile.FileName).Trim('.').Length > 0)
            {
                // The size limit is decided by CheckBytes from the posted byte count.
                if (cylaRex.Web.UpFile.CheckBytes(FUImage.PostedFile.ContentLength) == true)
                {
                    //对文件进行重命名
                    // ******************图片上传开始**********************
                    string strTime = "CS" + Convert.ToString(Profile.U_ID) + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString();
                    string fileSource = System.IO.Path.GetFileName(FUImage.PostedFile.FileName);
                    // The session ID and the original file name are appended to the timestamp to
                    // form the stored name.
                    string NewFileName = strTime + Session.SessionID + fileSource;
                    // Files go to the Upload folder two levels above this page.
                    string path = Server.MapPath("../../Upload/");//获取上传的目的路径
                    // The posted file is saved untouched with the prefix "src_"; the picture
                    // record stores the name NewFileName plus "_finally.jpg", not this copy.
                    FUImage.SaveAs(path + "src_" + NewFileName);
                    //显示基本图片
                    uF.ThumbnailImage(path + "src_" + NewFileName);
                    uF.ReducedImage(0.9, path + NewFileName);
                    //加水印
                    cylaRex.Web.DrawImg di = new cylaRex.Web.DrawImg();//水印方法
                    // The watermark step works in the same folder on the same base name, using
                    // water.bmp.
                    di.PublicWorkingDirectory = Server.MapPath("../../Upload/");
                    di.PublicImageName = NewFileName;
                    di.PublicFontString = "示例房产网";
                    di.PublicImageWater = "water.bmp";
                    di.DealImage();
                    // Forces a garbage collection after the image work.
                    GC.Collect();//回收数据，防止内存溢出

                    string EditIP = Request.UserHostAddress.ToString();//获取请求者的IP地址
                    TuPianChuLi.BindGridView bii = new TuPianChuLi.BindGridView();
                    // Runs before the new picture record is inserted, with the listing number from
                    // the session.
                    bii.TJTPTuPianCL(Convert.ToString(Session["House_BianHao"]));
                    // The picture type is the raw Profile.House_Type, without the fallback that
                    // Button2_Click applies.
                    if (UpImage(
                       Profile.House_Type,
                       NewFileName + "_finally.jpg",
                       Convert.ToString(Session["House_BianHao"]),
                       EditIP,
                       Profile.U_Name
                       ) == true)
                    {
                        Response.Write("<script>alert('图片上传成功！');</script>");
                        Button3.Text = "再传一张";
                        Button3.Visible = true;
                    }
                    else
                    {
                        Response.Write("<script>alert('存储数据库失败！');</script>");
                        Button3.Text = "重新上传";
                        Button3.Visible = true;
                    }
                    // The list is rebound whether or not the insert worked, so the count that
                    // Button3_Click checks stays current.
                    bindDataList();
                }
                else//图片大小超过2M
                {
                    Response.Write("<script>alert('对不起，图片大小超过了2M！请您重新上传！');</script>");
                    Button3.Text = "重新上传";
                    Button3.Visible = true;
                }
            }
            else//图片后缀错误
            {
                Response.Write("<script>alert('对不起，系统繁忙，图片上传失败！请您重新上传！');</script>");
                Button3.Text = "重新上传";
                Button3.Visible = true;
            }
        }
        else//未选择文件
        {
            Response.Write("<script>alert('请您选择图片！');</script>");
            // Shows the panel again, since Page_Load hid it on this postback.
            Panel1.Visible = true;
        }
    }
    //保存图片信息（TP_Type：图片类型,TP_Name：图片文件名,TP_BianHao：图片编号,TP_IP：上传IP,TP_UpLoaderName：上传人姓名）
    private bool UpImage(string TP_Type, string TP_Name, string TP_BianHao, string TP_IP, string TP_UpLoaderName)
    {
        // Runs stored procedure YX_InsertTuPian and returns true only if ExecuteNonQuery does not
        // throw. If Open fails, an alert is written and execution goes on; the command then fails
        // on the closed connection and the method returns false.
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            con.Open();
        }
        catch (Exception)
        {
            Response.Write("<script>alert('数据库连接失败！');</script>");
        }
        #region
        SqlCommand cmd = new SqlCommand("YX_InsertTuPian", con);
        cmd.CommandType = CommandType.StoredProcedure;
        // Every argument is sent as a varchar, with the size given on its line.
        cmd.Parameters.Add("@TP_Type", System.Data.SqlDbType.VarChar, 50).Value = TP_Type;      //图片类型
        cmd.Parameters.Add("@TP_Name", System.Data.SqlDbType.VarChar, 100).Value = TP_Name;     //图片文件名
        cmd.Parameters.Add("@TP_BianHao", System.Data.SqlDbType.VarChar, 50).Value = TP_BianHao;    //图片编号
        cmd.Parameters.Add("@TP_IP", System.Data.SqlDbType.VarChar, 20).Value = TP_IP;       //IP
        cmd.Parameters.Add("@TP_UpLoaderName", System.Data.SqlDbType.VarChar, 50).Value = TP_UpLoaderName;       //上传人姓名
        try
        {
            cmd.ExecuteNonQuery();
            return true;
        }
        catch
        {
            return false;
        }
        finally
        {
            // The connection is closed on both the success and failure paths.
            con.Close();
        }
        #endregion
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// 绑定DataList
    /// </summary>
    private void bindDataList()
    {
        // Binds every YX_TuPian row that carries the session's listing number to DataList1.
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);//实例化数据库连接
        try
        {
            con.Open();
        }
        catch (Exception er)
        {
            // On a failed open, the error text goes into the alert and the query below then fails,
            // which the second catch reports.
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + er.Message.ToString() + "');</script>");
        }
        string mySqlBind = "select * from YX_TuPian where TP_BianHao=@TP_BianHao";
        SqlCommand cmd = new SqlCommand(mySqlBind, con);
        cmd.Parameters.AddWithValue("@TP_BianHao", Convert.ToString(Session["House_BianHao"]));
        try
        {
            // DataBind reads the data reader to the end before the finally block closes the
            // connection.
            SqlDataReader dr = cmd.ExecuteReader();
            DataList1.DataSource = dr;
            DataList1.DataBind();
        }
        catch (Exception er)
        {
            Response.Write("<script>alert('读取数据库中的图片信息失败！详细信息：" + er.Message.ToString() + "');</script>");
        }
        finally
        {
            con.Close();
        }
    }

    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        int i; ;
        int num = 0;
        // Counts the ticked infrastructure boxes; validation fails when the count is zero.
        for (i = 0; i < cblInfrastructure.Items.Count; i++)
        {
            //遍历，抓取被选中的单选项
            if (cblInfrastructure.Items[i].Selected == true)
            {
                num++;
            }
        }
        if (num == 0)//如果得到的结果是零，那么就是没选择
        {
            args.IsValid = false;//验证不成功
        }
        else
        {
            args.IsValid = true;//验证成功
        }
    }
    protected void CustomValidator2_ServerValidate(object source, ServerValidateEventArgs args)
    {
        int i;
        int num = 0;
        // Applies the same rule to the interior fittings list: at least one box must be ticked.
        for (i = 0; i < chblFixingRoom.Items.Count; i++)
        {
            //遍历，抓取被选中的单选项
            if (chblFixingRoom.Items[i].Selected == true)
            {
                num++;
            }
        }
        if (num == 0)//如果得到的结果是零，那么就是没选择
        {
            args.IsValid = false;//验证不成功
        }
        else
        {
            args.IsValid = true;//验证成功
        }
    }


    /// <summary>
    /// 删除选中的显示图片
    /// </summary>

    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        // Deletes the YX_TuPian row behind each ticked CheckBox1 in DataList1, then rebinds the
        // list.
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);//实例化数据库连接
        try
        {
            con.Open();
        }
        catch (Exception er)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + er.Message.ToString() + "');</script>");
        }
        for (int i = 0; i < DataList1.Items.Count; i++)
        {
            // The CheckBox1 control must exist in every DataList item template, because a missing
            // one gives null here.
            CheckBox cb = (CheckBox)DataList1.Items[i].FindControl("CheckBox1");//绑定CheckBox1控件
            if (cb.Checked == true)
            {
                SqlCommand cmdDelete = new SqlCommand("delete from YX_TuPian where TP_ID=@TP_ID", con);
                // DataKeys[i] is the key of the item at the same index; a null key is sent as an
                // empty string.
                cmdDelete.Parameters.AddWithValue("@TP_ID", DataList1.DataKeys[i] ?? "");
                try
                {
                    // A failure on one row is reported and the loop moves on to the other ticked
                    // rows.
                    cmdDelete.ExecuteNonQuery();
                }
                catch (Exception er)
                {
                    Response.Write("<script>alert('对数据库的操作失败，详细信息:" + er.Message.ToString() + "');</script>");
                }
            }
        }
        con.Close();
        // Rebinding refreshes the list and the picture count that Button3_Click checks.
        bindDataList();
    }
}
