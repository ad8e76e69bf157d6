/*
 * Lets a logged-in member edit one of their own rent-wanted listings, picked by the TE_BianHao
 * query value, and manage its pictures. Page_Load first counts YX_QiuZu rows matching both that
 * value and Profile.U_ID and ends the response with an alert script when none match. On the first
 * request it then fills the form from the YX_SelectQiuZu stored procedure. btnAdd_Click reads the
 * controls back into one call to YX_UpdateGeRenQZ. For the shared-with-room value "合租有房", Panel1,
 * Panel2 and Panel3 switch the upload form, picture list and add box; Button1_Click saves and
 * records an upload, bindDataList lists YX_TuPian rows, and LinkButton2_Click deletes the ticked
 * ones.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using TuPianChuLi;
using cylaRex.Web;

public partial class Member_Member_User_YX_RegCustomerSouce : System.Web.UI.Page
{
    /// <summary>
    /// These two helpers are used only in btnAdd_Click, where both turn TE_SmallArea into the SQP
    /// and TE_SmallPinYin values sent with the update.
    /// </summary>
    YX_GetPinYin PY = new YX_GetPinYin();
    YX_GetQuanPinYin QPY = new YX_GetQuanPinYin();
    /// <summary>
    /// Shared upload helper whose ThumbnailImage and ReducedImage are called on each picture saved
    /// in Button1_Click.
    /// </summary>
    cylaRex.Web.UpFile uF = new cylaRex.Web.UpFile();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Convert.ToString returns null for a missing query value, and the count query then passes
        // DBNull.Value, which an = comparison does not match under default SQL null handling, so
        // the ownership check fails.
        string TE_BianHao = Convert.ToString(Page.Request.QueryString["TE_BianHao"]);//获得房源编号
        // This check runs on every request, postbacks included, so every button handler below runs
        // only for a listing whose U_ID equals Profile.U_ID.
        if (Convert.ToInt32(YXSQL.ExecuteScalar(CommandType.Text, "select count(*) from YX_QiuZu where TE_BianHao=@TE_BianHao and U_ID=@U_ID", new SqlParameter("@TE_BianHao", (object)TE_BianHao ?? DBNull.Value), new SqlParameter("@U_ID", Profile.U_ID))) == 0)
        {
            Response.Write("<script>alert('对不起，这条信息不是您发布的！');window.location='YX_ManagerBrothel.aspx';</script>");
            // Response.End stops the page here, so neither the form fill nor any event handler
            // runs for a listing owned by someone else.
            Response.End();
        }
        ((Label)Master.FindControl("Label1")).Text = "修改房屋求租信息";
        // The form is filled only on the first request; on postbacks view state keeps the member's
        // edits, which a refill would overwrite.
        if (!IsPostBack)
        {
            SqlConnection sqlCon = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                sqlCon.Open();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            SqlCommand sqlComm = new SqlCommand("YX_SelectQiuZu", sqlCon);
            sqlComm.CommandType = CommandType.StoredProcedure;
            sqlComm.Parameters.Add("@TE_BianHao", SqlDbType.VarChar, 50).Value = TE_BianHao;
            try
            {
                SqlDataReader sqlDataR = sqlComm.ExecuteReader();
                // Only the first row is read; if the procedure returns none, the controls keep
                // their defaults.
                if (sqlDataR.Read())
                {
                    this.txtSmoallArea.Text = sqlDataR["TE_SmallArea"].ToString();
                    // A bit column prints as "True" or "False" through ToString, so this string
                    // test maps it to the checkbox; a NULL prints as "" and leaves the box
                    // unchecked.
                    this.CheckBox3.Checked = sqlDataR["TE_SmallAreaMust"].ToString() == "True" ? true : false;
                    // Setting SelectedValue to a value the list does not contain throws, which
                    // sends control to the catch below and leaves every later field unset.
                    this.ddlArea.SelectedValue = sqlDataR["Area_ID"].ToString();
                    this.CheckBox4.Checked = sqlDataR["Area_IDMust"].ToString() == "True" ? true : false;
                    this.ddlHouseType.SelectedValue = sqlDataR["TE_HouseType"].ToString();
                    this.CheckBox9.Checked = sqlDataR["TE_IDMust"].ToString() == "True" ? true : false;
                    this.ddlHouseHoldA.SelectedValue = sqlDataR["TE_HouseHoldA"].ToString();
                    this.ddlHouseOfficeA.SelectedValue = sqlDataR["TE_HouseOfficeA"].ToString();
                    this.ddlHouseHoldB.SelectedValue = sqlDataR["TE_HouseHoldB"].ToString();
                    this.ddlHouseOfficeB.SelectedValue = sqlDataR["TE_HouseOfficeB"].ToString();
                    this.CheckBox5.Checked = sqlDataR["TE_HOMust"].ToString() == "True" ? true : false;
                    this.txtHouseSizeMin.Text = sqlDataR["TE_SizeMin"].ToString();
                    this.txtHouseSizeMax.Text = sqlDataR["TE_SizeMax"].ToString();
                    this.CheckBox6.Checked = sqlDataR["TE_SizeMust"].ToString() == "True" ? true : false;
                    this.txtHouseFloorMin.Text = sqlDataR["TE_FloorMin"].ToString();
                    this.txtHouseFloorMax.Text = sqlDataR["TE_FloorMax"].ToString();
                    this.CheckBox7.Checked = sqlDataR["TE_FloorMust"].ToString() == "True" ? true : false;
                    this.ddlHouseForward.SelectedValue = sqlDataR["TE_HouseFoward"].ToString();
                    this.CheckBox12.Checked = sqlDataR["TE_ForwardMust"].ToString() == "True" ? true : false;
                    this.tbTitle.Text = sqlDataR["TE_Title"].ToString();
                    this.ddlHouseRepaieDegree.SelectedValue = sqlDataR["TE_RepairDegree"].ToString();
                    this.CheckBox11.Checked = sqlDataR["TE_RepairDegreeMust"].ToString() == "True" ? true : false;
                    // The stored modify count is kept in this label so btnAdd_Click can send back
                    // the count plus one.
                    this.lblModifyNum.Text = sqlDataR["TE_ModifyNum"].ToString();
                    //基础设施 绑定
                    string infrastructure = sqlDataR["TE_Infrastructure"].ToString();
                    // The stored value is the comma-terminated list btnAdd_Click builds, e.g.
                    // "a,b," splits into "a", "b" and a trailing "", and the empty entry matches
                    // no checkbox item.
                    string[] infraStrs = infrastructure.Split(',');
                    // checkboxlist_bind rebinds the list from yx_sheshi for this IF_Type before
                    // ticking the saved values, so the options are reloaded on each first request.
                    checkboxlist_bind(infraStrs, this.cblInfrastructure, "基础设施");
                    this.CheckBox1.Checked = sqlDataR["TE_InfrastructureMust"].ToString() == "True" ? true : false;
                    //室内设施 绑定
                    string houseinfrastructure = sqlDataR["TE_HouseInfrastructure"].ToString();
                    string[] houseinfraStrs = houseinfrastructure.Split(',');
                    checkboxlist_bind(houseinfraStrs, this.cblHouseInfrastructure, "室内设施");
                    this.CheckBox2.Checked = sqlDataR["TE_HouseInfrastructureMust"].ToString() == "True" ? true : false;
                    // The "0.##" format drops trailing zeros, e.g. 1500.00 shows as 1500 and
                    // 1500.50 as 1500.5; a NULL column throws in Convert.ToDecimal and lands in
                    // the catch.
                    this.txtHireMin.Text = Convert.ToDecimal(sqlDataR["TE_HireMin"]).ToString("0.##");
                    this.CheckBox13.Checked = sqlDataR["TE_HirePriceMust"].ToString() == "True" ? true : false;
                    this.RadioButtonList1.SelectedValue = sqlDataR["TE_Validity"].ToString();
                    this.ddlHireNum.SelectedValue = sqlDataR["TE_HireMinNum"].ToString();
                    string discountmethod=sqlDataR["TE_Method"].ToString();
                    // TE_Method holds the "first,second" pair built as RadioDiscount in
                    // btnAdd_Click, e.g. "a,b" selects a in RadioButtonList3 and b in
                    // RadioButtonList4; a value with no comma has no second element and throws
                    // into the catch.
                    string[] discountstr = discountmethod.Split(',');
                    this.RadioButtonList3.SelectedValue=discountstr[0].ToString();
                    this.RadioButtonList4.SelectedValue = discountstr[1].ToString();
                    this.txtContent.Text = sqlDataR["TE_HireContent"].ToString();

                    //周边条件
                    this.txtSchool.Text = sqlDataR["TE_School"].ToString();
                    this.txtPark.Text = sqlDataR["TE_Park"].ToString();
                    this.txtGround.Text = sqlDataR["TE_Ground"].ToString();
                    this.txtBus.Text = sqlDataR["TE_Bus"].ToString();
                    this.txtStreet.Text = sqlDataR["TE_Street"].ToString();
                    //如果为合租有房  则显示图片点击上传
                    string ishezu = sqlDataR["TE_IsHeZu"].ToString();
                    this.RadioButtonList2.SelectedValue = ishezu;
                    // visibleofpanel shows the add-picture box only for the shared-with-room value
                    // and hides it for any other.
                    visibleofpanel(ishezu);//调用panel 是否可见的函数
                    ddGuard.SelectedValue = sqlDataR["TE_Guard"].ToString();
                    ddGuardB.SelectedValue = sqlDataR["TE_GuardB"].ToString();
                    ddTerrace.SelectedValue = sqlDataR["TE_Terrace"].ToString();
                    ddTerraceB.SelectedValue = sqlDataR["TE_TerraceB"].ToString();
                    // Pictures are bound only for this value, so DataList1 stays empty for other
                    // listing types.
                    if (sqlDataR["TE_IsHeZu"].ToString() == "合租有房")
                    {
                        bindDataList();
                    }
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('读取房屋求租信息失败！详细信息:" + ex.Message.ToString() + "');</script>");
            }
            finally
            {
                // Closing in finally releases the connection both after a normal read and after an
                // exception.
                sqlCon.Close();
            }
        }
    }
    //定制房屋求租的函数
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        //小区地址
        string TE_SmallArea = txtSmoallArea.Text.Trim();
        bool TE_SmallAreaMust = CheckBox3.Checked;//小区地址是否必填
        //所属区域
        int Area_ID = Convert.ToInt32(this.ddlArea.SelectedValue);
        bool Area_IDMust = CheckBox4.Checked;//所属区域是否必填
        //房屋类型
        string TE_HouseType =this.ddlHouseType.SelectedValue;
        bool TE_IDMust = CheckBox9.Checked;
        //居室类型
        int TE_HouseHoldA = Convert.ToInt32(this.ddlHouseHoldA.SelectedValue);
        int TE_HouseOfficeA = Convert.ToInt32(this.ddlHouseOfficeA.SelectedValue);
        int TE_HouseHoldB = Convert.ToInt32(this.ddlHouseHoldB.SelectedValue);
        int TE_HouseOfficeB = Convert.ToInt32(this.ddlHouseOfficeB.SelectedValue);
        bool TE_HOMust = CheckBox5.Checked;
        //面积
        int TE_SizeMin = (int)float.Parse(txtHouseSizeMin.Text);
        int TE_SizeMax = (int)float.Parse(txtHouseSizeMax.Text);
        bool TE_SizeMust = CheckBox6.Checked;
        //楼层
        int TE_FloorMin = Convert.ToInt32(txtHouseFloorMin.Text);
        int TE_FloorMax = Convert.ToInt32(txtHouseFloorMax.Text);
        bool TE_FloorMust = CheckBox7.Checked;
        // Elevator data is not on this form, so an empty string and false are always sent in those
        // two positions.
        string TE_Elevator = string.Empty;
        bool TE_ElevatorMust = false;
        //朝向
        string TE_HouseForward = this.ddlHouseForward.SelectedValue;
        bool TE_ForwardMust = CheckBox12.Checked;
        //装修程度
        string TE_RepairDegree = this.ddlHouseRepaieDegree.SelectedValue;
        bool TE_RepairDegreeMust = CheckBox11.Checked;
        //基础设施
        string Infrastructure = "";
        // Appends each selected value followed by a comma, e.g. ticking "a" and "b" gives "a,b,",
        // the format Page_Load splits again; with nothing ticked the list is "".
        for (int i = 0; i < cblInfrastructure.Items.Count; i++)
        {
            if (cblInfrastructure.Items[i].Selected == true)
            {
                Infrastructure += cblInfrastructure.Items[i].Value.ToString() + ",";
            }
        }
        bool TE_InfrastructureMust = CheckBox1.Checked;
        //室内设施
        string HouseInfrastructure = "";
        for (int j = 0; j < cblHouseInfrastructure.Items.Count; j++)
        {
            if (cblHouseInfrastructure.Items[j].Selected == true)
            {
                HouseInfrastructure += cblHouseInfrastructure.Items[j].Value.ToString() + ",";
            }
        }
        bool TE_HouseInfrastructureMust = CheckBox2.Checked;

        // The rent is truncated to an int, e.g. "1500.8" becomes 1500, while Page_Load displays it
        // with up to two decimals; the maximum rent is always sent as 0.
        int TE_HireMin = (int)float.Parse(this.txtHireMin.Text.Trim());
        int TE_HireMax = Convert.ToInt32(0);
        bool TE_HirePriceMust = CheckBox13.Checked;
        int TE_Validity = Convert.ToInt32(this.RadioButtonList1.SelectedValue);
        string TE_HireMinNum = this.ddlHireNum.SelectedValue;
        // Joins the two radio selections into the "first,second" pair that Page_Load splits back
        // into RadioButtonList3 and RadioButtonList4.
        string RadioDiscount = RadioButtonList3.SelectedValue + "," + RadioButtonList4.SelectedValue;
        // The supplementary text is stored HTML-encoded, e.g. "<b>" is saved as "&lt;b&gt;".
        string TE_HireContent = Server.HtmlEncode(txtContent.Text);//补充内容
        //周边条件
        string School = txtSchool.Text.Trim();
        string Park = txtPark.Text.Trim();
        string Ground = txtGround.Text.Trim();
        string Bus = txtBus.Text.Trim();
        string Street = txtStreet.Text.Trim();
        //YX_GetPinYin 类实现小区地址的汉语拼音（姓名）的缩写
        string SQP = QPY.ToPinYin(TE_SmallArea);//全拼
        string TE_SmallPinYin = PY.GetPinYin(TE_SmallArea);//首字母拼音
        string TE_Type;
        string TE_Title=tbTitle.Text;
        int TE_Guard = Convert.ToInt32(ddGuard.SelectedValue);
        int TE_Terrace = Convert.ToInt32(ddTerrace.SelectedValue);
        int TE_GuardB = Convert.ToInt32(ddGuardB.SelectedValue);
        int TE_TerraceB = Convert.ToInt32(ddTerraceB.SelectedValue);
        // An empty profile type falls back to the personal rent-wanted label; a null type is not
        // equal to "" and is passed on as null.
        if (Profile.TE_Type == "")
        {
            TE_Type = "个人求租";
        }
        else
        {
            TE_Type = Profile.TE_Type;
        }
        string HireContainMore = this.RadioButtonList2.SelectedValue;

        // PublishNums is always false and PublishTime is the server's current local time.
        bool PublishNums = false;
        DateTime PublishTime = DateTime.Now;
        // Sends the count Page_Load placed in lblModifyNum plus one, e.g. 4 is saved as 5;
        // non-numeric label text would throw here.
        int TE_ModifyNum = Convert.ToInt32(lblModifyNum.Text) + 1;

        // Read again from the query string; Page_Load's ownership check has already run for this
        // same value on this request.
        string TE_BianHao = Convert.ToString(Page.Request.QueryString["TE_BianHao"]);//获得房源编号

        //实例化一个类
        cylaRex.BLL.YX_User bllUser = new cylaRex.BLL.YX_User();
        // All values are passed by position, so their order here has to match the parameter order
        // of YX_UpdateGeRenQZ.
        bllUser.YX_UpdateGeRenQZ(TE_BianHao, TE_SmallArea, TE_SmallAreaMust, Area_ID, Area_IDMust, TE_HouseType, TE_IDMust,
                                    TE_HouseHoldA, TE_HouseOfficeA, TE_HouseHoldB, TE_HouseOfficeB, TE_HOMust,
                                    TE_SizeMin, TE_SizeMax, TE_SizeMust,
                                    TE_FloorMin, TE_FloorMax, TE_FloorMust,
                                    TE_Elevator, TE_ElevatorMust,
                                    TE_HouseForward, TE_ForwardMust,
                                    TE_RepairDegree, TE_RepairDegreeMust,
                                    Infrastructure, HouseInfrastructure, TE_InfrastructureMust, TE_HouseInfrastructureMust,
                                    TE_HireMin, TE_HireMax, TE_HirePriceMust, TE_Validity, TE_HireMinNum, RadioDiscount,
                                    TE_HireContent,
                                    School, Park, Ground, Bus, Street,
                                    SQP, TE_SmallPinYin,
                                    TE_Type, HireContainMore, PublishNums, PublishTime, TE_ModifyNum);
        BindGridView bindgv = new BindGridView();
        // Called after every save with the fixed shared-with-room value and this listing's number,
        // whatever RadioButtonList2 holds.
        bindgv.TJFYTuPianCL("合租有房", TE_BianHao);
    }
    /// <summary>
    /// Copies the chosen community's text into the address box, then looks up that community's
    /// Area_ID in YX_XiaoQu by detail address and selects it in ddlArea.
    /// </summary>
    protected void ddlSmoallArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.txtSmoallArea.Text = this.ddlSmoallArea.SelectedItem.Text;
        SqlConnection sqlConn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
        try
        {
            sqlConn.Open();
        }
        catch (Exception)
        {
            Response.Write("<script>alert('打开数据库连接失败！');</script>");
        }
        SqlCommand sqlComm = new SqlCommand("select Area_ID from YX_XiaoQu where SA_DetailAddress=@SA_DetailAddress", sqlConn);
        sqlComm.Parameters.AddWithValue("@SA_DetailAddress", this.ddlSmoallArea.SelectedValue ?? string.Empty);
        try
        {
            // ExecuteScalar gives null when no community matches, and Convert.ToString turns that
            // into "", so the length test leaves ddlArea unchanged.
            string id = Convert.ToString(sqlComm.ExecuteScalar());
            if (id.Length > 0)
            {
                this.ddlArea.SelectedValue = id;
            }
        }
        catch (Exception)
        {
            Response.Write("<script>alert('读取数据库中的小区地址时失败！');</script>");
        }
        finally
        {
            sqlConn.Close();
        }
    }
    /// <summary>
    /// Binds the options for whereColumn first, then ticks each item whose value exactly equals one
    /// of strs (case-sensitive); values with no matching item are ignored.
    /// </summary>
    private void checkboxlist_bind(string[] strs, CheckBoxList checkbox, string whereColumn)
    {
        this.CheckBoxList_Bind(whereColumn, checkbox);
        for (int i = 0; i < checkbox.Items.Count; i++)
        {
            for (int j = 0; j < strs.Length; j++)
            {
                if (checkbox.Items[i].Value.ToString() == strs[j].ToString())
                {
                    checkbox.Items[i].Selected = true;
                }
            }
        }
    }
    /// <summary>
    /// Loads the yx_sheshi rows of one IF_Type and uses IF_Content as both text and value, so saved
    /// lists are matched by their content text.
    /// </summary>
    public void CheckBoxList_Bind(string whereCloumn, CheckBoxList checkbox)
    {
        SqlConnection sqlcon = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            sqlcon.Open();
        }
        catch (Exception)
        {
            Response.Write("<script>alert('打开数据库连接失败！');</script>");
        }
        SqlCommand sqlcom = new SqlCommand("select * from yx_sheshi where IF_Type=@IF_Type", sqlcon);
        sqlcom.Parameters.AddWithValue("@IF_Type", whereCloumn ?? string.Empty);
        SqlDataReader sqlcomReader = sqlcom.ExecuteReader();
        checkbox.DataSource = sqlcomReader;
        checkbox.DataTextField = "IF_Content";
        checkbox.DataValueField = "IF_Content";
        checkbox.DataBind();
        // DataBind has read the whole reader by this point, so closing the connection afterwards
        // leaves the bound items in place.
        sqlcon.Close();
    }
    /// <summary>
    /// Opens the add-picture box and upload form unless DataList1 already shows 3 or more pictures,
    /// in which case it alerts and returns with the panels unchanged.
    /// </summary>
    protected void Button3_Click(object sender, EventArgs e)
    {
        //图片数量达到上限时不能继续添加
        if (DataList1.Items.Count >= 3)
        {
            Response.Write("<script>alert('对不起，一条房源只能最多上传10张图片！只有将原来的图片删除才能继续上传！');</script>");
            return;
        }
        Panel3.Visible = true; //显示出 增加图片的 panel 盒子
        Panel1.Visible = true;
        Button3.Visible = false;
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The upload passes three gates in turn: a chosen file, an allowed extension, then the
        // CheckBytes size test; each failing gate writes an alert and resets the panels.
        if (FUImage.PostedFile.FileName.Length > 0)
        {
            if (cylaRex.Web.UpFile.IsAllowedExtension(FUImage))
            {
                if (cylaRex.Web.UpFile.CheckBytes(FUImage.PostedFile.ContentLength))
                {
                    //计算文件名
                    string TP_Name = "CS" + Convert.ToString(Profile.U_ID) + Convert.ToString(Profile.U_ID) + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString() + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString() + System.DateTime.Now.Millisecond.ToString();
                    string fn1 = System.IO.Path.GetFileName(FUImage.PostedFile.FileName);
                    // The session id and original file name are appended to the generated name;
                    // fn0 with the "src" prefix is the raw file as uploaded and fn2 the name
                    // handed to the later image steps.
                    string fn2 = TP_Name + Session.SessionID + fn1;
                    string fn0 = "src" + fn2;
                    string path1 = Server.MapPath("../../Upload/");
                    FUImage.SaveAs(path1 + fn0);
                    // ThumbnailImage is given the raw file and ReducedImage the path built from
                    // fn2; DrawImg is then pointed at the same Upload directory and fn2 with a
                    // text string and water.bmp before DealImage runs.
                    this.uF.ThumbnailImage(path1 + fn0);//处理上传的图片
                    this.uF.ReducedImage(0.9, path1 + fn2);
                    cylaRex.Web.DrawImg bigPic = new cylaRex.Web.DrawImg();
                    bigPic.PublicWorkingDirectory = Server.MapPath("../../Upload/");
                    bigPic.PublicImageName = fn2;
                    bigPic.PublicFontString = "易想房产网";
                    bigPic.PublicImageWater = "water.bmp";
                    bigPic.DealImage();

                    GC.Collect();
                    //获得userHostAddress
                    string TP_IP = Request.UserHostAddress.ToString();
                    BindGridView bindgv = new BindGridView();
                    // TJTPTuPianCL receives the listing number before the new picture row is
                    // inserted by UpImage.
                    bindgv.TJTPTuPianCL(Convert.ToString(Page.Request.QueryString["TE_BianHao"]));
                    // The name stored in YX_TuPian is fn2 with "_finally.jpg" appended, not fn0 or
                    // fn2 as they stand.
                    if (UpImage(Profile.TE_Type, fn2 + "_finally.jpg", Convert.ToString(Page.Request.QueryString["TE_BianHao"]), TP_IP, Profile.U_Name))
                    {
                        Response.Write("<script>alert('图片上传成功！');</script>");
                        Button3.Text = "再传一张";
                        Button3.Visible = true;
                        Panel3.Visible = true;
                        Panel2.Visible = true;//显示出datalist panel
                        Panel1.Visible = false;
                    }
                    else
                    {
                        Response.Write("<script>alert('存储数据库失败！');</script>");
                        Button3.Text = "重新上传";
                        Button3.Visible = true;
                        Panel3.Visible = true;
                        Panel2.Visible = true;//显示出datalist panel
                        Panel1.Visible = false;
                    }
                    //绑定datalist
                    bindDataList();
                    Panel3.Visible = true; //显示出 增加图片的 panel 盒子
                    Panel1.Visible = false;
                }
                else
                {
                    Response.Write("<script>alert('对不起，图片大小超过了2M！请您重新上传！');</script>");
                    Button3.Text = "重新上传";
                    Button3.Visible = true;
                    Panel3.Visible = true;
                    Panel2.Visible = true;//显示出datalist panel
                    Panel1.Visible = false;
                }
            }
            else
            {
                Response.Write("<script>alert('对不起，系统繁忙，图片上传失败！请您重新上传！');</script>");
                Button3.Text = "重新上传";
                Button3.Visible = true;
                Panel3.Visible = true;
                Panel2.Visible = true;//显示出datalist panel
                Panel1.Visible = false;
            }
        }
        else
        {
            Response.Write("<script>alert('请您选择图片！');</script>");
            Panel3.Visible = true; //显示出 增加图片的 panel 盒子
            Panel2.Visible = true;//显示出datalist panel
            Panel1.Visible = true;
        }
    }
    /// <summary>
    /// For the shared-with-room value shows the add-picture box and hides the upload form; any
    /// other value hides Panel3 and leaves Panel1 and Panel2 as they were.
    /// </summary>
    private void visibleofpanel(string visible)
    {
        if (visible == "合租有房")
        {
            Panel3.Visible = true;
            Panel1.Visible = false;
            return;
        }
        this.Panel3.Visible = false;
    }
    /// <summary>
    /// Binds every YX_TuPian row whose TP_BianHao equals the query's TE_BianHao to DataList1; a
    /// missing query value is matched as "".
    /// </summary>
    private void bindDataList()
    {
        SqlConnection sqlCon = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            sqlCon.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        //绑定datalist
        SqlCommand sqlComm = new SqlCommand("select * from YX_TuPian where TP_BianHao=@TP_BianHao", sqlCon);
        sqlComm.Parameters.AddWithValue("@TP_BianHao", Convert.ToString(Page.Request.QueryString["TE_BianHao"]) ?? string.Empty);
        try
        {
            SqlDataReader sqlDataR = sqlComm.ExecuteReader();
            this.DataList1.DataSource = sqlDataR;
            this.DataList1.DataBind();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取数据库中的图片信息失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            sqlCon.Close();
        }
    }
    //把图片存储到数据库中
    private bool UpImage(string TP_Type, string TP_Name, string TP_BianHao, string TP_IP, string TP_UpLoaderName)
    {
        SqlConnection sqlCon = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            sqlCon.Open();
        }
        catch (Exception)
        {
            Response.Write("<script>alert('数据库连接失败！');</script>");
        }
        SqlCommand sqlComm = new SqlCommand("YX_InsertTuPian", sqlCon);
        sqlComm.CommandType = CommandType.StoredProcedure;
        sqlComm.Parameters.Add("@TP_Type", SqlDbType.VarChar, 50).Value = TP_Type;
        sqlComm.Parameters.Add("@TP_Name", SqlDbType.VarChar, 100).Value = TP_Name;
        sqlComm.Parameters.Add("@TP_BianHao", SqlDbType.VarChar, 50).Value = TP_BianHao;
        sqlComm.Parameters.Add("@TP_IP", SqlDbType.VarChar, 20).Value = TP_IP;
        sqlComm.Parameters.Add("@TP_UpLoaderName", SqlDbType.VarChar, 50).Value = TP_UpLoaderName;
        try
        {
            sqlComm.ExecuteNonQuery();
            return true;
        }
        catch
        {
            return false;
        }
        finally
        {
            sqlCon.Close();
        }
    }
    /// <summary>
    /// Picking the shared-with-room value shows the picture list and add box with the upload form
    /// hidden; any other value hides both the list and the add box.
    /// </summary>
    protected void RadioButtonList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.RadioButtonList2.SelectedValue == "合租有房")
        {
            Panel3.Visible = true; //显示出 增加图片的 panel 盒子
            Panel2.Visible = true;//显示出datalist panel
            Panel1.Visible = false;
        }
        else
        {
            this.Panel2.Visible = false;//隐藏 datalist panel
            this.Panel3.Visible = false; //隐藏 增加图片的 panel 盒子
        }
    }
    protected void btnReWrite_Click(object sender, EventArgs e)
    {
        // Leaves for the listing manager without saving anything.
        Response.Redirect("YX_ManagerBrothel.aspx");
    }
    /// <summary>
    /// Deletes the YX_TuPian row of each ticked item by the DataKeys entry at the same index, so
    /// DataList1 must still hold the items and keys bound on the earlier request.
    /// </summary>
    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        SqlConnection sqlCon = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            sqlCon.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        for (int i = 0; i < DataList1.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)this.DataList1.Items[i].FindControl("CheckBox14");
            if (cb.Checked == true)
            {
                SqlCommand sqlComm = new SqlCommand("delete from YX_TuPian where TP_ID=@TP_ID", sqlCon);
                sqlComm.Parameters.AddWithValue("@TP_ID", DataList1.DataKeys[i]);
                try
                {
                    sqlComm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // A failed delete alerts and the loop goes on to the next ticked item.
                    Response.Write("<script>alert('对数据库的操作失败，详细信息:" + ex.Message.ToString() + "');</script>");
                }
            }
        }
        sqlCon.Close();
        // Rebinds after all deletes so the list drops the removed pictures.
        bindDataList();
    }
}
