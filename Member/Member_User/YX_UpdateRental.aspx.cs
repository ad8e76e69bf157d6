/*
 * Lets a signed-in member edit one of their own rental listings, picked by the HR_BianHao query
 * value, and manage its pictures. Page_Load checks in YX_ChuZu that the listing belongs to
 * Profile.U_ID and ends the response if it does not. On first load it binds the picture list and
 * copies the row returned by the YX_SelectChuZu stored procedure into the form. Button2_Click
 * converts the controls and passes them to YX_UpdateGeRenCZ, then runs the picture helper. The
 * remaining handlers show the upload panel, upload, record, list and delete pictures, and rebind
 * DataList1 after each change.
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
using System.Data.SqlClient;
using cylaRex.Web;

public partial class Member_Member_User_YX_AddRental : System.Web.UI.Page
{
    /// <summary>
    /// Helpers whose results fill spyin and jpyin in Button2_Click; uF runs the thumbnail and
    /// reduction steps in Button1_Click.
    /// </summary>
    YX_GetPinYin PY = new YX_GetPinYin();
    YX_GetQuanPinYin QPY = new YX_GetQuanPinYin();
    private UpFile uF = new UpFile();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Hidden on each load, before the ownership check, so the panel shows only in the response
        // to Button3_Click or the no-file branch of Button1_Click.
        Panel1.Visible = false;
        ((Label)(Master.FindControl("Label1"))).Text = "修改房屋出租信息";
        String a;
        // a is null when HR_BianHao is missing. The check below then sends DBNull, matches no row
        // and redirects.
        a = Convert.ToString(this.Page.Request.QueryString["HR_BianHao"]);
        // Runs on every request, postbacks included, so the handlers below only execute for the
        // owner.
        if (Convert.ToInt32(YXSQL.ExecuteScalar(CommandType.Text, "select count(*) from YX_ChuZu where HR_BianHao=@HR_BianHao and U_ID=@U_ID", new SqlParameter("@HR_BianHao", (object)a ?? DBNull.Value), new SqlParameter("@U_ID", Profile.U_ID))) == 0)
        {
            Response.Write("<script>alert('对不起，这条信息不是您发布的！');window.location='YX_ManagerRental.aspx';</script>");
            // Response.End stops processing, so nothing is loaded for someone who does not own the
            // listing.
            Response.End();
        }
        if (!IsPostBack)
        {

            // Pictures are bound only on first load. Postbacks use the list restored from view
            // state until an upload or delete rebinds it.
            bindDataList();


            SqlConnection myConn = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                myConn.Open();
            }
            catch (Exception ee)
            {
                Response.Write("<script>alert('数据库连接失败！详细信息：" + ee.Message.ToString() + "');</script>");
            }
            SqlCommand myComm = new SqlCommand("YX_SelectChuZu", myConn);
            myComm.CommandType = CommandType.StoredProcedure;
            // This is only reached for an owner, so a matched a real listing number in the check
            // above.
            myComm.Parameters.Add("@HR_BianHao", SqlDbType.VarChar, 50).Value = a;
            try
            {
                SqlDataReader Reader;
                Reader = myComm.ExecuteReader();
                // Only the first returned row is used; with no row the form keeps its defaults.
                if (Reader.Read())
                {
                    
                    // Bound before the stored ticks are applied, since binding rebuilds the items.
                    CheckBoxList1.DataBind();
                    //区域地址
                    ddlArea.SelectedValue = Reader["Area_ID"].ToString();
                    txtSmoallArea.Text = Reader["HR_XiaoQuDZ"].ToString(); //小区
                    txtAddress.Text = Reader["HR_DetailAddress"].ToString();//具体地址
                    //基本结构
                    txtHouseHold.Text = Reader["HR_Household"].ToString();//厅数
                    txtHouseOffice.Text = Reader["HR_HouseOffice"].ToString();//卧数
                    txtHouseWash.Text = Reader["HR_Housewash"].ToString();//卫生间
                    txtYangTai.Text = Reader["HR_YangTai"].ToString();//阳台
                    txtHouseSize.Text = Reader["HR_HouseSize"].ToString();//面积
                    txtHouseFloor.Text = Reader["HR_Housefloor"].ToString();//楼层
                    txtHouseFloorTotol.Text = Reader["HR_HousefloorTotol"].ToString();//总层
                    ddlHouseRepairDegree.SelectedValue = Reader["HR_RepairDegree"].ToString();//装修程度
                    ddlHouseForward.SelectedValue = Reader["HR_Forward"].ToString();//朝向
                    //基础设施
                    string JiChu = Reader["HR_JiChuSS"].ToString();
                    string[] JiChuPo = JiChu.Split(',');
                    int b;
                    int c;
                    for (b = 0; b < CheckBoxList1.Items.Count; b++)
                    {
                        for (c = 0; c < JiChuPo.Length; c++)
                        {
                            if (CheckBoxList1.Items[b].Value == JiChuPo[c].ToString())
                                CheckBoxList1.Items[b].Selected = true;
                        }
                    }
                    rbtnlHireShort.SelectedValue = Reader["HR_HouseShortHireTime"].ToString();//租期
                    txtHirePrice.Text = Reader["HR_HouseHirePrice"].ToString();//租金
                    ddlHirePrivceUnit.SelectedValue = Reader["HR_HouseHirePriceUnit"].ToString();//单位
                    ddlFeePayWay.SelectedValue = Reader["HR_PayWay"].ToString();//支付方法
                    txtInTime.Text = Reader["HR_InTime"].ToString();//入住时间
                    txtYaJin.Text = Reader["HR_Deposit"].ToString();//押金
                    // The same restore is applied to chblBossPay from HR_BossPay; unlike
                    // CheckBoxList1, this list is not data-bound first.
                    string JianZhu = Reader["HR_BossPay"].ToString();
                    string[] JianZhuPo = JianZhu.Split(',');  //拆分字符串
                    int j;
                    int k;
                    for (j = 0; j < chblBossPay.Items.Count; j++)
                    {
                        for (k = 0; k < JianZhuPo.Length; k++)
                        {
                            if (chblBossPay.Items[j].Value == JianZhuPo[k].ToString())
                            {
                                chblBossPay.Items[j].Selected = true;//让checkbox自动选择
                            }
                        }

                    }
                    //周边设施
                    txtWuYeFei.Text = Reader["HR_Property"].ToString();//物业费
                    ddlWuYeFeiUnit.SelectedValue = Reader["HR_PropertyUnit"].ToString();//物业费单位
                    txtEducation.Text = Reader["HR_Education"].ToString();//教育
                    txtTraffic.Text = Reader["HR_Traffic"].ToString();//交通
                    txtMedical.Text = Reader["HR_Medical"].ToString();//医疗
                    txtBusiness.Text = Reader["HR_Bussiness"].ToString();//商业
                    txtTeShe.Text = Reader["HR_Features"].ToString(); //特色功能
                    //基本信息
                    if (Reader["HR_HaveKey"].ToString()=="True")//有无钥匙
                        rbtnlHaveKey.Items[0].Selected = true;
                    else
                        rbtnlHaveKey.Items[1].Selected = true;
                    rbtnlPubQiXian.SelectedValue = Reader["HR_PublishPeriod"].ToString();//发布期限
                    // The label keeps the stored edit count for Button2_Click to increment.
                    lblModifyNum.Text = Reader["HR_ModifyNum"].ToString(); //信息修改次数
                    DropDownList1.SelectedValue = Reader["HR_Use"].ToString();//房屋设施权属
                    
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('读取数据库中的房屋出租信息时发生如下错误：" + ex.Message + "');</script>");
            }
            finally
            {
                myConn.Close();
            }
        }
    }
    /// <summary>
    /// Converts every control to its column type and sends all values to YX_UpdateGeRenCZ in one
    /// call. Blank numeric text boxes become 0, and other non-numeric text makes Convert throw.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        // 修改房屋出租信息
        string HR_BianHao = Convert.ToString(this.Page.Request.QueryString["HR_BianHao"]);
        int Area_ID = Convert.ToInt32(ddlArea.SelectedValue);

        string HR_XiaoQuDZ = txtSmoallArea.Text.Trim();
        string HR_DetailAddress = txtAddress.Text.Trim();
        // For example, "" gives 0 and "2" gives 2; the same empty-means-zero rule applies to each
        // numeric text box here.
        int HR_Household = txtHouseHold.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseHold.Text.Trim());
        int HR_HouseOffice = txtHouseOffice.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseOffice.Text.Trim());
        int HR_HouseWash = txtHouseWash.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseWash.Text.Trim());
        int HR_YangTai = txtYangTai.Text.Trim() == "" ? 0 : Convert.ToInt32(txtYangTai.Text.Trim());
        float HR_Housesize = txtHouseSize.Text.Trim() == "" ? 0 : Convert.ToSingle(txtHouseSize.Text.Trim());
        int HR_HouseFloor = txtHouseFloor.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseFloor.Text.Trim());
        int HR_HouseFloorTotol = txtHouseFloorTotol.Text.Trim() == "" ? 0 : Convert.ToInt32(txtHouseFloorTotol.Text.Trim());
        string HR_RepairDegree = ddlHouseRepairDegree.SelectedValue;
        string HR_Forward = ddlHouseForward.SelectedValue;
        // Null when nothing is ticked; otherwise the values with a trailing comma, such as "1,3,",
        // the form Page_Load splits back.
        string HR_JiChuSS = null;
        int i;
        for (i = 0; i < CheckBoxList1.Items.Count; i++)
        {
            if (CheckBoxList1.Items[i].Selected)
            {
                HR_JiChuSS += CheckBoxList1.Items[i].Value + ",";
            }
        }
        string HR_CZqixian = rbtnlHireShort.SelectedValue;
        float HR_CZzujin = txtHirePrice.Text.Trim() == "" ? 0 : Convert.ToSingle(txtHirePrice.Text.Trim());
        string HR_CZdanwei = ddlHirePrivceUnit.SelectedValue;
        string HR_PayWay = ddlFeePayWay.SelectedValue;
        string HR_InTime = txtInTime.Text.Trim();//入住时间
        // Move-in time and deposit are passed on as trimmed text, not converted.
        string HR_Yajin = txtYaJin.Text.Trim();//押金
        int j;
        string HR_BossPay = null;
        for (j = 0; j < chblBossPay.Items.Count; j++)
        {
            if (chblBossPay.Items[j].Selected)
            {
                HR_BossPay += chblBossPay.Items[j].Value + ",";
            }
        }
        float HR_WuYeFei = txtWuYeFei.Text.Trim() == "" ? 0 : Convert.ToSingle(txtWuYeFei.Text.Trim());//物业费
        string HR_WuYeFeiUnit = ddlWuYeFeiUnit.SelectedValue;//物业费财务计算方式
        string HR_Education = txtEducation.Text.Trim();//教育
        string HR_Traffic = txtTraffic.Text.Trim();//交通
        string HR_Medical = txtMedical.Text.Trim();//医疗
        string HR_Bussiness = txtBusiness.Text.Trim();//商业
        string HR_TeSheGN = txtTeShe.Text.Trim();//特色功能
        // True when the first radio item is selected; Page_Load maps a stored "True" back to that
        // item.
        bool HR_HaveKey = rbtnlHaveKey.Items[0].Selected;
        int HR_FaBuQiXian = Convert.ToInt32(rbtnlPubQiXian.SelectedValue);//发布期限
        //添加拼音地址
        string spyin = QPY.ToPinYin(HR_XiaoQuDZ);
        string jpyin = PY.GetPinYin(HR_XiaoQuDZ);

        // Every edit is sent with HR_IsCheck set to false.
        Boolean HR_IsCheck = false;
        DateTime HR_ModifyDate = System.DateTime.Now;//信息修改时间
        // A stored count of 5 is saved as 6; non-numeric label text would make this throw.
        int HR_ModifyNum = Convert.ToInt32(lblModifyNum.Text) + 1;//信息修改次数

        String HR_Use = DropDownList1.SelectedValue;
        //修改出租资料
        cylaRex.BLL.YX_User BS = new cylaRex.BLL.YX_User();
        // The argument order must follow the business method's parameters exactly. Many adjacent
        // values share types, so a swap would still compile.
        BS.YX_UpdateGeRenCZ(HR_BianHao, Area_ID, HR_XiaoQuDZ, HR_DetailAddress,
        HR_Household, HR_HouseOffice, HR_HouseWash, HR_YangTai, HR_Housesize, HR_HouseFloor,
        HR_HouseFloorTotol, HR_RepairDegree, HR_Forward, HR_JiChuSS, HR_CZqixian,
        HR_CZzujin, HR_CZdanwei, HR_PayWay, HR_InTime, HR_Yajin,
        HR_BossPay, HR_WuYeFei, HR_WuYeFeiUnit, HR_Education, HR_Traffic, HR_Medical, HR_Bussiness, HR_TeSheGN,
        HR_HaveKey, HR_FaBuQiXian, spyin, jpyin, HR_ModifyDate, HR_ModifyNum,
        HR_IsCheck, HR_Use);
        TuPianChuLi.BindGridView gl = new TuPianChuLi.BindGridView();
        // Called after the update with the rental category label and the listing number.
        gl.TJFYTuPianCL("房屋出租", HR_BianHao);
    }
    /// <summary>
    /// Copies the chosen community's text and value into the two address boxes, then looks up that
    /// address's Area_ID and selects it in ddlArea.
    /// </summary>
    protected void ddlSmoallArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        txtSmoallArea.Text = ddlSmoallArea.SelectedItem.Text;
        txtAddress.Text = ddlSmoallArea.SelectedValue;
        //把文本框中的地址放入地址框

        SqlConnection myConn = new SqlConnection(ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
        try
        {
            myConn.Open();
        }
        catch (Exception)
        {
            Response.Write("<script>alert('打开数据库连接失败！');</script>");

        }
        SqlCommand myComm = new SqlCommand("select Area_ID from " +
               "YX_XiaoQu where SA_DetailAddress=@SA_DetailAddress", myConn);
        myComm.Parameters.AddWithValue("@SA_DetailAddress", ddlSmoallArea.SelectedValue ?? "");
        try
        {
            string myArea;
            // A null result (no row) and DBNull both convert to an empty string, so ddlArea only
            // changes when an area id is found.
            myArea = Convert.ToString(myComm.ExecuteScalar());
            if (myArea.Length > 0)
            {
                ddlArea.SelectedValue = myArea;
            }

        }
        catch (Exception)
        {

            Response.Write("<script>alert('修改数据库中的区域信息时失败！');</script>");

        }
        finally
        {
            myConn.Close();
        }
    }
    /// <summary>
    /// Shows the upload panel while fewer than three pictures are listed; at three or more it
    /// alerts and returns without showing it.
    /// </summary>
    protected void Button3_Click(object sender, EventArgs e)
    {
        if (DataList1.Items.Count >= 3)
        {
            Response.Write("<script>alert('对不起，一条房源只能最多上传10张图片！只有将原来的图片删除才能继续上传！');</script>");
            return;
        }
        Panel1.Visible = true;
        Button3.Visible = false;
    }
    /// <summary>
    /// Checks the chosen file, its extension and its size, then saves a src_ copy, thumbnails,
    /// reduces and watermarks it, records the row and rebinds the list. Each failure branch alerts
    /// and shows Button3 again.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {

        if (FUImage.PostedFile.FileName.Length > 0)
        {
            if (cylaRex.Web.UpFile.IsAllowedExtension(FUImage))
            {
                if (cylaRex.Web.UpFile.CheckBytes(FUImage.PostedFile.ContentLength))
                {
                    // Concatenates "CS", the user id twice and the unpadded date and time parts.
                    // User 12 gives "CS1212" followed by the year, month, day, hour, minute,
                    // second and millisecond digits.
                    String Tname =
                       "CS" +
                       System.Convert.ToString(Profile.U_ID) +
                       System.Convert.ToString(Profile.U_ID) +
                       System.DateTime.Now.Year.ToString() +
                       System.DateTime.Now.Month.ToString() +
                       System.DateTime.Now.Day.ToString() +
                       System.DateTime.Now.Hour.ToString() +
                       System.DateTime.Now.Minute.ToString() +
                       System.DateTime.Now.Second.ToString() +
                       System.DateTime.Now.Millisecond.ToString();

                    string ImgName, AduiName;
                    // Path.GetFileName strips any directory part from the client-supplied name.
                    ImgName = System.IO.Path.GetFileName(FUImage.PostedFile.FileName);
                    // The session id and original name are appended to the time-based prefix to
                    // form the stored file name.
                    AduiName = Tname + Session.SessionID + ImgName;
                    string ImgPath = Server.MapPath("../../Upload/");
                    // The raw upload keeps a src_ prefix, while ReducedImage is given the
                    // unprefixed name with factor 0.9.
                    FUImage.SaveAs(ImgPath + "src_" + AduiName);
                    uF.ThumbnailImage(ImgPath + "src_" + AduiName);//压缩上传的图片
                    uF.ReducedImage(0.9, ImgPath + AduiName);
                    DrawImg DrawWorker = new DrawImg();
                    DrawWorker.PublicWorkingDirectory = Server.MapPath("../../Upload/");
                    DrawWorker.PublicImageName = AduiName;
                    DrawWorker.PublicFontString = "示例房产网";
                    DrawWorker.PublicImageWater = "water.bmp";
                    DrawWorker.DealImage();
                    //处理水印结束
                    System.GC.Collect();
                    string YX_IP = Request.UserHostAddress.ToString();
                    TuPianChuLi.BindGridView tp = new TuPianChuLi.BindGridView();
                    tp.TJTPTuPianCL(Convert.ToString(this.Page.Request.QueryString["HR_BianHao"]));
                    // The row records AduiName with _finally.jpg appended and takes the picture
                    // type from Profile.HR_Type.
                    if (UpImage(Profile.HR_Type, AduiName + "_finally.jpg", Convert.ToString(this.Page.Request.QueryString["HR_BianHao"]), YX_IP, Profile.U_Name))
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
                    // Rebinding after either outcome keeps the three-picture check current.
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
            {  //不是图片文件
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
    /// Inserts one picture row through YX_InsertTuPian. It returns true when the call completes and
    /// false on any exception, closing the connection in each branch.
    /// </summary>
    private bool UpImage(string TP_Type, string TP_Name, string TP_BianHao, string TP_IP, string TP_UpLoaderName)
    {
        SqlConnection myConn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            myConn.Open();
        }
        catch (Exception)
        {
            Response.Write("<script>alert('数据库连接失败！');</script>");
        }
        //构造添加图片的数据库连接字符串
        SqlCommand myComm = new SqlCommand("YX_InsertTuPian", myConn);
        myComm.CommandType = CommandType.StoredProcedure;
        myComm.Parameters.Add("@TP_Type", SqlDbType.VarChar, 50).Value = TP_Type;
        myComm.Parameters.Add("@TP_Name", SqlDbType.VarChar, 100).Value = TP_Name;
        myComm.Parameters.Add("@TP_BianHao", SqlDbType.VarChar, 50).Value = TP_BianHao;
        myComm.Parameters.Add("@TP_IP", SqlDbType.VarChar, 20).Value = TP_IP;
        myComm.Parameters.Add("@TP_UpLoaderName", SqlDbType.VarChar, 50).Value = TP_UpLoaderName;
        try
        {
            myComm.ExecuteNonQuery();
            myConn.Close();
            return true;//添加图片成功
        }
        catch
        {
            myConn.Close();
            return false;//添加图片失败
        }
    }
    /// <summary>
    /// Binds DataList1 to the YX_TuPian rows for this listing number, sending a missing query value
    /// as an empty string. The reader is consumed by DataBind before the connection closes.
    /// </summary>
    private void bindDataList()
    {
        SqlConnection myConn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            myConn.Open();
        }
        catch (Exception eex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + eex.Message.ToString() + "');</script>");
        }
        SqlCommand myComm = new SqlCommand("select * from YX_TuPian where TP_BianHao=@TP_BianHao", myConn);
        myComm.Parameters.AddWithValue("@TP_BianHao", Convert.ToString(this.Page.Request.QueryString["HR_BianHao"]) ?? "");
        try
        {
            SqlDataReader myReader = myComm.ExecuteReader();
            DataList1.DataSource = myReader;
            DataList1.DataBind();//以上为构造数据连接
        }
        catch (Exception e2)
        {
            Response.Write("<script>alert('读取数据库中的图片信息失败！详细信息：" + e2.Message.ToString() + "');</script>");
        }
        finally
        {
            myConn.Close();
        }


    }
    /// <summary>
    /// Deletes each picture whose CHB box is ticked, keyed by the DataList key at the same index. A
    /// failure alerts for that row and the loop continues. The connection is closed in finally
    /// before bindDataList opens its own, and bindDataList only runs if something was deleted.
    /// </summary>
    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        SqlConnection myConn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            myConn.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }

        bool deleted = false;
        try
        {
            for (int rows = 0; rows < DataList1.Items.Count; rows++)
            {
                if (((CheckBox)(DataList1.Items[rows].FindControl("CHB"))).Checked)
                {
                    String mySql;
                    mySql = "delete from YX_TuPian where TP_ID=@TP_ID";
                    SqlCommand myComm = new SqlCommand(mySql, myConn);
                    myComm.Parameters.AddWithValue("@TP_ID", Convert.ToString(DataList1.DataKeys[rows]));
                    try
                    {
                        myComm.ExecuteNonQuery();
                        deleted = true;
                    }
                    catch (Exception e2)
                    {
                        Response.Write("<script>alert('对数据库的操作失败，详细信息:" + e2.Message.ToString() + "');</script>");
                    }
                }

            }
        }
        finally
        {
            myConn.Close();
        }
        if (deleted)
        {
            bindDataList();
        }


    }
}
