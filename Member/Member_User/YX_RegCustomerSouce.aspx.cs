/*
 * Lets a signed-in member post a "wanted to rent" housing listing and attach images to it. The
 * first load fills the area list, and it also stores a generated listing number in
 * Session["TE_BianHao"]. Every later postback reuses that number, so the submitted listing and
 * every uploaded image row share one key. On submit, btnAdd_Click reads the form and checks the
 * quota, fee flag and service end date for the member's type. If all checks pass, it raises the
 * used-item counter and then inserts the listing through YX_User. The image handlers save files
 * under the Upload folder and record them in YX_TuPian. A DataList shows those images and lets the
 * member delete them, and panel visibility is switched to show or hide the upload area.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using cylaRex.BLL;

public partial class Member_Member_User_YX_RegCustomerSouce : System.Web.UI.Page
{
    private YX_GetPinYin PY = new YX_GetPinYin();
    private YX_GetQuanPinYin QPY = new YX_GetQuanPinYin();
    //实例化上传文件操作类
    private cylaRex.Web.UpFile uF = new cylaRex.Web.UpFile();

    private static System.Data.SqlClient.SqlParameter[] BuildParams(string name, string value)
    {
        return new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter(name, value ?? string.Empty) };
    }

    /// <summary>
    /// Runs before any button or list event on the same request, because ASP.NET raises control
    /// events after Load. Settings made here can therefore be overridden by the handler that runs
    /// next.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The area list is only built on the first request. Postbacks keep the items from view
        // state, so nothing is added twice.
        if (!IsPostBack)
        {
            // Selects areas whose YX_BigName equals the value returned by XmlOpt.ReadXml,
            // converted to a string. That value is bound as a parameter rather than placed in the
            // SQL text.
            System.Data.SqlClient.SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, "select Area_ID,Area_Name from YX_QuYu where YX_BigName=@BigName", BuildParams("@BigName", System.Convert.ToString(cylaRex.Web.XmlOpt.ReadXml())));
            // The placeholder's value is its own text, not a number. btnAdd_Click converts
            // ddlArea.SelectedValue with Convert.ToInt32, so submitting with this item still
            // selected throws a FormatException.
            ddlArea.Items.Add(new ListItem("请选择区域", "请选择区域"));
            while (dr.Read())
            {
                // Column 1 (Area_Name) becomes the visible text and column 0 (Area_ID) becomes the
                // value. ddlSmoallArea_SelectedIndexChanged sets SelectedValue to an Area_ID
                // string, so it relies on these values.
                ddlArea.Items.Add(new ListItem(dr.GetString(1), dr.GetInt32(0).ToString()));
            }
            // Closes the reader once every row has been added. Rows are read only through this
            // reader.
            dr.Close();
        }
        // Hides the picture panel on every request, including postbacks. The upload and
        // radio-button handlers run after this line and turn it back on when they need it.
        Panel3.Visible = false;
        //设置页面标题
        Label Lbl1 = (Label)Master.FindControl("Label1");
        // Looks up the master page's Label1 and sets the page heading there. Master.FindControl is
        // used because the label belongs to the master page.
        Lbl1.Text = "发布房屋求租信息";

        //生成特有编号
        if (!IsPostBack)
        {
            // Builds "QZ" + U_ID + year, month, day, hour, minute, second and millisecond, with no
            // padding. For example, U_ID 15, month 3, day 7 and time 9:05:02.045 give "QZ15", the
            // year, then "3795245". It is created only on the first load, so it stays fixed for
            // uploads and the final submit.
            Session["TE_BianHao"] = "QZ" + Profile.U_ID + System.DateTime.Now.Year + System.DateTime.Now.Month + System.DateTime.Now.Day + System.DateTime.Now.Hour + System.DateTime.Now.Minute + System.DateTime.Now.Second + System.DateTime.Now.Millisecond;
        }
    }

    /// <summary>
    /// Gathers every form value first, then branches on Profile.U_Type. The quota checks run only
    /// after all parsing, so a bad number in any field throws before any database write.
    /// </summary>
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        //用户ID
        int TE_UserId;
        // A U_ID of 0 is replaced with 1, so the insert always receives a non-zero user id.
        if (Profile.U_ID == 0)
        {
            TE_UserId = 1;//如果获取失败，就赋值1，让他有用户编号。
        }
        else
        {
            TE_UserId = Profile.U_ID;
        }
        //城市
        string TE_City = "成都";
        //拼音
        string TE_PinYinSuoXe = QPY.ToPinYin(txtSmoallArea.Text.Trim());
        // Both pinyin values are taken from the same trimmed community-name text. They are passed
        // to the insert as TE_PinYinSuoXe and TE_PinYin.
        string TE_PinYin = PY.GetPinYin(txtSmoallArea.Text.Trim());

        //用户姓名
        string TE_UserName;
        // An empty profile name is replaced by a fixed account name, so the listing never carries
        // an empty user name.
        if ((Profile.U_Name == ""))
        {
            TE_UserName = "demo_user01";
        }
        else
        {
            TE_UserName = Profile.U_Name;
        }

        //IP地址
        string TE_IP = System.Convert.ToString(Request.UserHostAddress);

        //发布类型
        string TE_Type;
        string TE_ZongJia = "";
        string TypeTitle = tbTitle.Text;
        // Uses the profile's TE_Type when it is set and falls back to "个人求租" when it is empty. The
        // image upload in Button1_Click passes Profile.TE_Type directly, without this fallback.
        if ((Profile.TE_Type == ""))
        {
            TE_Type = "个人求租";
        }
        else
        {
            TE_Type = Profile.TE_Type;
        }

       

        //生成的编号
        string TE_BianHao = System.Convert.ToString(Session["TE_BianHao"]);


        #region 不需要赋值的字段
        //备注信息
        string Remark = System.Convert.ToString(RadioButtonList2.SelectedValue);//把出租方式放到备注
        //审核
        bool TE_Status = false;
        #endregion


        #region 赋值
        //小区名称
        string TE_XiaoQuName = txtSmoallArea.Text.Trim();

        //区域
        bool TE_QuYu = CheckBox3.Checked;
        // Throws a FormatException while the placeholder "请选择区域" is selected, because its value is
        // not numeric.
        int TE_Area = System.Convert.ToInt32(ddlArea.SelectedValue);

        //街道
        bool TE_JieDao = CheckBox4.Checked;

        //房型
        string TE_HouseType = ddlHouseType.SelectedValue;
        // Each criterion travels with its own CheckBox flag, and both the value and the flag are
        // passed to setFBGeRenQiuzHu. The flag does not change how the value itself is read here.
        bool TE_HouseTypeB = CheckBox9.Checked;
        //户型
        int TE_HouseHold_A = System.Convert.ToInt32(ddlHouseHoldA.SelectedValue);
        // Convert.ToInt32 needs each dropdown value to be an integer string. An empty or
        // non-numeric value throws before any insert happens.
        int TE_HouseOffice_A = System.Convert.ToInt32(ddlHouseOfficeA.SelectedValue);
        // Same integer conversion as the line above, applied to the second pair of room dropdowns.
        int TE_HouseHoldB = System.Convert.ToInt32(ddlHouseHoldB.SelectedValue);
        // Same integer conversion, applied to the second office dropdown.
        int TE_HouseOfficeB = System.Convert.ToInt32(ddlHouseOfficeB.SelectedValue);
        //面积
        bool TE_MianJi = CheckBox5.Checked;
        // A blank box gives 0. Otherwise the text is parsed as a float and truncated toward zero,
        // so "85.7" becomes 85. Non-numeric text throws a FormatException.
        int TE_HouseSizeMin = txtHouseSizeMin.Text.Trim() == "" ? 0 : (int)float.Parse(txtHouseSizeMin.Text.Trim());
        // Same rule as the minimum size: blank gives 0 and "120.9" gives 120. Nothing checks that
        // the maximum is at least the minimum.
        int TE_HouseSizeMax = txtHouseSizeMax.Text.Trim() == "" ? 0 : (int)float.Parse(txtHouseSizeMax.Text.Trim());

        //楼层
        bool TE_LouCenBool = CheckBox6.Checked;
        // Floors go straight through Convert.ToInt32, so unlike the size fields, "5.5" throws
        // instead of being truncated. Blank still gives 0.
        int TE_HouseFloorMin = txtHouseFloorMin.Text.Trim() == "" ? 0 : System.Convert.ToInt32(txtHouseFloorMin.Text.Trim());
        // Same parsing as the minimum floor. Any whole number, including a negative one, is
        // accepted.
        int TE_HouseFloorMax = txtHouseFloorMax.Text.Trim() == "" ? 0 : System.Convert.ToInt32(txtHouseFloorMax.Text.Trim());

        //租金
        bool TE_LeaseBool = CheckBox7.Checked;
        // The minimum rent is always sent as an empty string. Only the TE_LeaseBool flag comes
        // from the form.
        string TE_HouseLeaseMin = "";


        #region 其他字段
        //户型图
        bool TE_HuXingTu = false;
        //朝向
        string TE_Forward = ddlHouseForward.SelectedValue;
        // The orientation flag is passed next to ddlHouseForward's value.
        bool TE_ForwardBool = CheckBox12.Checked;
        //装修情况
        string TE_Fitment = ddlHouseRepaieDegree.SelectedValue;
        // The decoration flag is passed next to ddlHouseRepaieDegree's value.
        bool TE_FitmentBool = CheckBox11.Checked;
        //小区配套
        string TE_ShopStr = "";
        // Appends each selected value followed by a comma. For example, selecting values A and C
        // gives "A,C,", and selecting nothing gives "".
        for (int i = 0; i < cblInfrastructure.Items.Count; i++)
        {
            // Items are visited in list order, so the resulting string follows the order of the
            // checkbox list, not the order the user clicked.
            if (cblInfrastructure.Items[i].Selected)
                TE_ShopStr = TE_ShopStr + cblInfrastructure.Items[i].Value.ToString() + ",";
        }

        // Flag that travels with TE_ShopStr into the insert.
        bool TE_CSPT = CheckBox1.Checked;
        //房型配套
        string TE_HPT = "";
        // Same comma-joining pattern as the community facilities, but over cblHouseInfrastructure.
        for (int i = 0; i < cblHouseInfrastructure.Items.Count; i++)
        {
            if (cblHouseInfrastructure.Items[i].Selected)
                TE_HPT = TE_HPT + cblHouseInfrastructure.Items[i].Value.ToString() + ",";
        }
        // Flag that travels with TE_HPT into the insert.
        bool TE_FXPT = CheckBox2.Checked;
        //在租时间
        int TE_HireTimeA = txtHireMin.Text.Trim() == "" ? 0 : (int)float.Parse((txtHireMin.Text.Trim()));
        // The second rental-time value is always 0. Only TE_HireTimeA is read from the form.
        int TE_HireTimeB = 0;
        // Flag that travels with the rental-time values.
        bool TE_HireTimeBool = CheckBox13.Checked;
        //价格类型
        int TE_JGLX = System.Convert.ToInt32(RadioButtonList1.SelectedValue);
        // Passed on as the raw string from ddlHireNum. It is not converted here.
        string TE_JGS = ddlHireNum.SelectedValue;
        //物业类别
        string TE_WYLB = RadioButtonList3.SelectedValue + "," + RadioButtonList4.SelectedValue;
        //房源说明
        string TE_Content = Server.HtmlEncode(txtContent.Text);
        //交通信息
        string TE_School = txtSchool.Text.Trim();
        // Like the other text fields in this group, only leading and trailing spaces are trimmed.
        // The text is not HTML-encoded, unlike TE_Content.
        string TE_ParkName = txtPark.Text.Trim();
        // Trimmed text from txtGround, passed to the insert unchanged.
        string TE_GroundName = txtGround.Text.Trim();
        // Trimmed text from txtBus, passed to the insert unchanged.
        string TE_Bus = txtBus.Text.Trim();
        // Trimmed text from txtStreet, passed to the insert unchanged.
        string TE_StreetName = txtStreet.Text.Trim();

        #endregion

        #region 代理人字段的确定
        // All four dropdowns must hold integer strings, because a conversion failure throws before
        // the quota checks run.
        int TE_GuardName = System.Convert.ToInt32(ddGuard.SelectedValue);
        int TE_TerraceName = System.Convert.ToInt32(ddTerrace.SelectedValue);
        int TE_GuardNameB = System.Convert.ToInt32(ddGuardB.SelectedValue);
        int TE_TerraceNameB = System.Convert.ToInt32(ddTerraceB.SelectedValue);
        #endregion

        #endregion

        #region 对会员"个人用户","经纪人"等进行判断是否可以继续发布。
        //插入之前先对个人求租进行判断
        switch (Profile.U_Type)
        {
            // Members of this type are checked against their own row in YX_GeRenYH and the quota
            // of their grade in PerGradeManage.
            case "个人用户"://插入个人表
                {
                    //执行操作
                    string strSql3 = "select qiuzhuItems from PerGradeManage where gradename=(select U_type from YX_GeRenYH  where u_name=@U_Name)";
                    // Reads the used count, the service end time, the grade name and the fee flag
                    // in that column order. The ordinal reads below depend on this order.
                    string strSql4 = "select U_QiuZhuItems,U_stopServiceTime,U_Type,U_IsFees from YX_GeRenYH where U_Name=@U_Name";
                    // The quota comes from the grade linked to this user name. If no row matches,
                    // ExecuteScalar returns null and the (int) unboxing cast throws. A DBNull
                    // value would also make the cast fail.
                    int maxNum1 = (int)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, strSql3, BuildParams("@U_Name", Profile.U_Name));
                    int currentNum1 = 0; //发布物业条数初始化
                    string UName1 = null;//获得个人级别初始化
                    string endtime1 = null;//获得结束时间
                    bool fee1 = false;//获得收费情况
                    // If more than one row matches, each row overwrites the variables, so the last
                    // row read wins. If no row matches, UName1 and endtime1 stay null.
                    System.Data.SqlClient.SqlDataReader dr1 = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, strSql4, BuildParams("@U_Name", Profile.U_Name));
                    while (dr1.Read())
                    {

                        // Keeps only the date part of the stop time. A stop time at 18:00 on some
                        // day is later parsed back as 00:00 on that day, so posting is refused
                        // from midnight of the stop day.
                        endtime1 = DateTime.Parse(dr1["U_stopServiceTime"].ToString()).ToShortDateString();
                        currentNum1 = int.Parse(dr1["U_QiuZhuItems"].ToString());
                        UName1 = dr1.GetString(2);
                        // GetBoolean(3) needs U_IsFees to be a bit column. Another type or NULL
                        // throws.
                        fee1 = dr1.GetBoolean(3);
                    }
                    // Treats the grade as fee-based when the two characters at index 2 and 3 of
                    // the grade name equal "收费". Substring throws if UName1 is null or shorter
                    // than 4 characters.
                    if (UName1.Substring(2, 2).Equals("收费"))
                    {
                        // A fee-based grade also needs U_IsFees to be true. Otherwise the member
                        // gets the payment prompt and nothing is written.
                        if (fee1 == true)
                        {
                            // The used count must be strictly below the quota. With a quota of 5
                            // and 4 used, the post goes ahead and the count becomes 5; the next
                            // attempt fails because 5 < 5 is false.
                            if (currentNum1 < maxNum1)
                            {
                                // Compares the current time with the truncated end date. Posting
                                // is allowed only while the current time is before midnight of
                                // that date.
                                if (System.DateTime.Now.CompareTo(Convert.ToDateTime(endtime1)) < 0)
                                {
                                    // The counter is raised before the listing is inserted. If the
                                    // insert then throws, the count has already gone up.
                                    string sql = "Update  YX_GeRenYH set U_QiuZhuItems=U_QiuZhuItems+1 where U_Name=@U_Name";
                                    sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, sql, BuildParams("@U_Name", Profile.U_Name));

                                    YX_User user = new YX_User();
                                    // setFBGeRenQiuzHu receives every collected value in this
                                    // fixed order. YX_InserteGeRenQiuZu then stores the object it
                                    // returns.
                                    user.YX_InserteGeRenQiuZu(user.setFBGeRenQiuzHu(TE_UserId, TE_City, TE_UserName, TE_BianHao, TE_XiaoQuName,
                                                                                                 TE_QuYu, TE_Area, TE_JieDao, TE_HouseType, TE_HouseTypeB, TE_HouseHold_A, TE_HouseOffice_A, TE_HouseHoldB, TE_HouseOfficeB,
                                                                                                 TE_MianJi, TE_HouseSizeMin, TE_HouseSizeMax, TE_LouCenBool, TE_HouseFloorMin, TE_HouseFloorMax, TE_LeaseBool, TE_HouseLeaseMin,
                                                                                                 TE_HuXingTu, TE_Forward, TE_ForwardBool, TE_Fitment, TE_FitmentBool, TE_ShopStr, TE_HPT, TE_CSPT, TE_FXPT, TE_HireTimeA,
                                                                                                 TE_HireTimeB, TE_HireTimeBool, TE_JGLX, TE_JGS, TE_WYLB, TE_Content, TE_School, TE_ParkName, TE_GroundName, TE_Bus, TE_StreetName,
                                                                                                 TE_PinYinSuoXe, TE_PinYin, TE_IP, TE_Type, Remark, TE_Status));
                                    // Only the "合租有房" rental mode from RadioButtonList2 triggers
                                    // this extra step. It passes "房屋出售" and the session listing
                                    // number to TJFYTuPianCL.
                                    if (Remark == "合租有房")
                                    {

                                        TuPianChuLi.BindGridView objBind9 = new TuPianChuLi.BindGridView();
                                        objBind9.TJFYTuPianCL("房屋出售", System.Convert.ToString(Session["TE_BianHao"]));

                                    }
                                }
                                else
                                {
                                    // The service has expired. The same message is used for both
                                    // expiry and quota, and the parent window is sent to the agent
                                    // area's Default page.
                                    Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                                }
                            }
                            else
                            {
                                // The quota is reached. This gives the same alert and redirect as
                                // the expiry case.
                                Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                            }
                        }
                        else
                        {
                            // A fee-based grade whose fee flag is false gets the payment prompt
                            // and is redirected without writing anything.
                            Response.Write("<script language='javascript'>alert('温馨提示:请你支付费');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                        }
                    }
                    else
                    {
                        // Grades that are not fee-based skip the fee flag but still face the same
                        // quota and end-date checks.
                        if (currentNum1 < maxNum1)
                        {
                            if (System.DateTime.Now.CompareTo(Convert.ToDateTime(endtime1)) < 0)
                            {
                                string sql = "Update  YX_GeRenYH set U_QiuZhuItems=U_QiuZhuItems+1 where U_Name=@U_Name";
                                // Same increment-then-insert order as the fee-based path.
                                sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, sql, BuildParams("@U_Name", Profile.U_Name));

                                YX_User user = new YX_User();
                                // Same construction and insert as the fee-based path.
                                user.YX_InserteGeRenQiuZu(user.setFBGeRenQiuzHu(TE_UserId, TE_City, TE_UserName, TE_BianHao, TE_XiaoQuName,
                                                                                             TE_QuYu, TE_Area, TE_JieDao, TE_HouseType, TE_HouseTypeB, TE_HouseHold_A, TE_HouseOffice_A, TE_HouseHoldB, TE_HouseOfficeB,
                                                                                             TE_MianJi, TE_HouseSizeMin, TE_HouseSizeMax, TE_LouCenBool, TE_HouseFloorMin, TE_HouseFloorMax, TE_LeaseBool, TE_HouseLeaseMin,
                                                                                             TE_HuXingTu, TE_Forward, TE_ForwardBool, TE_Fitment, TE_FitmentBool, TE_ShopStr, TE_HPT, TE_CSPT, TE_FXPT, TE_HireTimeA,
                                                                                             TE_HireTimeB, TE_HireTimeBool, TE_JGLX, TE_JGS, TE_WYLB, TE_Content, TE_School, TE_ParkName, TE_GroundName, TE_Bus, TE_StreetName,
                                                                                             TE_PinYinSuoXe, TE_PinYin, TE_IP, TE_Type, Remark, TE_Status));
                                // Same rental-mode condition as the fee-based path.
                                if (Remark == "合租有房")
                                {

                                    TuPianChuLi.BindGridView objBind9 = new TuPianChuLi.BindGridView();
                                    objBind9.TJFYTuPianCL("房屋出售", System.Convert.ToString(Session["TE_BianHao"]));

                                }
                            }
                            else
                            {
                                // Expired service, shown with the shared alert and redirect.
                                Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                            }
                        }
                        else
                        {
                            // Quota reached, shown with the shared alert and redirect.
                            Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                        }
                    }
                    // Leaves the switch so the agency branch below is not also run.
                    break;
                }
            // This label shares its block with default. Any U_Type other than "个人用户", including an
            // empty one, is checked against agency company data.
            case "经济人用户":
            default:
                {
                    //执行操作
                    string strSql1 = "select qiuzhuItems from PerGradeManage where gradename=(select AC_Type from YX_AgencyCompanyRegInfo inner join YX_AgencyCompanyShop on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name)";
                    // Walks from the broker through the shop to the company by user name. It reads
                    // the company's used count, fee flag, stop time and grade in that column
                    // order.
                    string strSql2 = "select AC_QiuZhuItems,AC_IsFees,AC_StopSerTime,AC_Type from YX_AgencyCompanyRegInfo inner join YX_AgencyCompanyShop on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name";
                    // The quota comes from the company's AC_Type grade. If no row matches, the
                    // null result makes the (int) cast throw.
                    int maxNum = (int)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, strSql1, BuildParams("@U_Name", Profile.U_Name));
                    int currentNum = 0; //发布物业条数初始化
                    string UName = null;//获得个人级别初始化
                    string endtime = null;//获得结束时间
                    bool fee = false;//获得收费情况
                    // GetBoolean(1) reads AC_IsFees and GetString(3) reads AC_Type. These ordinals
                    // must match strSql2's column list.
                    System.Data.SqlClient.SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, strSql2, BuildParams("@U_Name", Profile.U_Name));
                    while (dr.Read())
                    {

                        // Drops the time of day from the stop time, as in the personal branch.
                        endtime = DateTime.Parse(dr["AC_StopSerTime"].ToString()).ToShortDateString();
                        currentNum = int.Parse(dr["AC_QiuZhuItems"].ToString());
                        UName = dr.GetString(3);
                        fee = dr.GetBoolean(1);
                    }
                    //执行操作
                    if (UName.Substring(2, 2).Equals("收费"))
                    {
                        // Fee-based company grades also need AC_IsFees to be true.
                        if (fee == true)
                        {
                            // The count is kept on the company row. Every broker of the same
                            // company draws on one shared quota.
                            if (currentNum < maxNum)
                            {
                                // Compares against the truncated end date, as in the personal
                                // branch.
                                if (System.DateTime.Now.CompareTo(Convert.ToDateTime(endtime)) < 0)
                                {
                                    // Increments the company's counter, found through the broker's
                                    // shop, before the insert runs.
                                    string sql = "update YX_AgencyCompanyRegInfo set AC_QiuZhuItems=AC_QiuZhuItems+1 where AC_ACID=(select ACS_Agencyid from YX_AgencyCompanyShop inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name)";
                                    sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, sql, BuildParams("@U_Name", Profile.U_Name));

                                    YX_User user = new YX_User();
                                    // Agency posts are stored through the same methods and with
                                    // the same argument list as personal posts.
                                    user.YX_InserteGeRenQiuZu(user.setFBGeRenQiuzHu(TE_UserId, TE_City, TE_UserName, TE_BianHao, TE_XiaoQuName,
                                                                                             TE_QuYu, TE_Area, TE_JieDao, TE_HouseType, TE_HouseTypeB, TE_HouseHold_A, TE_HouseOffice_A, TE_HouseHoldB, TE_HouseOfficeB,
                                                                                             TE_MianJi, TE_HouseSizeMin, TE_HouseSizeMax, TE_LouCenBool, TE_HouseFloorMin, TE_HouseFloorMax, TE_LeaseBool, TE_HouseLeaseMin,
                                                                                             TE_HuXingTu, TE_Forward, TE_ForwardBool, TE_Fitment, TE_FitmentBool, TE_ShopStr, TE_HPT, TE_CSPT, TE_FXPT, TE_HireTimeA,
                                                                                             TE_HireTimeB, TE_HireTimeBool, TE_JGLX, TE_JGS, TE_WYLB, TE_Content, TE_School, TE_ParkName, TE_GroundName, TE_Bus, TE_StreetName,
                                                                                             TE_PinYinSuoXe, TE_PinYin, TE_IP, TE_Type, Remark, TE_Status));
                                    // Same rental-mode condition and call as the personal branch.
                                    if (Remark == "合租有房")
                                    {

                                        TuPianChuLi.BindGridView objBind9 = new TuPianChuLi.BindGridView();
                                        objBind9.TJFYTuPianCL("房屋出售", System.Convert.ToString(Session["TE_BianHao"]));

                                    }
                                }
                                else
                                {
                                    // Expired service, shown with the shared alert and redirect.
                                    Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                                }
                            }
                            else
                            {
                                // Quota reached, shown with the shared alert and redirect.
                                Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                            }

                        }
                        else
                        {
                            // The company's fee flag is false, so the payment prompt is shown and
                            // nothing is written.
                            Response.Write("<script language='javascript'>alert('温馨提示:请你支付费');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                        }


                    }
                    else
                    {
                        // Grades that are not fee-based skip the fee flag check.
                        if (currentNum < maxNum)
                        {
                            if (System.DateTime.Now.CompareTo(Convert.ToDateTime(endtime)) < 0)
                            {
                                // Same company-level increment as the fee-based path.
                                string sql = "update YX_AgencyCompanyRegInfo set AC_QiuZhuItems=AC_QiuZhuItems+1 where AC_ACID=(select ACS_Agencyid from YX_AgencyCompanyShop inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name)";
                                sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, sql, BuildParams("@U_Name", Profile.U_Name));

                                YX_User user = new YX_User();
                                // Same insert as the other three success paths.
                                user.YX_InserteGeRenQiuZu(user.setFBGeRenQiuzHu(TE_UserId, TE_City, TE_UserName, TE_BianHao, TE_XiaoQuName,
                                                                                             TE_QuYu, TE_Area, TE_JieDao, TE_HouseType, TE_HouseTypeB, TE_HouseHold_A, TE_HouseOffice_A, TE_HouseHoldB, TE_HouseOfficeB,
                                                                                             TE_MianJi, TE_HouseSizeMin, TE_HouseSizeMax, TE_LouCenBool, TE_HouseFloorMin, TE_HouseFloorMax, TE_LeaseBool, TE_HouseLeaseMin,
                                                                                             TE_HuXingTu, TE_Forward, TE_ForwardBool, TE_Fitment, TE_FitmentBool, TE_ShopStr, TE_HPT, TE_CSPT, TE_FXPT, TE_HireTimeA,
                                                                                             TE_HireTimeB, TE_HireTimeBool, TE_JGLX, TE_JGS, TE_WYLB, TE_Content, TE_School, TE_ParkName, TE_GroundName, TE_Bus, TE_StreetName,
                                                                                             TE_PinYinSuoXe, TE_PinYin, TE_IP, TE_Type, Remark, TE_Status));
                                // Same rental-mode condition as the other success paths.
                                if (Remark == "合租有房")
                                {

                                    TuPianChuLi.BindGridView objBind9 = new TuPianChuLi.BindGridView();
                                    objBind9.TJFYTuPianCL("房屋出售", System.Convert.ToString(Session["TE_BianHao"]));

                                }
                            }
                            else
                            {
                                // Expired service, shown with the shared alert and redirect.
                                Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                            }
                        }
                        else
                        {
                            // Quota reached, shown with the shared alert and redirect.
                            Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                        }
                    }

                    // Ends the agency branch of the switch.
                    break;
                }
        }
        #endregion
    }

    protected void btnReWrite_Click(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Copies the chosen community's text into the name box. It then looks up that community's
    /// Area_ID by detail address and selects the matching area.
    /// </summary>
    protected void ddlSmoallArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        txtSmoallArea.Text = ddlSmoallArea.SelectedItem.Text;//赋值小区名称
        // Reads the "cylaRex" connection string from configuration. The image methods use
        // YXSQL.SQLConnString instead.
        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
        try
        {
            conn.Open();
        }
        catch (Exception ex)
        {
            // After a failed open, execution continues. ExecuteScalar below then throws on the
            // closed connection and the second catch reports it.
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        System.Data.SqlClient.SqlCommand dCmd = new System.Data.SqlClient.SqlCommand("select Area_ID from YX_XiaoQu where SA_DetailAddress=@Address", conn);
        dCmd.Parameters.AddWithValue("@Address", ddlSmoallArea.SelectedValue);
        try
        {
            // Convert.ToString turns both null (no row) and DBNull into "". In that case the
            // length check below leaves the area selection unchanged.
            string Area_ID = System.Convert.ToString(dCmd.ExecuteScalar());
            if (Area_ID.Length > 0)
            {
                // If the Area_ID is not one of ddlArea's values, setting SelectedValue throws. The
                // catch below reports that as an alert.
                ddlArea.SelectedValue = Area_ID;
            }
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('修改数据库中的房屋求租信息时失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            // Runs whether the lookup succeeded or failed.
            conn.Close();
        }
    }
    /// <summary>
    /// Only the second radio item shows the upload panels. Other choices do nothing here, and
    /// Page_Load hides Panel3 again on the next postback.
    /// </summary>
    protected void RadioButtonList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (RadioButtonList2.Items[1].Selected)
        {
            Panel3.Visible = true;
            Panel1.Visible = false;
        }

    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // Refuses to open the upload panel when DataList1 already holds three or more images.
        if (DataList1.Items.Count >= 3)
        {
            Response.Write("<script>alert('对不起，一条房源只能最多上传10张图片！只有将原来的图片删除才能继续上传！');</script>");
        }
        else
        {
            // Shows both the picture panel and the file-picker panel, and hides this button until
            // an upload finishes.
            Panel3.Visible = true;
            Panel1.Visible = true;
            Button3.Visible = false;
        }
    }
    /// <summary>
    /// Runs the upload pipeline: it validates the file, saves it, runs the image steps, records a
    /// row keyed by the session listing number and rebinds the list.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        // An empty file name means no file was chosen.
        if (FUImage.PostedFile.FileName.Length > 0)
        {
            // Both checks come from UpFile's static methods. Only files that pass both are written
            // to disk.
            if (cylaRex.Web.UpFile.IsAllowedExtension(FUImage) == true)
            {
                if (cylaRex.Web.UpFile.CheckBytes(FUImage.PostedFile.ContentLength) == true)
                {
                    // Prefix "CS", then U_ID twice, then unpadded date and time parts. For
                    // example, U_ID 15 gives "CS1515" followed by the year, month, day, hour,
                    // minute, second and millisecond.
                    string image_type = "CS" + System.Convert.ToString(Profile.U_ID) + Convert.ToString(Profile.U_ID) + System.DateTime.Now.Year + System.DateTime.Now.Month + System.DateTime.Now.Day + System.DateTime.Now.Hour + System.DateTime.Now.Minute + System.DateTime.Now.Second + System.DateTime.Now.Millisecond;//用于生成图片方向及编号。CS是出售，CZ是出租。
                    // Cuts the name after the last backslash and then applies Path.GetFileName.
                    // Either a bare name or a full client path reduces to just the file name.
                    string s = System.IO.Path.GetFileName(FUImage.PostedFile.FileName.Substring(FUImage.PostedFile.FileName.LastIndexOf("\\") + 1));
                    // Adding the session id and the original name to the timestamp prefix keeps
                    // names apart across sessions.
                    string FileName = image_type + Session.SessionID + s;
                    // Resolves the Upload folder two levels above this page, and the same folder
                    // is handed to DrawImg.
                    string FileUrl = Server.MapPath("../../Upload/");

                    // The original file is saved with the "src_" prefix. ThumbnailImage then reads
                    // that copy, and ReducedImage is given the path without the prefix.
                    FUImage.SaveAs(FileUrl + "src_" + FileName);
                    uF.ThumbnailImage(FileUrl + "src_" + FileName);
                    uF.ReducedImage(0.9, FileUrl + FileName);
                    cylaRex.Web.DrawImg at = new cylaRex.Web.DrawImg();
                    // DrawImg works on FileName inside the Upload folder, using the text and
                    // water.bmp set here, when DealImage is called.
                    at.PublicWorkingDirectory = Server.MapPath("../../Upload/");
                    at.PublicImageName = FileName;
                    at.PublicFontString = "示例置业";
                    at.PublicImageWater = "water.bmp";
                    at.DealImage();
                    System.GC.Collect();
                    string TP_IP = Request.UserHostAddress.ToString();

                    TuPianChuLi.BindGridView objBind7 = new TuPianChuLi.BindGridView();
                    // Called with the session listing number before the image row is inserted.
                    objBind7.TJTPTuPianCL(System.Convert.ToString(Session["TE_BianHao"]));

                    // The database row records FileName with "_finally.jpg" appended, not the
                    // "src_" copy.
                    string TP_Name = FileName + "_finally.jpg";
                    // Profile.TE_Type is passed as the image type with no fallback, so it can be
                    // empty. The listing number ties the image to the later submit.
                    if (UpImage(Profile.TE_Type, TP_Name, System.Convert.ToString(Session["TE_BianHao"]), TP_IP, Profile.U_Name))
                    {
                        Response.Write("<script>alert('图片上传成功！');</script>");
                        Button3.Text = "再传一张";
                        Button3.Visible = true;
                        Panel3.Visible = true;
                        Panel2.Visible = true;
                        Panel1.Visible = false;
                    }
                    else
                    {
                        Response.Write("<script>alert('存储数据库失败！');</script>");
                        Button3.Text = "重新上传";
                        Button3.Visible = true;
                        Panel3.Visible = true;
                        Panel2.Visible = true;
                        Panel1.Visible = false;

                    }
                    // Rebinds in both outcomes so the list shows the current rows. The panel
                    // settings after it override the ones made in either branch.
                    bindDataList();
                    Panel3.Visible = true;
                    Panel1.Visible = false;
                }
                else
                {
                    // Reached when CheckBytes rejects the content length, meaning the file is too
                    // large.
                    Response.Write("<script>alert('对不起，图片大小超过了2M！请您重新上传！');</script>");
                    Button3.Text = "重新上传";
                    Button3.Visible = true;
                    Panel3.Visible = true;
                    Panel2.Visible = true;
                    Panel1.Visible = false;
                }
            }
            else
            {
                // Reached when IsAllowedExtension rejects the file.
                Response.Write("<script>alert('对不起，系统繁忙，图片上传失败！请您重新上传！');</script>");
                Button3.Text = "重新上传";
                Button3.Visible = true;
                Panel3.Visible = true;
                Panel2.Visible = true;
                Panel1.Visible = false;
            }
        }
        else
        {
            // No file was chosen. The picker panel stays open so the member can try again.
            Response.Write("<script>alert('请您选择图片！');</script>");
            Panel3.Visible = true;
            Panel2.Visible = true;
            Panel1.Visible = true;
        }
    }
    /// <summary>
    /// Calls the YX_InsertTuPian stored procedure with fixed varchar sizes. It returns true only if
    /// ExecuteNonQuery completes, and false for any exception it raises, including one caused by a
    /// connection that never opened.
    /// </summary>
    private bool UpImage(string TP_Type, string TP_Name, string TP_BianHao, string TP_IP, string TP_UpLoaderName)
    {
        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (Exception)
        {
            // Execution continues after a failed open, and ExecuteNonQuery below then fails into
            // the catch that returns false.
            Response.Write("<script>alert('数据库连接失败！');</script>");
        }
        System.Data.SqlClient.SqlCommand objCmd = new System.Data.SqlClient.SqlCommand("YX_InsertTuPian", conn);
        objCmd.CommandType = System.Data.CommandType.StoredProcedure;
        // For variable-length types, SqlParameter sends at most Size characters. For example,
        // TP_IP is limited to 20 characters.
        objCmd.Parameters.Add("@TP_Type", System.Data.SqlDbType.VarChar, 50).Value = TP_Type;
        objCmd.Parameters.Add("@TP_Name", System.Data.SqlDbType.VarChar, 100).Value = TP_Name;
        objCmd.Parameters.Add("@TP_BianHao", System.Data.SqlDbType.VarChar, 50).Value = TP_BianHao;
        objCmd.Parameters.Add("@TP_IP", System.Data.SqlDbType.VarChar, 20).Value = TP_IP;
        objCmd.Parameters.Add("@TP_UpLoaderName", System.Data.SqlDbType.VarChar, 50).Value = TP_UpLoaderName;
        try
        {
            objCmd.ExecuteNonQuery();
            return true;
        }
        catch
        {
            return false;
        }
        finally
        {
            // The finally block runs after either return, so the connection is closed on both
            // paths.
            conn.Close();
        }
    }

    #region 绑定图片
    /// <summary>
    /// Loads every YX_TuPian row for the session listing number into DataList1.
    /// </summary>
    private void bindDataList()
    {
        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        System.Data.SqlClient.SqlCommand objCmd = new System.Data.SqlClient.SqlCommand("select * from YX_TuPian where TP_BianHao=@TP_BianHao", conn);
        objCmd.Parameters.AddWithValue("@TP_BianHao", System.Convert.ToString(Session["TE_BianHao"]));
        try
        {
            System.Data.SqlClient.SqlDataReader dr = objCmd.ExecuteReader();
            // DataBind must finish while the reader is open, because the finally block below
            // closes the connection that the reader depends on.
            DataList1.DataSource = dr;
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
    #endregion

    #region 删除
    /// <summary>
    /// Deletes each image whose row checkbox is ticked, all on one connection, and then rebinds the
    /// list.
    /// </summary>
    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        for (int i = 0; i < DataList1.Items.Count; i++)
        {
            // Each DataList row holds its own CheckBox14, found by id inside that row.
            CheckBox chkbox = (CheckBox)DataList1.Items[i].FindControl("CheckBox14");
            if (chkbox.Checked)
            {
                System.Data.SqlClient.SqlCommand objCmd = new System.Data.SqlClient.SqlCommand("delete from YX_TuPian where TP_ID=@TP_ID", conn);
                // DataKeys is read at the same index as Items, so the key used for deletion
                // belongs to the row whose box was ticked.
                objCmd.Parameters.AddWithValue("@TP_ID", DataList1.DataKeys[i]);
                try
                {
                    // A failure on one row only raises an alert, and the loop goes on to the
                    // remaining rows.
                    objCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Response.Write("<script>alert('对数据库的操作失败，详细信息:" + ex.Message.ToString() + "');</script>");
                }
            }
        }
        // The connection is closed before rebinding, because bindDataList opens its own
        // connection.
        conn.Close();
        bindDataList();
    }
    #endregion
}
