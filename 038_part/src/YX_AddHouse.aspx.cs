/*
 * Lets a logged-in member edit one of their own sale listings, named by the House_BianHao
 * query-string value, and manage the photos attached to it. On every request Page_Load checks that
 * the listing belongs to the profile's U_ID. On the first request it fills the year list, binds
 * the photo DataList and copies each stored column into the form controls. Button2_Click reads the
 * form back, joins the checked boxes into comma lists and passes everything to the business layer
 * with the modify counter raised by one. Button3_Click opens the upload panel, Button1_Click
 * stores one processed image, and LinkButton2_Click deletes checked photos. Every SqlConnection
 * opened here is closed in a finally block.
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
using System.IO;

public partial class Member_Member_User_YX_AddHouse : System.Web.UI.Page
{
    YX_GetPinYin PY = new YX_GetPinYin();
    YX_GetQuanPinYin QPY = new YX_GetQuanPinYin();
    cylaRex.Web.UpFile uF = new cylaRex.Web.UpFile();   
    /// <summary>
    /// Casts the context profile to the typed ProfileCommon, so U_ID, House_Type and U_Name can be
    /// read for the ownership check and for photo records.
    /// </summary>
    protected ProfileCommon Profile
    {
        get
        {
            return (ProfileCommon)this.Context.Profile;
        }
    }
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        string House_BianHao = Convert.ToString(this.Page.Request.QueryString["House_BianHao"]);//出售房屋编号
        // Runs on every request, postbacks included, so each button handler works only on a
        // listing whose row matches both the query-string number and the current profile's U_ID. A
        // missing query-string value is sent as DBNull, which matches no row, so the count is 0.
        if (Convert.ToInt32(YXSQL.ExecuteScalar(CommandType.Text, "select count(*) from YX_ChuShou where House_BianHao=@House_BianHao and U_ID=@U_ID", new SqlParameter("@House_BianHao", (object)House_BianHao ?? DBNull.Value), new SqlParameter("@U_ID", Profile.U_ID))) == 0)
        {
            Response.Write("<script>alert('对不起，这条信息不是您发布的！');window.location='YX_ManagerHouse.aspx';</script>");
            // Ends the response after writing the alert-and-redirect script, so the rest of the
            // page lifecycle and any click handler are skipped for listings the user does not own.
            Response.End();
        }
        // Hidden at the start of each request. Page_Load runs before click events, so the panel is
        // shown only when Button3_Click or the no-file branch of Button1_Click sets it back to
        // visible within the same postback.
        Panel1.Visible = false;
        //设置后台母版页面的信息
        Label lb = (Label)this.Master.FindControl("Label1");
        lb.Text = "修改房屋出售信息";  


        // The year items must exist before the stored House_BuildYear is copied into
        // ddlBuildingYear.SelectedValue further down, so this call comes before the record is
        // read.
        if (!IsPostBack) bindBuildYear();
        if (!IsPostBack)
        {
            // Loads the photo list only on the first request. After that, the upload and delete
            // handlers call bindDataList again when they change the table.
            bindDataList();
            SqlConnection mycon = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                mycon.Open();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            SqlCommand mycmd = new SqlCommand("select * from YX_ChuShou where House_BianHao=@House_BianHao", mycon);
            mycmd.Parameters.AddWithValue("@House_BianHao", House_BianHao ?? "");
            try
            {
                SqlDataReader mydr = mycmd.ExecuteReader();
                if (mydr.Read())
                {
                    // Both checkbox lists are bound before the stored values are compared with
                    // their items. Without this, Items.Count could be zero and none of the saved
                    // choices would be checked again.
                    cblInfrastructure.DataBind();
                    chblFixingRoom.DataBind();
                    txtSmallAddress.Text = mydr["House_Addrinfo"].ToString();
                    ddlArea.SelectedValue = mydr["Area_id"].ToString();
                    txtAddress.Text = mydr["House_Addressinfo"].ToString();
                    txtAreaSize.Text = mydr["House_Size1"].ToString();
                    txtGiveAreaSize.Text = mydr["House_Size2"].ToString();
                    ddlHouseType.SelectedValue = mydr["House_HouseType"].ToString();
                    txtHousePrice.Text = mydr["House_InputPrice"].ToString();
                    ddlHousePriceUnit.SelectedValue = mydr["House_CountexPress"].ToString();
                    ddlRepairDegree.SelectedValue = mydr["House_RepaiDegree"].ToString();
                    ddlRoomNum.SelectedValue = mydr["House_RoomNum"].ToString();
                    ddlOfficeNum.SelectedValue = mydr["House_OfficeNum"].ToString();
                    ddlWashNum.SelectedValue = mydr["House_WashNum"].ToString();
                    ddlYangTai.SelectedValue = mydr["House_YangTaiNum"].ToString();
                    ddlHouseUse.SelectedValue = mydr["House_Use"].ToString();
                    ddlHouseFloorA.SelectedValue = mydr["House_Floor"].ToString();
                    txtFloorTotol.Text = mydr["House_TotalFloor"].ToString();
                    ddlBelong.SelectedValue = mydr["House_Right"].ToString();
                    ddlBuildingYear.SelectedValue = mydr["House_BuildYear"].ToString();
                    ddlHouseForward.SelectedValue = mydr["House_Forward"].ToString();
                    txtHouseFeature.Text = mydr["House_Feature"].ToString();
                    txtHouseCertName.Text = mydr["House_CertName"].ToString();
                    //室内设施
                    string[] RoomSetArray = mydr["House_RoomSetting"].ToString().Split(',');
                    // House_RoomSetting is stored in the comma-terminated form built by
                    // Button2_Click. For example, "2,5," splits into "2", "5" and "". Items with
                    // values 2 and 5 get checked, and the trailing empty piece matches only an
                    // item whose value is empty.
                    for (int i = 0; i < cblInfrastructure.Items.Count; i++)
                    {
                        for (int j = 0; j < RoomSetArray.Length; j++)
                        {
                            if (cblInfrastructure.Items[i].Value == RoomSetArray[j].ToString())
                            {
                                cblInfrastructure.Items[i].Selected = true;
                            }
                        }
                    }
                    //室内装修
                    string[] FixingRoomArray = mydr["House_RoomFixing"].ToString().Split(',');
                    // Same restore step for the decoration list, using House_RoomFixing in the
                    // same comma-terminated format.
                    for (int i = 0; i < chblFixingRoom.Items.Count; i++)
                    {
                        for (int j = 0; j < FixingRoomArray.Length; j++)
                        {
                            if (chblFixingRoom.Items[i].Value == FixingRoomArray[j].ToString())
                            {
                                chblFixingRoom.Items[i].Selected = true;
                            }
                        }
                    }
                    txtRemarks.Text = mydr["House_PouseOwnerMemo"].ToString();
                    ddlHouseStruct.SelectedValue = mydr["House_Structure"].ToString();
                    ddlHouseWall.SelectedValue = mydr["House_ExternalWall"].ToString();
                    ddlParkingNum.SelectedValue = mydr["House_StopCar"].ToString();
                    ddlTiHu.SelectedValue = mydr["House_CellCount"].ToString();
                    // The custom "####.##" pattern drops trailing zeros and keeps at most two
                    // decimals. A stored 1200.50 shows as "1200.5", and a stored 0 shows as an
                    // empty box, which Button2_Click turns back into 0.
                    txtFee.Text = Convert.ToDecimal(mydr["House_ServicePrice"]).ToString("####.##");
                    ddlFeeUnit.SelectedValue = mydr["House_ServiceexPress"].ToString();
                    ddlSmoallArea.SelectedValue = mydr["House_CloseArea"].ToString();
                    ddlClub.SelectedValue = mydr["House_Chamber"].ToString();
                    txtNearSchool.Text = mydr["House_School"].ToString();
                    txtNearPark.Text = mydr["House_Garden"].ToString();
                    txtNearGround.Text = mydr["House_Piazza"].ToString();
                    txtShangYe.Text = mydr["House_Buslineinfo"].ToString();
                    txtYiLiao.Text = mydr["House_YiLiao"].ToString();
                    txtHouseCardID.Text = mydr["House_CertID"].ToString();
                    rbtnDate.SelectedValue = mydr["House_ReleaseDay"].ToString();
                    // The label holds the stored edit count. Button2_Click reads it back and adds
                    // one, so it must stay a plain integer.
                    lblModifyNum.Text = mydr["House_ModifyNum"].ToString();                   
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('读取数据库中的房屋出售信息时失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            finally
            {
                mycon.Close();  //无论如何，释放对象
            }            
        }
    }
    /// <summary>
    /// 绑定年限
    /// </summary>
    private void bindBuildYear()
    {
        // Adds one item for every year from 1958 through the current year. After the loop the
        // selection is the current year minus ten: if the current year is Y, the list runs 1958..Y
        // and Y-10 is preselected. Page_Load later overrides this with the listing's stored year.
        int j = 1958;  //从1958年开始，默认选择十年前的年份
        while (j <= Convert.ToInt32(DateTime.Now.Year.ToString()))
        {
            ddlBuildingYear.Items.Add(j.ToString());
            // Runs on every loop pass with the same target value, so only the selection made on
            // the final pass, when all years exist, decides the default.
            ddlBuildingYear.SelectedValue = Convert.ToString(Convert.ToInt32(DateTime.Now.Year.ToString())-10);
            j = j + 1;
        }
    }
    protected void ddlAddress_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The dropdown's value is the detail address and its text is the estate name; they fill
        // the address box and the title box respectively.
        txtAddress.Text = ddlAddress.SelectedValue;
        txtSmallAddress.Text = ddlAddress.SelectedItem.Text;
        SqlConnection mycon = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            mycon.Open();
        }
        catch
        {
            Response.Write("<script>alert('打开数据库连接失败！');</script>");
        }
        SqlCommand mycmd = new SqlCommand("select Area_ID from YX_XiaoQu where SA_DetailAddress=@SA_DetailAddress", mycon);
        mycmd.Parameters.AddWithValue("@SA_DetailAddress", ddlAddress.SelectedValue ?? "");
        try
        {
            // Convert.ToString turns a null result (no matching estate) or DBNull into an empty
            // string. The Length test then leaves ddlArea unchanged instead of setting it to a
            // value that isn't in the list.
            string CompleteNUM = Convert.ToString(mycmd.ExecuteScalar());
            if (CompleteNUM.Length > 0)
            {
                ddlArea.SelectedValue = CompleteNUM;
            }
        }
        catch
        {
            Response.Write("<script>alert('查询数据库中的区域信息时失败！');</script>");
        }
        finally
        {

            mycon.Close();  //无论如何，释放对象
        }
    }
    //提交
    protected void Button2_Click(object sender, EventArgs e)
    {
        //查询条件:出售房源编号
        string House_BianHao = Convert.ToString(this.Page.Request.QueryString["House_BianHao"]);//出售房屋编号
        //标题
        string House_Title = txtSmallAddress.Text.Trim();
        //小区名称
        int Area_ID = Convert.ToInt32(ddlArea.SelectedValue);
        //小区地址
        string SA_DetailAddress = txtAddress.Text.Trim();
        //实用面积
        float House_Size1 = (txtAreaSize.Text.Trim() == "" ? 0 : (float)Convert.ToDecimal(txtAreaSize.Text.Trim()));
        //建筑面积
        float House_Size2 = (txtGiveAreaSize.Text.Trim() == "" ? 0 : (float)Convert.ToDecimal(txtGiveAreaSize.Text.Trim()));
        //户型
        string House_HouseType = ddlHouseType.SelectedValue;
        //价格
        decimal inputprice = (txtHousePrice.Text.Trim() == "" ? 0 : Convert.ToDecimal(txtHousePrice.Text.Trim()));
        //自定义付款方式
        string House_CountexPress = ddlHousePriceUnit.SelectedValue;
        //装修程度
        string House_RepaiDegree = ddlRepairDegree.SelectedValue;
        //卧室数量
        int House_RoomNum = Convert.ToInt32(ddlRoomNum.SelectedValue);
        //会议(办公)室数量
        int House_OfficeNum = Convert.ToInt32(ddlOfficeNum.SelectedValue);
        //卫生间数量
        int House_WashNum = Convert.ToInt32(ddlWashNum.SelectedValue);
        //阳台数量
        int House_YangTaiNum = Convert.ToInt32(ddlYangTai.SelectedValue);
        //房屋用途
        string House_Use = ddlHouseUse.SelectedValue;
        //楼层
        int House_Floor = Convert.ToInt32(ddlHouseFloorA.SelectedValue);
        //楼层总数
        int House_TotalFloor = (txtFloorTotol.Text.Trim() == "" ? 0 : Convert.ToInt32(txtFloorTotol.Text.Trim()));
        //房产归属
        string House_Right = ddlBelong.SelectedValue;
        //建造年代
        int House_BuildYear = Convert.ToInt32(ddlBuildingYear.SelectedValue);
        //朝向
        string House_Forward = ddlHouseForward.SelectedValue;
        //房间特色描述
        string House_Feature = Server.HtmlEncode(txtHouseFeature.Text);
        //室内设施
        string House_RoomSetting = null;
        // Builds a comma-terminated list of checked values: with items 2 and 5 checked the result
        // is "2,5,". Concatenating onto the initial null acts like an empty string. If nothing is
        // checked the value stays null, which CustomValidator1 treats as invalid.
        for (int i = 0; i < cblInfrastructure.Items.Count; i++)
        {
            if (cblInfrastructure.Items[i].Selected)
            {
                House_RoomSetting = House_RoomSetting + cblInfrastructure.Items[i].Value + ",";
            }
        }
        //室内装修
        string House_RoomFixing = null;
        // Same joining rule for the decoration list. It produces the format that Page_Load splits
        // when the listing is reopened.
        for (int i = 0; i < chblFixingRoom.Items.Count; i++)
        {
            if (chblFixingRoom.Items[i].Selected)
            {
                House_RoomFixing = House_RoomFixing + chblFixingRoom.Items[i].Value + ",";
            }
        }
        //备注信息
        string House_PouseOwnerMemo = Server.HtmlEncode(txtRemarks.Text);
        //房屋结构
        string House_Structure = ddlHouseStruct.SelectedValue;
        //外墙体
        string House_ExternalWall = ddlHouseWall.SelectedValue;
        //机动车位
        string House_StopCar = ddlParkingNum.SelectedValue;
        //梯户
        int House_CellCount = Convert.ToInt32(ddlTiHu.SelectedValue);
        //物业费用
        float House_ServicePrice = (txtFee.Text.Trim() == "" ? 0 : (float)Convert.ToDecimal(txtFee.Text.Trim()));
        //自定义物业费用
        string House_ServiceexPress = ddlFeeUnit.SelectedValue;
        //小区类型
        string House_CloseArea = ddlSmoallArea.SelectedValue;
        //小区物业
        string House_Chamber = ddlClub.SelectedValue;
        //周边学校
        string House_School = txtNearSchool.Text.Trim(); 
        //周边公园
        string House_Garden = txtNearPark.Text.Trim(); 
        //周边广场
        string House_Piazza = txtNearGround.Text.Trim();
        //商业中心
        string House_BusInfo = txtShangYe.Text.Trim();  
        //医疗设施
        string House_YiLiao = txtYiLiao.Text.Trim();
        //产权证号
        string House_CertID = txtHouseCardID.Text;
        //有效天数
        int House_ReleaseDay = Convert.ToInt32(rbtnDate.SelectedValue);        
        //拼音全拼
        string table_unionfieldQP = this.QPY.ToPinYin(House_Title);
        //拼音首拼
        string table_unionfieldSP = this.PY.GetPinYin(House_Title);
        //是否特别推荐
        bool House_special = false;
        //有效天数
        int House_Day = Convert.ToInt32(this.rbtnDate.SelectedValue);
        //客户端IP地址
        string House_IP = Request.UserHostAddress.ToString();
        //发布日期
        DateTime House_PubTime = System.DateTime.Now;
        //修改次数
        int House_ModifyNum = Convert.ToInt32(this.lblModifyNum.Text)+1;
        //产权证明
        string House_CertName = txtHouseCertName.Text;

        // Arguments are positional, so their order must match YX_UpdateGeRenChuShou exactly. The
        // publish time is reset to now, and the modify count is the label value plus one. Empty
        // numeric boxes were mapped to 0 above, while text Convert can't parse raises an exception
        // out of this handler.
        cylaRex.BLL.YX_User bll = new cylaRex.BLL.YX_User();
        bll.YX_UpdateGeRenChuShou(House_BianHao, House_Title, Area_ID, SA_DetailAddress, House_Size1, House_Size2, House_HouseType, inputprice, House_CountexPress, House_RepaiDegree, House_RoomNum, House_OfficeNum, House_WashNum, House_YangTaiNum, House_Use, House_Floor, House_TotalFloor, House_Right, House_BuildYear, House_Forward, House_Feature, House_RoomSetting, House_RoomFixing, House_PouseOwnerMemo, House_Structure, House_ExternalWall, House_StopCar, House_CellCount, House_ServicePrice, House_ServiceexPress, House_CloseArea, House_Chamber, House_School, House_Garden, House_Piazza, House_BusInfo, House_YiLiao, House_CertID, House_ReleaseDay, table_unionfieldQP, table_unionfieldSP, House_special, House_PubTime, House_ModifyNum, House_CertName);
        //调用函数批量修改图片对应的标题
        TuPianChuLi.BindGridView tjChuli = new TuPianChuLi.BindGridView();
        // Runs only after the update call returns. It receives the fixed listing-kind string and
        // the same listing number.
        tjChuli.TJFYTuPianCL("房屋出售", House_BianHao);
    }
    //上传
    protected void Button3_Click(object sender, EventArgs e)
    {
        // The bound DataList holds one item per stored photo for this listing, so ten items means
        // the limit is reached and the upload panel stays closed.
        if (DataList1.Items.Count >= 10)
        {
            Response.Write("<script>alert('对不起，一条房源只能最多上传10张图片！只有将原来的图片删除才能继续上传！');</script>");
            return;
        }
        // Shows the file picker and hides this button; Button1_Click makes the button visible
        // again with new text after each attempt.
        Panel1.Visible = true;   
        Button3.Visible = false;     
    }
    //上传图片
    protected void Button1_Click(object sender, EventArgs e)
    {
        //如果文件存在
        if (FUImage.PostedFile.FileName.Length > 0)
        {
            //判断文件类型是否是系统允许接受类型
            if (cylaRex.Web.UpFile.IsAllowedExtension(FUImage) == true)
            {
                //判断文件大小是否在指定值之内
                if (cylaRex.Web.UpFile.CheckBytes(FUImage.PostedFile.ContentLength) == true)
                {
                    //获取日期
                    String pic = "CS" + Convert.ToString(Profile.U_ID) + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString() + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString() + System.DateTime.Now.Millisecond.ToString();
                    //截取之后的文件名
                    String extfilename = Path.GetFileName(FUImage.PostedFile.FileName.Substring(FUImage.PostedFile.FileName.LastIndexOf(("\\")) + 1));
                    // Name parts: "CS", the user id, then year, month, day, hour, minute, second
                    // and millisecond joined without padding. The processed copy also appends the
                    // session id and the client file name; the original copy uses "_" between the
                    // time stamp and the file name.
                    string dFileName = pic + Session.SessionID + extfilename;
                    string srcFileName = pic + "_" + extfilename;
                    string savepath = Server.MapPath("../../Upload/");
                    // The original upload is written first under srcFileName. The thumbnail step
                    // works on that file, and the reduced and watermarked steps work with
                    // dFileName in the same folder.
                    FUImage.SaveAs(savepath + srcFileName);//保存图片到网站目录
                    uF.ThumbnailImage(savepath + srcFileName);//生成缩略图
                    uF.ReducedImage(0.9, savepath + dFileName);//生成规则化处理图片
                    //给图片加上水印
                    cylaRex.Web.DrawImg MyDrawImg;
                    MyDrawImg = new cylaRex.Web.DrawImg();
                    MyDrawImg.PublicWorkingDirectory = Server.MapPath("../../Upload/");
                    MyDrawImg.PublicImageName = dFileName;
                    MyDrawImg.PublicFontString = "易想房产网";
                    MyDrawImg.PublicImageWater = "water.bmp";
                    MyDrawImg.DealImage();//调用方法添加文字和水印
                    System.GC.Collect();//调用自动垃圾收集器
                    String ip = Request.UserHostAddress.ToString();
                    TuPianChuLi.BindGridView TupianChuli = new TuPianChuLi.BindGridView();
                    TupianChuli.TJTPTuPianCL(Convert.ToString(this.Page.Request.QueryString["House_BianHao"]));
                    // The database row records dFileName with "_finally.jpg" appended, not the
                    // original name. The listing number comes straight from the query string, the
                    // same value Page_Load checked ownership against.
                    if (UpImage(Profile.House_Type, dFileName + "_" + "finally.jpg", Convert.ToString(this.Page.Request.QueryString["House_BianHao"]), ip, Profile.U_Name))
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
                    // Rebinds on success and on database failure alike, so the DataList count that
                    // Button3_Click checks against ten matches the table.
                    bindDataList();
                }
                else
                {
                    Response.Write("<script>alert('对不起，图片大小超过了2M！请您重新上传！');</script>");
                    Button3.Text = "重新上传";
                    Button3.Visible = true;
                    return;
                }
            }
            else
            {
                Response.Write("<script>alert('对不起，系统繁忙，图片上传失败！请您重新上传！');</script>");
                Button3.Text = "重新上传";
                Button3.Visible = true;
                return;
            }
        }
        else
        {
            Response.Write("<script>alert('请您选择图片！');</script>");
            // Reopens the panel, because Page_Load hid it at the start of this postback.
            Panel1.Visible = true;
        }
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {

    }
    protected void DataList1_ItemCreated(object sender, DataListItemEventArgs e)
    {
        
    }
    protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
    {
          
    }
    protected void DataList1_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        
    }
    /// <summary>
    /// 绑定数据
    /// </summary>
    private void bindDataList()
    {
        //创建数据库连接对象
        SqlConnection mycon = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            mycon.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        // Selects every photo row whose TP_BianHao equals this listing's number; a missing
        // query-string value becomes "", which selects rows with an empty number.
        SqlCommand mycmd = new SqlCommand("select * from YX_TuPian where TP_BianHao=@TP_BianHao", mycon);
        mycmd.Parameters.AddWithValue("@TP_BianHao", Convert.ToString(this.Page.Request.QueryString["House_BianHao"]) ?? "");
        try
        {
            SqlDataReader myrd = mycmd.ExecuteReader();
            // The reader is consumed by DataBind before the finally block closes the connection,
            // so binding must stay inside this try.
            this.DataList1.DataSource = myrd;
            this.DataList1.DataBind();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取数据库中的图片信息失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            mycon.Close();  //无论如何，释放对象
        }
    }
    /// <summary>
    /// 存数据库
    /// </summary>
    private bool UpImage(string TP_Type, string TP_Name, string TP_BianHao, string TP_IP, string TP_UpLoaderName)
    {
        //创建数据库连接对象
        SqlConnection mycon = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            mycon.Open();
        }
        catch
        {
            Response.Write("<script>alert('数据库连接失败！');</script>");
            // A failed open ends the whole response here, so the command below never runs on a
            // closed connection.
            Response.End();
        }
        //创建命令对象并指定存储过程
        SqlCommand mycmd = new SqlCommand("YX_InsertTuPian", mycon);
        // Calls the YX_InsertTuPian stored procedure. Parameter names and sizes must match its
        // declared inputs.
        mycmd.CommandType = CommandType.StoredProcedure;
        //向输入的参数列表添加值
        mycmd.Parameters.Add("@TP_Type", SqlDbType.VarChar, 50).Value = TP_Type;
        // For variable-length parameters, SqlClient sends at most the declared Size, so names
        // longer than 100 characters reach the procedure cut to 100.
        mycmd.Parameters.Add("@TP_Name", SqlDbType.VarChar, 100).Value = TP_Name;
        mycmd.Parameters.Add("@TP_BianHao", SqlDbType.VarChar, 50).Value = TP_BianHao;
        mycmd.Parameters.Add("@TP_IP", SqlDbType.VarChar, 20).Value = TP_IP;
        mycmd.Parameters.Add("@TP_UpLoaderName", SqlDbType.VarChar, 50).Value = TP_UpLoaderName;
        try
        {
            // The method returns true only when the procedure completes without an exception. Any
            // SQL error is swallowed and reported to Button1_Click as false.
            mycmd.ExecuteNonQuery();
            return true;
        }
        catch
        {
            return false;
        }
        finally
        {
            mycon.Close();
        }
    }

    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        int i;
        int nums = 0;
        //获取数量
        for (i = 0; i < this.cblInfrastructure.Items.Count; i++)
        {
            if (cblInfrastructure.Items[i].Selected)
            {
                nums = nums + 1;
            }
        }
        // Valid only when at least one infrastructure box is checked; the loop counts every
        // checked item, though only zero versus non-zero matters.
        if (nums == 0)
        {
            args.IsValid = false;
            return;
        }
        args.IsValid = true;
    }
    /// <summary>
    /// Same at-least-one rule for the decoration list.
    /// </summary>
    protected void CustomValidator2_ServerValidate(object source, ServerValidateEventArgs args)
    {
        int i;
        int nums = 0;
        //获取数量
        for (i = 0; i < this.chblFixingRoom.Items.Count; i++)
        {
            if (chblFixingRoom.Items[i].Selected)
            {
                nums = nums + 1;
            }
        }
        if (nums == 0)
        {
            args.IsValid = false;
            return;
        }
        args.IsValid = true;
    }


    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        //创建数据库连接对象
        SqlConnection mycon = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            mycon.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        bool deleted = false;
        try
        {
            for (int i = 0; i < this.DataList1.Items.Count; i++)
            {
                // Each DataList row is expected to contain a checkbox with the ID CheckBox1.
                CheckBox myCheckBox = (CheckBox)this.DataList1.Items[i].FindControl("CheckBox1");
                if (myCheckBox.Checked)
                {
                    SqlCommand mycmd = new SqlCommand("delete from YX_TuPian where TP_ID=@TP_ID", mycon);
                    // DataKeys is indexed in the same order as Items, so index i gives the TP_ID
                    // of the row whose box was checked.
                    mycmd.Parameters.AddWithValue("@TP_ID", this.DataList1.DataKeys[i] ?? "");
                    try
                    {
                        mycmd.ExecuteNonQuery();
                        deleted = true;
                    }
                    catch (Exception ex)
                    {
                        // A failed delete is reported but does not stop the loop; later checked
                        // rows are still attempted.
                        Response.Write("<script>alert('对数据库的操作失败，详细信息:" + ex.Message.ToString() + "');</script>");
                    }
                }
            }
        }
        finally
        {
            mycon.Close();
        }
        // Rebinds only if at least one delete succeeded, so the list and the ten-photo count
        // reflect the removed rows.
        if (deleted)
        {
            bindDataList();
        }
    }
}
