/*
 * Lets a signed-in member edit one of their own for-sale house listings, picked by the
 * House_BianHao query value, and manage up to three pictures for it. Page_Load first checks in
 * YX_ChuShou that the listing belongs to Profile.U_ID and ends the response if it does not. On the
 * first request it fills the year list, binds the picture list and copies every stored column into
 * the form controls. Button2_Click reads the controls back, converts them and hands them to the
 * business layer in one update call, then runs the picture helper. Button3_Click shows the upload
 * panel, Button1_Click saves, processes and records an image, and LinkButton2_Click deletes ticked
 * images; each picture change rebinds DataList1 through bindDataList.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

public partial class Member_Member_User_YX_AddHouse : System.Web.UI.Page
{   
    protected void Page_Load(object sender, EventArgs e)
    {
        // QueryString returns null when the key is absent, and Convert.ToString(string) passes
        // that null through, so str can be null here.
        string str = Convert.ToString(this.Page.Request.QueryString["House_BianHao"]);
        // The ownership check runs on every request, postbacks included. A null number is sent as
        // DBNull, and a comparison with NULL matches no row, so the count is 0 and the visitor is
        // sent back to the manager page.
        if (Convert.ToInt32(YXSQL.ExecuteScalar(CommandType.Text, "select count(*) from YX_ChuShou where House_BianHao=@House_BianHao and U_ID=@U_ID", new SqlParameter("@House_BianHao", (object)str ?? DBNull.Value), new SqlParameter("@U_ID", Profile.U_ID))) == 0)
        {
            Response.Write("<script>alert('对不起，这条信息不是您发布的！');window.location='YX_ManagerHouse.aspx';</script>");
            // Response.End stops the page here, so no listing data is loaded or rendered for
            // someone who does not own the listing.
            Response.End();
        }
        // The upload panel is hidden on every load. Only Button3_Click or the no-file branch of
        // Button1_Click turn it back on, so it is visible only in the response to that click.
        Panel1.Visible = false;
        ((Label)Master.FindControl("Label1")).Text = "修改房屋出售信息";
        // The year items must exist before the stored House_BuildYear is selected further down.
        if (!IsPostBack) bindBuildYear();
        if (!IsPostBack)
        {
            // Pictures are bound only on first load. Later postbacks use the list restored from
            // view state until the upload and delete handlers rebind it themselves.
            bindDataList();//绑定图片列表
            SqlConnection sqlConn = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                // If opening fails, the error is shown as an alert and the code goes on.
                // ExecuteReader below then throws on the closed connection, and that catch reports
                // it as well.
                sqlConn.Open();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            SqlCommand sqlCmd = new SqlCommand("select * from YX_ChuShou where House_BianHao=@House_BianHao", sqlConn);
            sqlCmd.Parameters.AddWithValue("@House_BianHao", str ?? "");
            try
            {
                // Only the first matching row is read; with no row the form keeps its defaults.
                SqlDataReader sqlDR = sqlCmd.ExecuteReader();
                if (sqlDR.Read())
                {
                    // Both lists are data-bound before their stored selections are applied,
                    // because binding rebuilds the items and would drop any Selected flags set
                    // earlier.
                    cblInfrastructure.DataBind();
                    chblFixingRoom.DataBind();
                    txtSmallAddress.Text = sqlDR["House_Addrinfo"].ToString();
                    // SelectedValue picks the item whose Value equals the stored text, so each
                    // drop-down needs an item carrying the stored code.
                    ddlArea.SelectedValue = sqlDR["Area_id"].ToString();
                    txtAddress.Text = sqlDR["House_Addressinfo"].ToString();
                    txtAreaSize.Text = sqlDR["House_Size1"].ToString();
                    txtGiveAreaSize.Text = sqlDR["House_Size2"].ToString();
                    ddlHouseType.SelectedValue = sqlDR["House_HouseType"].ToString();
                    txtHousePrice.Text = sqlDR["House_InputPrice"].ToString();
                    ddlHousePriceUnit.SelectedValue = sqlDR["House_CountexPress"].ToString();
                    ddlRepairDegree.SelectedValue = sqlDR["House_RepaiDegree"].ToString();
                    txtRoomNum.Text = sqlDR["House_RoomNum"].ToString();
                    txtOfficeNum.Text = sqlDR["House_OfficeNum"].ToString();
                    txtWashNum.Text = sqlDR["House_WashNum"].ToString();
                    txtYangTai.Text = sqlDR["House_YangTaiNum"].ToString();
                    ddlHouseUse.SelectedValue = sqlDR["House_Use"].ToString();
                    txtHouseFloorA.Text = sqlDR["House_Floor"].ToString();
                    txtFloorTotol.Text = sqlDR["House_TotalFloor"].ToString();
                    ddlBelong.SelectedValue = sqlDR["House_Right"].ToString();
                    ddlBuildingYear.SelectedValue = sqlDR["House_BuildYear"].ToString();
                    ddlHouseForward.SelectedValue = sqlDR["House_Forward"].ToString();
                    txtHouseFeature.Text = sqlDR["House_Feature"].ToString();

                    // House_RoomSetting holds the ticked values joined with commas plus a trailing
                    // comma, as Button2_Click writes them. For "2,5," Split yields "2", "5" and an
                    // empty string. Items 2 and 5 get ticked, and the empty piece matches nothing
                    // unless an item has an empty value.
                    string s = sqlDR["House_RoomSetting"].ToString();
                    string[] deco;
                    deco = s.Split(',');
                    // Every item is compared with every stored piece, so a duplicate piece only
                    // re-selects the same item.
                    for (int i = 0; i < cblInfrastructure.Items.Count; i++)
                    {
                        for (int j = 0; j < deco.Length; j++)
                        {
                            if (cblInfrastructure.Items[i].Value == deco[j].ToString())
                            {
                                cblInfrastructure.Items[i].Selected = true;
                            }
                        }
                    }

                    // The same comma-list restore is applied to chblFixingRoom, read from
                    // House_RoomFixing.
                    string fR = sqlDR["House_RoomFixing"].ToString();
                    string[] froom;
                    froom = fR.Split(',');
                    for (int i = 0; i < chblFixingRoom.Items.Count; i++)
                    {
                        for (int j = 0; j < froom.Length; j++)
                        {
                            if (chblFixingRoom.Items[i].Value == froom[j].ToString())
                            {
                                chblFixingRoom.Items[i].Selected = true;
                            }
                        }
                    }

                    txtRemarks.Text = sqlDR["House_PouseOwnerMemo"].ToString();
                    ddlHouseStruct.SelectedValue = sqlDR["House_Structure"].ToString();
                    ddlHouseWall.SelectedValue = sqlDR["House_ExternalWall"].ToString();
                    ddlParkingNum.SelectedValue = sqlDR["House_StopCar"].ToString();
                    ddlTiHu.SelectedValue = sqlDR["House_CellCount"].ToString();
                    txtFee.Text = sqlDR["House_ServicePrice"].ToString();
                    ddlFeeUnit.SelectedValue = sqlDR["House_ServiceexPress"].ToString();
                    ddlSmoallArea.SelectedValue = sqlDR["House_CloseArea"].ToString();
                    ddlClub.SelectedValue = sqlDR["House_Chamber"].ToString();
                    txtNearSchool.Text = sqlDR["House_School"].ToString();
                    txtNearPark.Text = sqlDR["House_Garden"].ToString();
                    txtNearGround.Text = sqlDR["House_Piazza"].ToString();
                    txtShangYe.Text = sqlDR["House_Buslineinfo"].ToString();
                    txtYiLiao.Text = sqlDR["House_YiLiao"].ToString();
                    txtHouseCardID.Text = sqlDR["House_CertID"].ToString();
                    rbtnDate.SelectedValue = sqlDR["House_ReleaseDay"].ToString();
                    // The current edit count is kept in a label so Button2_Click can store it plus
                    // one.
                    lblModifyNum.Text = sqlDR["House_ModifyNum"].ToString();
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('读取数据库中的房屋出售信息时失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            finally
            {
                // Closing in finally releases the connection whether or not the read succeeded;
                // the reader belongs to this connection.
                sqlConn.Close();
            }
        }
    }
    /// <summary>
    /// Fills ddlBuildingYear with every year from 1958 up to the current year, as text. The default
    /// is ten years back: with current year Y the list holds 1958..Y and Y−10 ends up selected. The
    /// assignment repeats on each pass, so it also takes effect once that year has been added.
    /// Page_Load then overrides it with the stored year on first load.
    /// </summary>
    private void bindBuildYear()//绑定建筑年代
    {
        int i = 1958;
        while (i <= Convert.ToInt32(System.DateTime.Now.Year.ToString()))
        {
            ddlBuildingYear.Items.Add(i.ToString());
            ddlBuildingYear.SelectedValue = Convert.ToString(Convert.ToInt32(System.DateTime.Now.Year.ToString()) - 10);
            i++;
        }
    }
    /// <summary>
    /// Copies the chosen item's value into the detailed-address box and its text into the
    /// community-name box, then looks up the area for that address.
    /// </summary>
    protected void ddlAddress_SelectedIndexChanged(object sender, EventArgs e)//根据小区名选择区域
    {
        txtAddress.Text = ddlAddress.SelectedValue;//搜索详细地址
        txtSmallAddress.Text = ddlAddress.SelectedItem.Text;//搜索小区名称
        SqlConnection sqlConn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            sqlConn.Open();
        }
        catch (Exception)
        {
            Response.Write("<script>alert('打开数据库连接失败！');</script>");
        }
        //查询区域信息
        SqlCommand sqlCmd = new SqlCommand("select Area_ID from YX_XiaoQu where SA_DetailAddress=@SA_DetailAddress", sqlConn);
        sqlCmd.Parameters.AddWithValue("@SA_DetailAddress", ddlAddress.SelectedValue ?? "");
        try
        {
            // Convert.ToString turns both a null result (no matching row) and DBNull into an empty
            // string, so in those cases the area list is left unchanged.
            string R = Convert.ToString(sqlCmd.ExecuteScalar());
            if (R.Length > 0)
            {
                ddlArea.SelectedValue = R;
            }
        }
        catch (Exception)
        {
            Response.Write("<script>alert('查询数据库中的区域信息时失败！');</script>");
        }
        finally
        {
            sqlConn.Close();
        }
    }
    /// <summary>
    /// Reads every form control, converts it to the column type and passes all values in one call
    /// to YX_UpdateGeRenChuShou, then runs the picture helper for the listing.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)//保存修改信息
    {
        string House_BianHao = Convert.ToString(this.Page.Request.QueryString["House_BianHao"]);
        string House_VillageName = txtSmallAddress.Text.Trim();//小区名称
        // Drop-down values are converted without a blank check; only the text boxes get the
        // empty-means-zero rule.
        int House_VillageAreaID = Convert.ToInt32(ddlArea.SelectedValue);//所在区域
        string House_Address = txtAddress.Text.Trim();//详细地址
        // A blank text box becomes 0, while other non-numeric text makes Convert throw. For
        // example, "" gives 0 and "85.5" gives 85.5f.
        float House_AreaNum = txtAreaSize.Text.Trim() == "" ? 0 : Convert.ToSingle(txtAreaSize.Text.Trim());//面积
        float House_AreaNum1 = txtGiveAreaSize.Text.Trim() == "" ? 0 : Convert.ToSingle(txtGiveAreaSize.Text.Trim());//赠送面积
        string House_Type = ddlHouseType.SelectedValue;//户型类型
        decimal House_Price = txtHousePrice.Text.Trim() == "" ? 0 : Convert.ToDecimal(txtHousePrice.Text.Trim());//价格
        string House_PriceUnit = ddlHousePriceUnit.SelectedValue;//单位
        string House_Degree = ddlRepairDegree.SelectedValue;//装修程度
        int House_Ting = txtRoomNum.Text.Trim() == "" ? 0 : Convert.ToInt32(txtRoomNum.Text.Trim());//居室数目
        int House_Wei = txtOfficeNum.Text.Trim() == "" ? 0 : Convert.ToInt32(txtOfficeNum.Text.Trim());//客厅数目
        int House_Fang = txtWashNum.Text.Trim() == "" ? 0 : Convert.ToInt32(txtWashNum.Text.Trim());//厨房数目
        int House_Yang = txtYangTai.Text.Trim() == "" ? 0 : Convert.ToInt32(txtYangTai.Text.Trim());//阳台数目
        string House_Fuction = ddlHouseUse.SelectedValue;//用途
        int House_Floor = txtHouseFloorA.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseFloorA.Text.Trim());//楼层
        int House_TotalFloor = txtFloorTotol.Text.Trim() == "" ? 0 : Convert.ToInt32(txtFloorTotol.Text.Trim());//总楼层
        string House_Right = ddlBelong.SelectedValue;//产权
        int House_BuildYear = Convert.ToInt32(ddlBuildingYear.SelectedValue);//建筑年代
        string House_Forward = ddlHouseForward.SelectedValue;//朝向
        // Feature and remark texts are HTML-encoded and not trimmed; the other text fields are
        // trimmed and passed on as typed.
        string House_Feature = Server.HtmlEncode(txtHouseFeature.Text);//亮点
        // This stays null when nothing is ticked. Otherwise each ticked value is appended with a
        // trailing comma, so items 1 and 4 give "1,4,", the format Page_Load splits back.
        // CustomValidator1 treats the empty case as invalid.
        string InfrastructureStrVar = null;//配套设施
        for (int i = 0; i < cblInfrastructure.Items.Count; i++)
        {
            if (cblInfrastructure.Items[i].Selected == true)
            {
                InfrastructureStrVar = InfrastructureStrVar + cblInfrastructure.Items[i].Value + ",";
            }
        }
        // Built the same way from chblFixingRoom; CustomValidator2 checks the empty case.
        string FixingRoom = null;//房间装修
        for (int i = 0; i < chblFixingRoom.Items.Count; i++)
        {
            if (chblFixingRoom.Items[i].Selected == true)
            {
                FixingRoom = FixingRoom + chblFixingRoom.Items[i].Value + ",";
            }
        }
        string House_PouseOwnerMemo = Server.HtmlEncode(txtRemarks.Text);//房源备注
        string House_Structure = ddlHouseStruct.SelectedValue;//房屋结构
        string House_ExternalWall = ddlHouseWall.SelectedValue;//墙面结构
        string House_StopCar = ddlParkingNum.SelectedValue;//停车数目
        int House_CellCount = Convert.ToInt32(ddlTiHu.SelectedValue);//梯户比例
        float House_ServicePrice = txtFee.Text.Trim() == "" ? 0 : Convert.ToSingle(txtFee.Text.Trim()); //物管费价格
        string House_ServiceexPress = ddlFeeUnit.SelectedValue;//物管费单位
        string House_CloseArea = ddlSmoallArea.SelectedValue;//相邻面积
        string House_Chamber = ddlClub.SelectedValue;//是否会馆
        string House_School = txtNearSchool.Text.Trim();//周边学校
        string House_Garden = txtNearPark.Text.Trim();//周边公园
        string House_Piazza = txtNearGround.Text.Trim();//周边商圈
        string House_Buslineinfo = txtShangYe.Text.Trim();//周边商业网点
        string House_YiLiao = txtYiLiao.Text.Trim();//周边医疗机构
        string House_CertID = txtHouseCardID.Text;//证件编号
        int House_ReleaseDay = Convert.ToInt32(rbtnDate.SelectedValue);//发布时间
        // Both helpers receive the trimmed community name, and their results fill
        // House_FirstLetter and House_FirstLetter1 for the update.
        string House_FirstLetter = QPY.ToPinYin(House_VillageName);//全拼
        string House_FirstLetter1 = PY.GetPinYin(House_VillageName);//简拼
        // True whenever DataList1 currently lists at least one picture for this listing.
        bool House_IsHot = DataList1.Items.Count > 0;//是否有图片
        int J = Convert.ToInt32(rbtnDate.SelectedValue);
        string IP = Request.UserHostAddress.ToString();
        DateTime Date = System.DateTime.Now;
        // The label holds the count read on first load and kept across postbacks, so a stored 3 is
        // saved as 4. Non-numeric label text would make this conversion throw.
        int HMN = Convert.ToInt32(lblModifyNum.Text) + 1;
        cylaRex.BLL.YX_User bll_YX_User = new cylaRex.BLL.YX_User();
        // The argument order must match the business method's parameter list exactly. Many
        // neighbouring values share types, so a swap would still compile.
        bll_YX_User.YX_UpdateGeRenChuShou(House_BianHao, House_VillageName, House_VillageAreaID, House_Address, House_AreaNum, House_AreaNum1, House_Type, House_Price, House_PriceUnit,
        House_Degree, House_Ting, House_Wei, House_Fang, House_Yang, House_Fuction, House_Floor, House_TotalFloor, House_Right, House_BuildYear, House_Forward, House_Feature, InfrastructureStrVar,
        FixingRoom, House_PouseOwnerMemo, House_Structure, House_ExternalWall, House_StopCar, House_CellCount, House_ServicePrice, House_ServiceexPress, House_CloseArea,
        House_Chamber, House_School, House_Garden, House_Piazza, House_Buslineinfo, House_YiLiao, House_CertID, House_ReleaseDay, House_FirstLetter, House_FirstLetter1, House_IsHot,
        Date, HMN);
        //图片处理
        TuPianChuLi.BindGridView BGV = new TuPianChuLi.BindGridView();
        // Called after the update with the sale category label and the listing number.
        BGV.TJFYTuPianCL("房屋出售", House_BianHao);
    }
    /// <summary>
    /// Shows the upload panel and hides this button while DataList1 lists fewer than three
    /// pictures; at three or more it alerts and returns.
    /// </summary>
    protected void Button3_Click(object sender, EventArgs e)//上传一张图片
    {
        if (DataList1.Items.Count >= 3)//每个个人仅允许最多上传3个图片
        {
            Response.Write("<script>alert('对不起，一条房源只能最多上传10张图片！只有将原来的图片删除才能继续上传！');</script>");
            return;
        }
        Panel1.Visible = true;
        Button3.Visible = false;
    }
    /// <summary>
    /// Shared helper used by Button1_Click for the thumbnail and reduction steps.
    /// </summary>
    cylaRex.Web.UpFile uF = new cylaRex.Web.UpFile();
    /// <summary>
    /// Uploads one image for the listing. It checks that a file was chosen, then its extension and
    /// its size, then saves it, derives processed copies, records it through UpImage and rebinds
    /// the list. Each failure branch alerts and shows Button3 again so the user can retry.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (FUImage.PostedFile.FileName.Length > 0)
        {
            if (cylaRex.Web.UpFile.IsAllowedExtension(this.FUImage))
            {
                if (cylaRex.Web.UpFile.CheckBytes(FUImage.PostedFile.ContentLength))
                {
                    // The name is "CS", the user id and the date and time parts concatenated
                    // without padding. For user 7 on month 3, day 4 at 9:05:03.042 it gives CS7,
                    // the year, then 3495342.
                    string ID = "CS" + Convert.ToString(Profile.U_ID) + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString();
                    // Keeps only the part after the last backslash, so a full client-side Windows
                    // path is reduced to the bare file name.
                    string strFileName1 = System.IO.Path.GetFileName(this.FUImage.PostedFile.FileName.Substring(this.FUImage.PostedFile.FileName.LastIndexOf("\\") + 1));
                    string strFileName = ID + this.Session.SessionID + strFileName1;//真实的文件名
                    String path = this.Server.MapPath("../../Upload/");//得到当前文件夹根路径
                    // The raw upload is saved with a src_ prefix. ThumbnailImage works from that
                    // file, and ReducedImage is given the unprefixed name with factor 0.9.
                    FUImage.SaveAs(path + "src_" + strFileName);
                    uF.ThumbnailImage(path + "src_" + strFileName);
                    uF.ReducedImage(0.9, path + strFileName);
                    //添加水印
                    cylaRex.Web.DrawImg DI = new cylaRex.Web.DrawImg();
                    DI.PublicWorkingDirectory = this.Server.MapPath("../../Upload/");
                    DI.PublicImageName = strFileName;
                    DI.PublicFontString = "安居房产网";
                    DI.PublicImageWater = "water.bmp";//图片水印文件的名称
                    DI.DealImage();
                    GC.Collect();
                    string TP_IP = Request.UserHostAddress.ToString();
                    TuPianChuLi.BindGridView TJTP = new TuPianChuLi.BindGridView();
                    // The helper runs with the listing number before the new picture row is
                    // inserted.
                    TJTP.TJTPTuPianCL(Convert.ToString(this.Page.Request.QueryString["House_BianHao"]));//添加图片
                    // The row records the file name with _finally.jpg appended, not the src_ file
                    // saved above. The picture type comes from Profile.House_Type.
                    if (UpImage(Profile.House_Type, (strFileName + "_finally.jpg"), Convert.ToString(this.Page.Request.QueryString["House_BianHao"]), TP_IP, Profile.U_Name))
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
                    // Rebinding after either outcome keeps DataList1, and with it the
                    // three-picture check, in step with the table.
                    bindDataList();//绑定图片列表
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
    /// Loads all YX_TuPian rows whose TP_BianHao equals the listing number into DataList1. A
    /// missing query value is sent as an empty string. The reader is consumed during DataBind,
    /// before finally closes the connection.
    /// </summary>
    private void bindDataList()//绑定图片列表
    {
        SqlConnection sqlConn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            sqlConn.Open();
        }
        catch (Exception ex)
        { 
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        SqlCommand sqlCmd = new SqlCommand("select * from YX_TuPian where TP_BianHao=@TP_BianHao", sqlConn);
        sqlCmd.Parameters.AddWithValue("@TP_BianHao", Convert.ToString(this.Page.Request.QueryString["House_BianHao"]) ?? "");
        try
        {
            SqlDataReader sqlDR = sqlCmd.ExecuteReader();
            DataList1.DataSource = sqlDR;
            DataList1.DataBind();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取数据库中的图片信息失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            sqlConn.Close();
        }
    }
    /// <summary>
    /// 添加图片
    /// </summary>
    /// <param name="TP_Type"></param>
    /// <param name="TP_Name"></param>
    /// <param name="TP_BianHao"></param>
    /// <param name="TP_IP"></param>
    /// <param name="TP_UpLoaderName"></param>
    private bool UpImage(string TP_Type, string TP_Name, string TP_BianHao, string TP_IP, string TP_UpLoaderName)
    {
        SqlConnection sqlConn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            sqlConn.Open();
        }
        catch (Exception)
        {
            Response.Write("<script>alert('数据库连接失败！');</script>");
        }
        //执行存储过程
        SqlCommand sqlCmd = new SqlCommand("YX_InsertTuPian", sqlConn);
        sqlCmd.CommandType = CommandType.StoredProcedure;
        // Parameters are typed VarChar with fixed sizes of 50, 100, 50, 20 and 50; SqlClient
        // truncates longer input strings to these sizes.
        sqlCmd.Parameters.Add("@TP_Type", SqlDbType.VarChar, 50).Value = TP_Type; //信息类型
        sqlCmd.Parameters.Add("@TP_Name", SqlDbType.VarChar, 100).Value = TP_Name; //文件名称
        sqlCmd.Parameters.Add("@TP_BianHao", SqlDbType.VarChar, 50).Value = TP_BianHao;//信息编号
        sqlCmd.Parameters.Add("@TP_IP", SqlDbType.VarChar, 20).Value = TP_IP;//登记IP
        sqlCmd.Parameters.Add("@TP_UpLoaderName", SqlDbType.VarChar, 50).Value = TP_UpLoaderName;//登记会员名称
        try
        {
            sqlCmd.ExecuteNonQuery();
            return true;
        }
        catch
        {
            return false;
        }
        finally
        {
            sqlConn.Close();
        }
    }
    /// <summary>
    /// Valid only when at least one infrastructure item is ticked; zero ticks sets IsValid to
    /// false.
    /// </summary>
    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {

        int a;
        int i = 0;
        for (a = 0; a < cblInfrastructure.Items.Count; a++)
        {
            if (cblInfrastructure.Items[a].Selected == true)
            {
                i++;
            }
        }
        if (i == 0)
        {
            args.IsValid = false;
            return;
        }
        args.IsValid = true;
    }
    /// <summary>
    /// Applies the same at-least-one rule to chblFixingRoom.
    /// </summary>
    protected void CustomValidator2_ServerValidate(object source, ServerValidateEventArgs args)
    {
        int a;
        int i = 0;
        for (a = 0; a < chblFixingRoom.Items.Count; a++)
        {
            if (chblFixingRoom.Items[a].Selected == true)
            {
                i++;
            }
        }
        if (i == 0)
        {
            args.IsValid = false;
            return;
        }
        args.IsValid = true;
    }
    /// <summary>
    /// Deletes every picture row whose CheckBox1 is ticked, using the DataList key at the same
    /// index as the item. Each delete is tried separately, so one failure alerts without stopping
    /// the rest. The connection is closed before bindDataList opens its own, and the list is
    /// rebound only if at least one delete succeeded.
    /// </summary>
    protected void LinkButton2_Click(object sender, EventArgs e)//删除图片
    {
        SqlConnection sqlConn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            sqlConn.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        bool deleted = false;
        for (int i = 0; i < DataList1.Items.Count; i++)
        {
            CheckBox CB = (CheckBox)DataList1.Items[i].FindControl("CheckBox1");
            if (CB.Checked)
            {
                SqlCommand sqlCmd = new SqlCommand("delete from YX_TuPian where TP_ID=@TP_ID", sqlConn);
                sqlCmd.Parameters.AddWithValue("@TP_ID", Convert.ToString(DataList1.DataKeys[i]));
                try
                {
                    sqlCmd.ExecuteNonQuery();
                    deleted = true;
                }
                catch (Exception ex)
                {
                    Response.Write("<script>alert('对数据库的操作失败，详细信息:" + ex.Message.ToString() + "');</script>");
                }
            }
        }
        sqlConn.Close();
        if (deleted)
        {
            bindDataList();
        }
    }
    /// <summary>
    /// Helper instances used by Button2_Click to derive House_FirstLetter1 and House_FirstLetter.
    /// </summary>
    YX_GetPinYin PY = new YX_GetPinYin();
    YX_GetQuanPinYin QPY = new YX_GetQuanPinYin();
}
