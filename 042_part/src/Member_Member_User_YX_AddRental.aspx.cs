/*
 * Lets a signed-in member edit one of their own rental listings, picked by the HR_BianHao
 * query-string value, and manage that listing's pictures. Page_Load rejects any request whose
 * listing is not owned by Profile.U_ID. On the first load it fills every form control from the
 * YX_SelectChuZu row and binds the picture list. Button2_Click reads the controls back into typed
 * values and passes them, by position, to the business-layer update, while the Button3, Button1
 * and LinkButton2 handlers open the upload panel, store an image and delete checked pictures.
 * Every handler reads the listing number from the query string again, so it must stay in the URL
 * across postbacks.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using cylaRex.Web;
using System.Data.SqlClient;

public partial class Member_Member_User_YX_AddRental : System.Web.UI.Page
{
    YX_GetPinYin PY = new YX_GetPinYin();//获得每个汉字的简拼
    YX_GetQuanPinYin QPY = new YX_GetQuanPinYin();//获得全拼
    UpFile uF = new UpFile();
    /// <summary>
    /// Protected so the markup can read it; it is filled from HR_Years only on the first load.
    /// Button2_Click does not use this field: it reads a request value named HouseYears.
    /// </summary>
    protected string HouseYears = "";
    protected void Page_Load(object sender, EventArgs e)    {

        // Runs on every request, postbacks included; Button3_Click and the empty-file branch of
        // Button1_Click run after Page_Load and can show the panel again.
        Panel1.Visible = false;
        ((Label)Master.FindControl("Label1")).Text = "修改房屋出租信息";
        string num = System.Convert.ToString(Page.Request.QueryString["HR_BianHao"]);
        // The ownership check also runs on postbacks, so every button handler below is guarded by
        // it. A missing query value is sent as DBNull, which matches no row, so the count is 0 and
        // the user is turned away.
        if (Convert.ToInt32(YXSQL.ExecuteScalar(CommandType.Text, "select count(*) from YX_ChuZu where HR_BianHao=@HR_BianHao and U_ID=@U_ID", new SqlParameter("@HR_BianHao", (object)num ?? DBNull.Value), new SqlParameter("@U_ID", Profile.U_ID))) == 0)
        {
            Response.Write("<script>alert('对不起，这条信息不是您发布的！');window.location='YX_ManagerRental.aspx';</script>");
            // Ends the response here, so nothing below runs for a listing the user does not own.
            Response.End();
        }


        if (!IsPostBack)
        {
            // Pictures are bound only on the first load; after that DataList1 comes from view
            // state unless a handler calls bindDataList again.
            bindDataList();
            SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                con.Open();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }

            SqlCommand com = new SqlCommand("YX_SelectChuZu", con);
            com.CommandType = CommandType.StoredProcedure;
            com.Parameters.Add("@HR_BianHao", SqlDbType.VarChar, 50).Value = num;
            try
            {
                SqlDataReader dr = com.ExecuteReader();
                // If no row comes back, every control keeps its markup default.
                if (dr.Read())
                {
                    // The facility items must exist before the tick-matching loop below can run;
                    // with an empty Items collection nothing would be ticked.
                    this.CheckBoxList1.DataBind();//装载数据，必须的
                    // Setting SelectedValue to a value the list lacks throws
                    // ArgumentOutOfRangeException, so the catch below alerts and the remaining
                    // controls stay unfilled.
                    ddlArea.SelectedValue = dr["Area_ID"].ToString();//区域
                    txtSmoallArea.Text = dr["HR_XiaoQuDZ"].ToString();//小区信息
                    txtAddress.Text = dr["HR_DetailAddress"].ToString();//小区位置
                    ddRoom.SelectedValue = dr["HR_Household"].ToString();//室
                    ddOffice.SelectedValue = dr["HR_HouseOffice"].ToString();//厅
                    ddGuard.SelectedValue = dr["HR_Housewash"].ToString();//卫
                    ddTerrace.SelectedValue = dr["HR_YangTai"].ToString();//台
                    // DBNull turns into an empty string through ToString, which the check catches.
                    // The "####.##" format drops trailing zeros: 120.50 gives "120.5", 0.5 gives
                    // ".5" and 0 gives an empty box.
                    txtHouseSize.Text = dr["HR_HouseSize"].ToString() != string.Empty ?
                        Convert.ToDecimal(dr["HR_HouseSize"]).ToString("####.##") : string.Empty;//房型，大小
                    txtHouseFloor.Text = dr["HR_Housefloor"].ToString();//楼层
                    // The text is assigned inside the call and the parsed number is thrown away.
                    // Only its exception matters: empty or non-numeric text throws FormatException
                    // and jumps to the catch.
                    Convert.ToInt32(txtHouseFloorTotol.Text = dr["HR_HousefloorTotol"].ToString());//总层数
                    ddlHouseRepairDegree.SelectedValue = dr["HR_RepairDegree"].ToString();//装修程度
                    ddlHouseForward.SelectedValue = dr["HR_Forward"].ToString();//朝向
                    // Button2_Click stores the values with a trailing comma, so "1,3," splits into
                    // "1", "3" and an empty string. The empty piece only matches an item whose
                    // value is empty.
                    string[] split = dr["HR_JiChuSS"].ToString().Split(',');//基础设施以，开始分开
                    // Each item whose value appears among the split pieces is ticked. Nothing is
                    // cleared first, so items already selected stay selected.
                    for (int i = 0; i < this.CheckBoxList1.Items.Count; i++)//依次添加基础设施
                    {
                        for (int j = 0; j < split.Length; j++)
                        {
                            if (this.CheckBoxList1.Items[i].Value == split[j].ToString())
                            {
                                this.CheckBoxList1.Items[i].Selected = true;
                            }
                        }
                    }
                    ddlBelong.SelectedValue = dr["HR_PropertyRight"].ToString();//房屋权属
                    rbtnlHireShort.SelectedValue = dr["HR_HouseShortHireTime"].ToString();//可否短租
                    txtHirePrice.Text = dr["HR_HouseHirePrice"].ToString() != string.Empty ?
                        Convert.ToDecimal(dr["HR_HouseHirePrice"]).ToString("####.##") : string.Empty;//出租价格
                    ddlHirePrivceUnit.SelectedValue = dr["HR_HouseHirePriceUnit"].ToString();//出租单价或周期
                    ddlFeePayWay.SelectedValue = dr["HR_PayWay"].ToString();//付款方式
                    txtInTime.Text = dr["HR_InTime"].ToString();//入住时间
                    txtYaJin.Text = dr["HR_Deposit"].ToString();//押金
                    // Uses the same trailing-comma format as the facilities, as written by
                    // Button2_Click.
                    string[] split2 = dr["HR_BossPay"].ToString().Split(',');//物业费支付方式

                    for (int i = 0; i < this.chblBossPay.Items.Count; i++)//添加物业费支付方式
                    {
                        for (int j = 0; j < split2.Length; j++)
                        {
                            if (this.chblBossPay.Items[i].Value == split2[j].ToString())
                            {
                                this.chblBossPay.Items[i].Selected = true;
                            }
                        }
                    }
                    txtWuYeFei.Text = dr["HR_Property"].ToString() != string.Empty ?
                       Convert.ToDecimal(dr["HR_Property"]).ToString("####.##") : string.Empty;//物业费
                    ddlWuYeFeiUnit.SelectedValue = dr["HR_PropertyUnit"].ToString();//物业费单位
                    txtEducation.Text = dr["HR_Education"].ToString();//教育资源
                    txtTraffic.Text = dr["HR_Traffic"].ToString();//交通
                    txtMedical.Text = dr["HR_Medical"].ToString();//医疗
                    txtBusiness.Text = dr["HR_Bussiness"].ToString();//商业
                    txtTeShe.Text = dr["HR_Features"].ToString();//特色
                    // Button2_Click writes this as two radio values joined by a comma, so "1,0"
                    // selects "1" in RadioButtonList1 and "0" in RadioButtonList2. Text without a
                    // comma makes split3[1] throw, which lands in the catch.
                    string[] split3 = dr["HR_CharterParty"].ToString().Split(',');//合约条款
                    RadioButtonList1.SelectedValue = split3[0].ToString();
                    RadioButtonList2.SelectedValue = split3[1].ToString();
                    RadioButtonList3.SelectedValue = dr["HR_DepositRequest"].ToString();
                    HouseYears = dr["HR_Years"].ToString();
                    // A bit column gives "True" or "False" through ToString. Any other text,
                    // DBNull included, selects the second item.
                    if (dr["HR_HaveKey"].ToString() == "True")
                    {
                        rbtnlHaveKey.Items[0].Selected = true;
                    }
                    else
                    {
                        rbtnlHaveKey.Items[1].Selected = true;
                    }
                    rbtnlPubQiXian.SelectedValue = dr["HR_PublishPeriod"].ToString();

                    // The label keeps this count in view state, and Button2_Click sends it back
                    // plus one.
                    lblModifyNum.Text = dr["HR_ModifyNum"].ToString();//修改的次数
                    this.DropDownList1.SelectedValue = dr["HR_Use"].ToString();//房屋用途
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('读取数据库中的房屋出租信息时发生如下错误：" + ex.Message + "');</script>");
            }
            finally
            {
                con.Close();
            }
        }
    }
    /// <summary>
    /// The inline numbers 1–28 track the form fields gathered before the positional update call at
    /// the end.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)//更新
    {
        string num = Convert.ToString(Page.Request.QueryString["HR_BianHao"]);
        //房屋小区及地址信息
        int area = Convert.ToInt32(ddlArea.SelectedValue);//区域1
        string smallarea = txtSmoallArea.Text.Trim();//小区输入2
        string smalladdress = txtAddress.Text.Trim();//详细地址3
        //户型地方每一个获得值
        int room = Convert.ToInt32(ddRoom.SelectedValue);//室4
        int office = Convert.ToInt32(ddOffice.SelectedValue);//厅5
        int guard = Convert.ToInt32(ddGuard.SelectedValue);//卫6
        int terrace = Convert.ToInt32(ddTerrace.SelectedValue);//台7
        // An empty box becomes 0. Any other text goes through float.Parse under the current
        // culture, with no catch in this handler, so bad input throws out of the page.
        float size = txtHouseSize.Text.Trim() == "" ? 0 : float.Parse(txtHouseSize.Text.Trim());//面积8
        int floor = txtHouseFloor.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseFloor.Text.Trim());//位于第几楼9
        int floorTotal = txtHouseFloorTotol.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseFloorTotol.Text.Trim());//总共几层10
        string fitment = ddlHouseRepairDegree.SelectedValue;//装修情况11
        string face = ddlHouseForward.SelectedValue;//朝向12

        //基础设施
        string jiChuSheShi = null;
        // jiChuSheShi starts as null, so with nothing ticked a null is passed to the update.
        for (int i = 0; i < CheckBoxList1.Items.Count; i++)//基础设施，checkboxlist
        {
            if (CheckBoxList1.Items[i].Selected)//选中
            {
               // Ticking items "1" and "3" builds "1,3,", the format Page_Load splits on.
               jiChuSheShi += CheckBoxList1.Items[i].Value + ",";
            }
        }
        //单价和周期
        string hireshort = rbtnlHireShort.SelectedValue;//短租与否13
        float price = txtHirePrice.Text.Trim() == "" ? 0 : float.Parse(txtHirePrice.Text.Trim());//价格14
        string unit = ddlHirePrivceUnit.SelectedValue;//单位,//15

        //房租支付方式等信息
        string payWay = ddlFeePayWay.SelectedValue;//租金支付方式16
        string inTime = txtInTime.Text.Trim();//入住时间17
        string yajin = txtYaJin.Text.Trim();//押金18

        // Unlike the facilities string, this starts empty, so with nothing ticked an empty string
        // is passed, not null.
        string bosspay = string.Empty;
        for (int i = 0; i < this.chblBossPay.Items.Count; i++)//物业费支付方式19
        {
            if (this.chblBossPay.Items[i].Selected)
            {
                bosspay +=this.chblBossPay.Items[i].Value + ",";
            }
        }

        //物业方面
        float wuyefei = txtWuYeFei.Text.Trim() == "" ? 0 : float.Parse(txtWuYeFei.Text.Trim());//物业费20
        string wuYfeiUnit = ddlWuYeFeiUnit.SelectedValue;//物业费单位21

        //配套设施
        string education = txtEducation.Text.Trim();//教育22
        string traffic = txtTraffic.Text.Trim();//交通23
        string medical = txtMedical.Text.Trim();//医疗24
        string business = txtBusiness.Text.Trim();//商业25
        string teSe = txtTeShe.Text.Trim();//特色26

        //其他信息
        bool haveKey = rbtnlHaveKey.Items[0].Selected;//有钥匙27
        // With no period selected, SelectedValue is empty and Convert.ToInt32 throws
        // FormatException.
        int period = Convert.ToInt32(rbtnlPubQiXian.SelectedValue);//发布期限28

        //特别处理
        string areaPY = QPY.ToPinYin(smallarea);//小区
        string areaJP = PY.GetPinYin(smallarea);
        // Every update sends the review flag as false and the server's current time.
        bool shenhe = false;
        DateTime timeCS = DateTime.Now;
        // The counter shown at load is incremented here, for example 4 becomes 5. An empty label
        // would throw FormatException.
        int modifyNum =Convert.ToInt32(lblModifyNum.Text)+1;
        string strHouseUse = DropDownList1.SelectedValue;
        string belong = ddlBelong.SelectedValue;

        string yuFuHeYue = RadioButtonList1.SelectedValue + "," + RadioButtonList2.SelectedValue;
        // Reads the same list as hireshort, so the update gets the same value twice.
        string strShortHireTime = rbtnlHireShort.SelectedValue;
        // This local hides the HouseYears field. A missing request value gives
        // Convert.ToInt32(null), which is 0.
        int HouseYears = Convert.ToInt32(Request.Params["HouseYears"]);
        int nouse = Convert.ToInt32(0);
        int HouseDepositRequest = Convert.ToInt32(this.RadioButtonList3.SelectedValue);

        //获得类的参数以便访问哦
        cylaRex.BLL.YX_User use = new cylaRex.BLL.YX_User();//实例化一个类
        // Arguments are positional, and many neighbours share a type, so a swapped pair still
        // compiles. The order must match the parameter list of YX_UpdateGeRenCZ exactly.
        use.YX_UpdateGeRenCZ(num, area, smallarea, smalladdress, room, office, guard, terrace, size, floor, floorTotal, fitment, face, jiChuSheShi, hireshort, price, unit, payWay, inTime, yajin,
            bosspay, wuyefei, wuYfeiUnit, education, traffic, medical, business, teSe, haveKey, period, areaPY, areaJP, timeCS, modifyNum, shenhe, strHouseUse, belong, yuFuHeYue, strShortHireTime,
            HouseYears, nouse, HouseDepositRequest);

        //更新图片
       TuPianChuLi.BindGridView use1 = new TuPianChuLi.BindGridView();
        // Runs after the listing update, with the category text and the listing number.
        use1.TJFYTuPianCL("房屋出租", num);
    }
    /// <summary>
    /// Copies the chosen community's text and value into the two address boxes. It then looks up
    /// the Area_ID of the YX_XiaoQu row whose detail address equals that value and selects it in
    /// ddlArea.
    /// </summary>
    protected void ddlSmoallArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        //取得地址的区域
        this.txtSmoallArea.Text = ddlSmoallArea.SelectedItem.Text;
        this.txtAddress.Text = ddlSmoallArea.SelectedValue;
        // Takes the connection string from configuration by name, unlike the other handlers, which
        // use YXSQL.SQLConnString.
        SqlConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
        try
        {
            con.Open();
        }
        catch (Exception)
        {
            Response.Write("<script>alert('打开数据库连接失败！');</script>");
        }

        SqlCommand com = new SqlCommand("select Area_ID from YX_XiaoQu where SA_DetailAddress=@SA_DetailAddress", con);
        com.Parameters.AddWithValue("@SA_DetailAddress", this.ddlSmoallArea.SelectedValue);

        try
        {
            string ID = Convert.ToString(com.ExecuteScalar());
            // When no row matches, ExecuteScalar returns null and Convert.ToString gives an empty
            // string, so ddlArea keeps its selection.
            if (ID.Length > 0)
            {
                this.ddlArea.SelectedValue = ID;
            }
        }
        catch (Exception)
        {
            Response.Write("<script>alert('修改数据库中的区域信息时失败！');</script>");
        }
        finally
        {
            con.Close();
        }
    }
    //图片=====修改房屋出租信息时的图片的添加
    protected void Button3_Click(object sender, EventArgs e)
    {
        // The upload panel opens only while DataList1 shows fewer than three pictures.
        if (this.DataList1.Items.Count >= 3)
        {
            Response.Write("<script>alert('对不起，一条房源只能最多上传10张图片！只有将原来的图片删除才能继续上传！');</script>");
            return;
        }
        // The button stays hidden until Button1_Click finishes and shows it again, whatever the
        // outcome.
        Panel1.Visible = true;
        Button3.Visible = false;
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (FUImage.PostedFile.FileName.Length > 0)
        {
            if (UpFile.IsAllowedExtension(FUImage))
            {
                if (UpFile.CheckBytes(FUImage.PostedFile.ContentLength))
                {
                    // Joins "CS", U_ID twice and the unpadded parts of the current time. Together
                    // with the session ID and the original file name at 278, it forms the stored
                    // name.
                    string Time = "CS" + Convert.ToString(Profile.U_ID) + Convert.ToString(Profile.U_ID) + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString();
                    // Cuts everything up to the last backslash of the client path, then
                    // GetFileName removes any remaining path part.
                    string FullFileName = System.IO.Path.GetFileName(FUImage.PostedFile.FileName.Substring(FUImage.PostedFile.FileName.LastIndexOf("\\") + 1));
                    string LastFileName = Time + Session.SessionID + FullFileName;
                    string serverpath = Server.MapPath("../../Upload/");
                    // The upload is first saved under its original name. The processed copy is
                    // named LastFileName.
                    FUImage.SaveAs(serverpath + FullFileName);
                    uF.ThumbnailImage(serverpath + FullFileName);
                    uF.ReducedImage(0.9, serverpath + LastFileName);
                    DrawImg dw = new DrawImg();
                    dw.PublicWorkingDirectory = Server.MapPath("../../Upload/");
                    dw.PublicImageName = LastFileName;
                    dw.PublicFontString = "易想房产网";
                    dw.PublicImageWater = "water.bmp";
                    dw.DealImage();
                    GC.Collect();//添加水印和文字

                    string TP_IP = Request.UserHostAddress.ToString();
                    TuPianChuLi.BindGridView tp = new TuPianChuLi.BindGridView(); tp.TJTPTuPianCL(Convert.ToString(Page.Request.QueryString["HR_BianHao"]));
                    // The record stores LastFileName with "_finally.jpg" appended, not the name
                    // saved at 280, together with the listing number, client IP and uploader name.
                    if (this.UpImage(Profile.HR_Type, LastFileName + "_finally.jpg", Convert.ToString(Page.Request.QueryString["HR_BianHao"]), TP_IP, Profile.U_Name))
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
                    // Rebinds whether or not the insert succeeded, so DataList1 always reflects
                    // YX_TuPian.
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
    /// Returns true only when the stored procedure runs without an exception. A failed Open makes
    /// ExecuteNonQuery throw, so that case also returns false, and finally closes the connection
    /// either way.
    /// </summary>
    private bool UpImage(string TP_Type, string TP_Name, string TP_BianHao, string TP_IP, string TP_UpLoaderName)
    {
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            con.Open();
        }
        catch (Exception)
        {
            Response.Write("<script>alert('数据库连接失败！');</script>");
        }

        SqlCommand com = new SqlCommand("YX_InsertTuPian", con);
        com.CommandType = CommandType.StoredProcedure;
        // Declared sizes bound what SqlClient sends; for example, the IP is sent as at most 20
        // characters.
        com.Parameters.Add("@TP_Type", SqlDbType.VarChar, 50).Value = TP_Type;
        com.Parameters.Add("@TP_Name", SqlDbType.VarChar, 100).Value = TP_Name;
        com.Parameters.Add("@TP_BianHao", SqlDbType.VarChar, 50).Value = TP_BianHao;
        com.Parameters.Add("@TP_IP", SqlDbType.VarChar, 20).Value = TP_IP;
        com.Parameters.Add("@TP_UpLoaderName", SqlDbType.VarChar, 50).Value = TP_UpLoaderName;
        try
        {
            com.ExecuteNonQuery();
            return true;
        }
        catch
        {
            return false;
        }
        finally
        {
            con.Close();
        }
    }




    /// <summary>
    /// Binds the YX_TuPian rows of the current listing to DataList1. A missing query value becomes
    /// an empty string.
    /// </summary>
    private void bindDataList()
    {//数据绑定到数据表
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            con.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }

        SqlCommand com = new SqlCommand("select * from YX_TuPian where TP_BianHao=@TP_BianHao", con);
        com.Parameters.Add("@TP_BianHao", SqlDbType.VarChar, 50).Value = Convert.ToString(Page.Request.QueryString["HR_BianHao"]) ?? string.Empty;
        try
        {
            SqlDataReader dr = com.ExecuteReader();
            // DataBind reads the whole reader here, which has to happen before finally closes the
            // connection.
            DataList1.DataSource = dr;
            DataList1.DataBind();

        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取数据库中的图片信息失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            con.Close();
        }
    }
    /// <summary>
    /// Deletes the YX_TuPian row of each checked picture over one shared connection, then rebinds
    /// the list.
    /// </summary>
    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            con.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }

        // Items and DataKeys come from view state, so index i pairs each checkbox with the key of
        // the row shown when the list was last bound.
        for (int i = 0; i < DataList1.Items.Count; i++)
        {
            if (((CheckBox)DataList1.Items[i].FindControl("CHB")).Checked)
            {
                string sql = "delete from YX_TuPian where TP_ID=@TP_ID";
                SqlCommand com = new SqlCommand(sql, con);
                com.Parameters.AddWithValue("@TP_ID", Convert.ToString(this.DataList1.DataKeys[i]));
                try
                {
                    com.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // A failed delete only alerts, and the loop goes on with the remaining checked
                    // pictures.
                    Response.Write("<script>alert('对数据库的操作失败，详细信息:" + ex.Message.ToString() + "');</script>");
                }
            }
        }
        con.Close();
        // Rebinding after closing reloads the list with its own connection, so deleted pictures
        // disappear from DataList1.
        bindDataList();
    }
}
