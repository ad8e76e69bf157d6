/*
 * Code-behind for a member page that publishes a rental listing and attaches pictures to it, tied
 * together by a listing number kept in Session["HR_BianHao"]. Page_Load fills the area list and
 * creates that number on the first request only, so the picture uploads and the final submit that
 * follow as postbacks all share it. Button1_Click saves and processes an uploaded image and
 * records it through UpImage under that number, and bindDataList and LinkButton2_Click show and
 * delete those picture rows. Button2_Click reads the whole form, checks the user's quota, fee
 * state and service end date by user type, then raises a counter and inserts the listing.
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

public partial class Member_Member_User_YX_AddRental : System.Web.UI.Page
{
    YX_GetPinYin PY = new YX_GetPinYin();
	YX_GetQuanPinYin QPY = new YX_GetQuanPinYin();
    cylaRex.Web.UpFile uF = new cylaRex.Web.UpFile();

    /// <summary>
    /// Runs on every request; the area list and the listing number are only built on the first GET,
    /// and Panel1 is hidden again on every postback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The null-coalescing operator passes an empty string when the XML reader returns
            // null, so the query still runs and simply matches no area in that case.
            SqlDataReader drArea = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select Area_ID,Area_Name from YX_QuYu where YX_BigName=@BigName", new SqlParameter[] { new SqlParameter("@BigName", cylaRex.Web.XmlOpt.ReadXml() ?? "") });
            // The placeholder item's value is its own text and is not numeric, so Button2_Click's
            // Convert.ToInt32 on ddlArea.SelectedValue throws a FormatException if no real area is
            // chosen.
            ddlArea.Items.Add(new ListItem("请选择区域", "请选择区域"));
            while (drArea.Read())
            {
                ddlArea.Items.Add(new ListItem(drArea.GetString(1), drArea.GetInt32(0).ToString()));
            }
            drArea.Close();
        }
        // Hidden on each load; only the no-file branch of Button1_Click and the allowed branch of
        // Button3_Click make it visible again for that response.
        Panel1.Visible = false;
        ((Label)this.Master.FindControl("Label1")).Text = "发布房屋出租信息";
        if (!IsPostBack)
        {
            // The parts are appended without zero padding, so the length varies; for user 7 the
            // string starts "CZ7" followed by the year, month, day, hour, minute, second and
            // millisecond digits as they stand.
            Session["HR_BianHao"] = "CZ" + Convert.ToString(this.Profile.U_ID) + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString()
                + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString()
                + DateTime.Now.Millisecond.ToString();
        }
    }

    /// <summary>
    /// Builds a new array on each call because one SqlParameter can belong to only one command's
    /// parameter collection at a time, and Button2_Click runs several queries with this name. A
    /// null U_Name is sent as an empty string.
    /// </summary>
    private SqlParameter[] UserNameParams()
    {
        return new SqlParameter[] { new SqlParameter("@U_Name", this.Profile.U_Name ?? "") };
    }

    /// <summary>
    /// Gathers every form field into locals first, then branches on Profile.U_Type; only the two
    /// handled user types can publish, and any other type falls to the default case and returns
    /// without a message.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        ////////////////会话状态

        int UserId;
        // A U_ID of 0 is replaced by 1 before it is passed to the insert.
        if (this.Profile.U_ID == 0)
        {
            UserId = 1;
        }
        else
        {
            UserId = this.Profile.U_ID;
        }
        string UserName;
        // Only an empty string takes the default; a null U_Name is not equal to "" and is passed
        // on as null.
        if (this.Profile.U_Name == "")
        {
            UserName = "demo_user";
        }
        else
        {
            UserName = this.Profile.U_Name;
        }
        string BianHao = Convert.ToString(Session["HR_BianHao"]);
        string CityName = "成都";
        // The numeric conversions below throw on non-numeric input; only an empty box is mapped to
        // 0.
        int AreaId = Convert.ToInt32(ddlArea.SelectedValue);
        string SmallAreaName = txtSmoallArea.Text.Trim();
        string HouseAddress = this.txtAddress.Text.Trim();
        // Each optional count is 0 when its box is blank after trimming, for example "  " becomes
        // 0 and " 3 " becomes 3.
        int HouseRoom = txtHouseHold.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseHold.Text.Trim());
        int HouseOffice = txtHouseOffice.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseOffice.Text.Trim());
        int HouseWash = txtHouseWash.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseWash.Text.Trim());
        int HouseTerrace = txtYangTai.Text.Trim() == "" ? 0 : Convert.ToInt32(txtYangTai.Text.Trim());
        float HouseSize = txtHouseSize.Text.Trim() == "" ? 0 : Convert.ToSingle(txtHouseSize.Text.Trim());
        int HouseFloor = txtHouseFloor.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseFloor.Text.Trim());
        int HouseFloorTotol = txtHouseFloorTotol.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseFloorTotol.Text.Trim());
        string HouseRepairDegree = ddlHouseRepairDegree.SelectedValue;
        string HouseForward = ddlHouseForward.SelectedValue;
        string HousePeiTao = null;
        // Concatenates the values of checked items with a trailing comma, for example "A" and "B"
        // give "A,B,"; it stays null when nothing is checked, though CustomValidator1 requires at
        // least one.
        for (int i = 0; i < CheckBoxList1.Items.Count; i++)
        {
            if (CheckBoxList1.Items[i].Selected)
            {
                HousePeiTao = HousePeiTao + CheckBoxList1.Items[i].Value + ",";
            }
        }
        string HireShort = rbtnlHireShort.SelectedValue;
        float HirePrice = txtHirePrice.Text.Trim() == "" ? 0 : Convert.ToSingle(txtHirePrice.Text.Trim());
        string HirePriceUnit = ddlHirePrivceUnit.SelectedValue;
        string FeePayWay = ddlFeePayWay.SelectedValue;
        string InTime = txtInTime.Text.Trim();
        string HireYaJin = txtYaJin.Text.Trim();
        string BossPay = null;
        for (int i = 0; i < chblBossPay.Items.Count; i++)
        {
            if (chblBossPay.Items[i].Selected)
            {
                BossPay = BossPay + chblBossPay.Items[i].Value + ",";
            }
        }
        // Unlike HousePeiTao, an empty selection here is replaced with a fixed text so the stored
        // value is never null.
        if (BossPay == null)
        {
            BossPay = "不支付任何费用";
        }
        float WuYeFei = txtWuYeFei.Text.Trim() == "" ? 0 : Convert.ToSingle(txtWuYeFei.Text.Trim());
        string WuYeFeiUnit = ddlWuYeFeiUnit.SelectedValue;
        string Education = txtEducation.Text.Trim();
        string Traffic = txtTraffic.Text.Trim();
        string Medical = txtMedical.Text.Trim();
        string Business = txtBusiness.Text.Trim();
        string TeShe = txtTeShe.Text.Trim();
        // True only when the first radio item is the selected one.
        bool HaveKey = rbtnlHaveKey.Items[0].Selected;
        int PubQiXian = Convert.ToInt32(rbtnlPubQiXian.SelectedValue);
        string SmallAreaNamePY = QPY.ToPinYin(SmallAreaName);
        string SmallAreaNamePYJC = PY.GetPinYin(SmallAreaName);
        string IP = Request.UserHostAddress.ToString();
        bool YesNoTuiJian = false;

        //判断用户类型
        string type;
        if (this.Profile.HR_Type == "")
        {
            type = "个人出租";
        }
        else
        {
            type = this.Profile.HR_Type;
        }
        string ItemNumber = DropDownList1.SelectedValue;
        // Both cases follow the same order: read the allowed count, read current count, fee flag,
        // type and stop date, then check the type marker, the fee flag, the count and the date
        // before incrementing the count and inserting.
        switch (this.Profile.U_Type)
        {
            case "经济人用户":
                {
                    // The allowed count comes from the grade row named by the agency company's
                    // AC_Type, reached from the broker through the shop; the current count is kept
                    // on the company row, so all brokers of one company draw on one shared count.
                    string sqlIsFree = "select chuzhuItems from PerGradeManage where gradename=(select AC_Type from YX_AgencyCompanyRegInfo inner join YX_AgencyCompanyShop on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name)";
                    string sqlIsFree1 = "select AC_ChuZhuItems,AC_IsFees,AC_StopSerTime,AC_Type from YX_AgencyCompanyRegInfo inner join YX_AgencyCompanyShop on YX_AgencyCompanyRegInfo.AC_ACID=YX_AgencyCompanyShop.ACS_Agencyid inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name";
                    // ExecuteScalar returns null when no row matches and DBNull for a NULL column,
                    // and the unboxing cast to Int32 throws in either case.
                    Int32 per = (Int32)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sqlIsFree, UserNameParams());
                    string theserType = null;
                    string falg = null;
                    bool isFee = false;
                    int chuzuItem = 0;
                    SqlDataReader dr1 = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sqlIsFree1, UserNameParams());
                    // Should several rows match, each overwrites the locals and the last row's
                    // values are the ones checked.
                    while (dr1.Read())
                    {
                        // The stop time is cut to its date and parsed back below as midnight of
                        // that day, so service ends at the start of the stop date.
                        falg = DateTime.Parse(dr1["AC_StopSerTime"].ToString()).ToShortDateString();
                        chuzuItem = int.Parse(dr1["AC_ChuZhuItems"].ToString());
                        theserType = dr1.GetString(3);
                        isFee = dr1.GetBoolean(1);


                    }
                    // Characters at positions 2 and 3 of the type are compared to a fixed marker;
                    // a type shorter than four characters throws ArgumentOutOfRangeException, and
                    // when no row was read theserType is null and the call throws
                    // NullReferenceException.
                    if (theserType.Substring(2, 2).Equals("收费"))
                    {
                        if (isFee)
                        {
                            // Publishing is allowed while the count is below the limit: with limit
                            // 5, a count of 4 passes and is raised to 5, after which 5 < 5 fails.
                            if (chuzuItem < per)
                            {
                                // CompareTo returns a negative value only when now is earlier than
                                // the stop date's midnight.
                                if (DateTime.Now.CompareTo(Convert.ToDateTime(falg)) < 0)
                                {
                                    //出租条数加一
                                    string sql1 = "update YX_AgencyCompanyRegInfo set AC_ChuZhuItems=AC_ChuZhuItems+1 where AC_ACID=(select ACS_Agencyid from YX_AgencyCompanyShop inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name)";
                                    // The count is raised as its own statement before the insert
                                    // runs, so if the insert or the picture step throws, the count
                                    // stays raised.
                                    sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql1, UserNameParams());
                                    //添加房屋
                                    cylaRex.BLL.YX_User YX_Model = new cylaRex.BLL.YX_User();
                                    YX_Model.YX_InsertGeRenChuZu(UserId, UserName, BianHao, CityName, AreaId, SmallAreaName, HouseAddress, HouseRoom, HouseOffice, HouseWash,
                                        HouseTerrace, HouseSize, HouseFloor, HouseFloorTotol, HouseRepairDegree, HouseForward, HousePeiTao, HireShort, HirePrice, HirePriceUnit,
                                        FeePayWay, InTime, HireYaJin, BossPay, WuYeFei, WuYeFeiUnit, Education, Traffic, Medical, Business, TeShe, HaveKey, PubQiXian, SmallAreaNamePY, SmallAreaNamePYJC,
                                        IP, YesNoTuiJian, type, ItemNumber);
                                    //图片插入方法
                                    TuPianChuLi.BindGridView YX_Bind = new TuPianChuLi.BindGridView();
                                    // Called with the same listing number the pictures were
                                    // uploaded under, after the listing row is inserted.
                                    YX_Bind.TJFYTuPianCL("房屋出租", BianHao);
                                }
                                else
                                {
                                    
                                    Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                                }
                            }
                            else
                            {
                                
                                Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                            }
                        }
                        else
                        {
                           
                            Response.Write("<script language='javascript'>alert('温馨提示:请你支付费');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                        }

                    }
                    else
                    {

                        // The non-charged branch skips the fee flag but applies the same count and
                        // date checks and the same insert steps as the charged branch.
                        if (chuzuItem < per)
                        {
                            if (DateTime.Now.CompareTo(Convert.ToDateTime(falg)) < 0)
                            {
                                //出租条数加一
                                string sql = "update YX_AgencyCompanyRegInfo set AC_ChuZhuItems=AC_ChuZhuItems+1 where AC_ACID=(select ACS_Agencyid from YX_AgencyCompanyShop inner join YX_JingJiRen on YX_AgencyCompanyShop.ACS_ID=YX_JingJiRen.ShopId where YX_JingJiRen.U_Name=@U_Name)";
                                sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, UserNameParams());
                                //添加房屋
                                cylaRex.BLL.YX_User YX_Model = new cylaRex.BLL.YX_User();
                                YX_Model.YX_InsertGeRenChuZu(UserId, UserName, BianHao, CityName, AreaId, SmallAreaName, HouseAddress, HouseRoom, HouseOffice, HouseWash,
                                    HouseTerrace, HouseSize, HouseFloor, HouseFloorTotol, HouseRepairDegree, HouseForward, HousePeiTao, HireShort, HirePrice, HirePriceUnit,
                                    FeePayWay, InTime, HireYaJin, BossPay, WuYeFei, WuYeFeiUnit, Education, Traffic, Medical, Business, TeShe, HaveKey, PubQiXian, SmallAreaNamePY, SmallAreaNamePYJC,
                                    IP, YesNoTuiJian, type, ItemNumber);
                                //图片插入方法
                                TuPianChuLi.BindGridView YX_Bind = new TuPianChuLi.BindGridView();
                                YX_Bind.TJFYTuPianCL("房屋出租", BianHao);
                            }
                            else
                            {
                                
                                Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                            }
                        }
                        else
                        {
                              Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                        }


                    }
                    break;
                }
            // Same flow as the agency case, but the limit comes from the grade named by the user's
            // own U_type and the counter is the user's own U_ChuZhuItems.
            case "个人用户":
                {
                    string sql0 = "select chuzhuItems from PerGradeManage where gradename=(select U_type from YX_GeRenYH  where u_name=@U_Name)";
                    string sql02 = "select U_ChuZhuItems,U_stopServiceTime,U_Type,U_IsFees from YX_GeRenYH where U_Name=@U_Name";
                    // The same unboxing rule applies: no matching grade row or a NULL value makes
                    // this cast throw.
                    Int32 UserLevel = (Int32)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql0, UserNameParams());
                    int chuzuItem = 0;
                    string theserType = null;
                    string falg = null;
                    bool isFee = false;
                    SqlDataReader dr1 = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql02, UserNameParams());
                    while (dr1.Read())
                    {
                        falg = DateTime.Parse(dr1["U_stopServiceTime"].ToString()).ToShortDateString();
                        chuzuItem = int.Parse(dr1["U_ChuZhuItems"].ToString());
                        theserType = dr1.GetString(2);
                        isFee = dr1.GetBoolean(3);
                    }
                    if (theserType.Substring(2, 2).Equals("收费"))
                    {
                        if (isFee)
                        {
                            // UserLevel here is the allowed count read from the grade table,
                            // compared the same way as per in the agency case.
                            if (chuzuItem < UserLevel)
                            {
                                if (DateTime.Now.CompareTo(Convert.ToDateTime(falg)) < 0)
                                {
                                    //出租条数加一
                                    string sql = "Update  YX_GeRenYH set U_ChuZhuItems=U_ChuZhuItems+1 where U_Name=@U_Name";
                                    sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, UserNameParams());
                                    //添加房屋
                                    cylaRex.BLL.YX_User YX_Model = new cylaRex.BLL.YX_User();
                                    YX_Model.YX_InsertGeRenChuZu(UserId, UserName, BianHao, CityName, AreaId, SmallAreaName, HouseAddress, HouseRoom, HouseOffice, HouseWash,
                                        HouseTerrace, HouseSize, HouseFloor, HouseFloorTotol, HouseRepairDegree, HouseForward, HousePeiTao, HireShort, HirePrice, HirePriceUnit,
                                        FeePayWay, InTime, HireYaJin, BossPay, WuYeFei, WuYeFeiUnit, Education, Traffic, Medical, Business, TeShe, HaveKey, PubQiXian, SmallAreaNamePY, SmallAreaNamePYJC,
                                        IP, YesNoTuiJian, type, ItemNumber);
                                    //图片插入方法
                                    TuPianChuLi.BindGridView YX_Bind = new TuPianChuLi.BindGridView();
                                    YX_Bind.TJFYTuPianCL("房屋出租", BianHao);
                                }
                                else
                                {
                                   
                                    Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                                }
                            }
                            else
                            {
                                Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                            }
                        }
                        else
                        {
                            
                            Response.Write("<script language='javascript'>alert('温馨提示:请你支付费');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                        }

                    }
                    else
                    {

                        if (chuzuItem < UserLevel)
                        {
                            if (DateTime.Now.CompareTo(Convert.ToDateTime(falg)) < 0)
                            {
                                //出租条数加一
                                string sql = "Update  YX_GeRenYH set U_ChuZhuItems=U_ChuZhuItems+1 where U_Name=@U_Name";
                                sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, UserNameParams());
                                //添加房屋
                                cylaRex.BLL.YX_User YX_Model = new cylaRex.BLL.YX_User();
                                YX_Model.YX_InsertGeRenChuZu(UserId, UserName, BianHao, CityName, AreaId, SmallAreaName, HouseAddress, HouseRoom, HouseOffice, HouseWash,
                                    HouseTerrace, HouseSize, HouseFloor, HouseFloorTotol, HouseRepairDegree, HouseForward, HousePeiTao, HireShort, HirePrice, HirePriceUnit,
                                    FeePayWay, InTime, HireYaJin, BossPay, WuYeFei, WuYeFeiUnit, Education, Traffic, Medical, Business, TeShe, HaveKey, PubQiXian, SmallAreaNamePY, SmallAreaNamePYJC,
                                    IP, YesNoTuiJian, type, ItemNumber);
                                //图片插入方法
                                TuPianChuLi.BindGridView YX_Bind = new TuPianChuLi.BindGridView();
                                YX_Bind.TJFYTuPianCL("房屋出租", BianHao);
                            }
                            else
                            {
                                
                                Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                            }
                        }
                        else
                        {
                             Response.Write("<script language='javascript'>alert('服务时间己过期或者当前信息发布的条数己达管理员设置的上限,如有需要请联系管理员');window.parent.location.href='../Member_AgentPepole/Default.aspx';</script>");
                        }

                    }
                    break;
                }
            // Other user types get no listing, no counter change and no message.
            default:
                break;
        }
    }

    /// <summary>
    /// Checks run in order: a file was chosen, its extension is allowed, its size passes
    /// CheckBytes; each failure writes an alert and offers Button3 to retry, and only full success
    /// saves the file and stores a picture row.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (FUImage.PostedFile.FileName.Length > 0)
        {
            if (cylaRex.Web.UpFile.IsAllowedExtension(this.FUImage))
            {
                if (cylaRex.Web.UpFile.CheckBytes(FUImage.PostedFile.ContentLength) == true)
                {
                    // The user ID appears twice, followed by unpadded time parts, and
                    // Session.SessionID and the original file name are appended below to build the
                    // final name.
                    string filePath = "CS" + Convert.ToString(this.Profile.U_ID) + Convert.ToString(this.Profile.U_ID) + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString()
                        + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString()
                        + DateTime.Now.Millisecond.ToString();
                    // Keeps only the part after the last backslash, so a full client path such as
                    // "C:\pics\a.jpg" becomes "a.jpg".
                    string sFileName = System.IO.Path.GetFileName(FUImage.PostedFile.FileName.Substring(FUImage.PostedFile.FileName.LastIndexOf(@"\") + 1));

                    string newFileName = filePath + Session.SessionID + sFileName;
                    string direc = Server.MapPath("../../Upload/");
                    // The raw upload is saved with a "src_" prefix, while later steps are given
                    // the unprefixed name in the same Upload folder.
                    FUImage.SaveAs(direc + "src_" + newFileName);
                    uF.ThumbnailImage(direc + "src_" + newFileName);
                    uF.ReducedImage(0.9, direc + newFileName);

                    //工作目录，生成文件名，生成字符串，水印图片
                    cylaRex.Web.DrawImg draw = new cylaRex.Web.DrawImg();
                    // DrawImg is configured through these four properties before DealImage is
                    // called, with the working directory matching the folder the upload was saved
                    // to.
                    draw.PublicWorkingDirectory = Server.MapPath("../../Upload/");
                    draw.PublicImageName = newFileName;
                    draw.PublicFontString = "示例房产网";
                    draw.PublicImageWater = "water.bmp";
                    draw.DealImage();

                    GC.Collect();
                    TuPianChuLi.BindGridView YX_Bind = new TuPianChuLi.BindGridView();
                    YX_Bind.TJTPTuPianCL(Convert.ToString(Session["HR_BianHao"]));
                    string IP = Request.UserHostAddress.ToString();
                    // The stored picture name is newFileName with "_finally.jpg" appended, and the
                    // row is filed under the session's listing number with the profile's HR_Type.
                    if (UpImage(this.Profile.HR_Type, newFileName + "_finally.jpg", Convert.ToString(Session["HR_BianHao"]), IP, this.Profile.U_Name))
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
                    // Rebinds the picture list after either result so the page shows the rows now
                    // stored for this listing.
                    bindDataList();
                }
                else
                {
                    Response.Write("<script>alert('对不起，图片大小超过了2M！请您重新上传！');</script>");
                    Button3.Text = "重新上传";
                    Button3.Visible = true;
                }

            }
            else
            {
                Response.Write("<script>alert('对不起，系统繁忙，图片上传失败！请您重新上传！');</script>");
                Button3.Text = "重新上传";
                Button3.Visible = true;
            }

        }
        else
        {
            Response.Write("<script>alert('请您选择图片！');</script>");
            Panel1.Visible = true;
        }
    }

    /// <summary>
    /// Binds DataList1 to every YX_TuPian row with this session's listing number; DataBind reads
    /// the reader fully before the finally block closes the connection.
    /// </summary>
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
        // If Open failed above, only the alert is written and execution continues; ExecuteReader
        // then throws on the closed connection and the second catch reports it.
        SqlCommand comm = new SqlCommand("select * from YX_TuPian where TP_BianHao=@TP_BianHao", conn);
        comm.Parameters.AddWithValue("@TP_BianHao", Convert.ToString(Session["HR_BianHao"]));
        try
        {
            SqlDataReader reader = comm.ExecuteReader();
            DataList1.DataSource = reader;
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

    /// <summary>
    /// Shows the upload panel again unless the bound list already holds three or more picture rows.
    /// </summary>
    protected void Button3_Click(object sender, EventArgs e)
    {
        // Counts the rows bound to DataList1 during this response, so it depends on the list
        // having been rebound by an earlier postback's view state.
        if (DataList1.Items.Count >= 3)
        {
            Response.Write("<script>alert('对不起，一条房源只能最多上传10张图片！只有将原来的图片删除才能继续上传！');</script>");
        }
        else
        {
            Panel1.Visible = true;
            Button3.Visible = false;
        }
    }

    /// <summary>
    /// Inserts one picture row through the YX_InsertTuPian stored procedure and returns true on
    /// success and false on any exception from the call.
    /// </summary>
    private bool UpImage(string TP_Type, string TP_Name, string TP_BianHao,
        string TP_IP, string TP_UpLoaderName)
    {
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            conn.Open();
        }
        catch (Exception)
        {
            // A failed Open only writes an alert; the command below then throws on the closed
            // connection, which the catch turns into false.
            Response.Write("<script>alert('数据库连接失败！');</script>");
        }
        SqlCommand comm = new SqlCommand("YX_InsertTuPian", conn);
        comm.CommandType = CommandType.StoredProcedure;
        comm.Parameters.Add("@TP_Type", SqlDbType.VarChar, 50).Value = TP_Type;
        comm.Parameters.Add("@TP_Name", SqlDbType.VarChar, 100).Value = TP_Name;
        comm.Parameters.Add("@TP_BianHao", SqlDbType.VarChar, 50).Value = TP_BianHao;
        comm.Parameters.Add("@TP_IP", SqlDbType.VarChar, 20).Value = TP_IP;
        comm.Parameters.Add("@TP_UpLoaderName", SqlDbType.VarChar, 50).Value = TP_UpLoaderName;
        try
        {
            // String parameters are sized VarChar(50), (100), (50), (20) and (50), and the catch
            // reports any exception from the call as false.
            comm.ExecuteNonQuery();
            return true;
        }
        catch
        {
            return false;
        }
        finally
        {
            conn.Close();
        }

    }
    /// <summary>
    /// Valid exactly when at least one item of CheckBoxList1 is checked; zero checked items fails
    /// validation.
    /// </summary>
    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        int i;
        int flag = 0;
        for (i = 0; i < CheckBoxList1.Items.Count; i++)
        {
            if (CheckBoxList1.Items[i].Selected)
            {
                flag++;
            }
        }

        if (flag == 0)
        {
            args.IsValid = false;
        }

        else
        {
            args.IsValid = true;
        }
    }
    /// <summary>
    /// Deletes every picture row whose CheckBox1 is checked in DataList1, using one open connection
    /// for all deletes, then rebinds the list.
    /// </summary>
    protected void LinkButton2_Click(object sender, EventArgs e)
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
        // Each row is deleted on its own, so a failure is reported for that row and the loop goes
        // on with the rest.
        for (int i = 0; i < DataList1.Items.Count; i++)
        {
            CheckBox qq = (CheckBox)DataList1.Items[i].FindControl("CheckBox1");

            if (qq.Checked == true)
            {
                SqlCommand comm = new SqlCommand("delete from YX_TuPian where TP_ID=@TP_ID", conn);
                // DataKeys[i] lines up with Items[i] because both come from the same binding of
                // DataList1.
                comm.Parameters.AddWithValue("@TP_ID", DataList1.DataKeys[i]);
                try
                {
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Response.Write("<script>alert('对数据库的操作失败，详细信息:" + ex.Message.ToString() + "');</script>");
                }
            }

        }
        conn.Close();
        // Rebinding reads the rows again so deleted pictures no longer appear.
        bindDataList();
    }
}
