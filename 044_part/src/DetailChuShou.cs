/*
 * Renders the detail page for one sale listing by filling a text template, and also answers two
 * small form posts sent to the same URL. Page_Load first checks for a booking post, which
 * HouseBespeak saves, and then for a review post, which goes to Comment. Either post writes a
 * short plain-text reply and ends the response. Otherwise, on a first load, bindDataList sets the
 * picture markup and a stored procedure fills the protected string fields, with SelectAreaName and
 * bindUser filling the area and publisher fields. Those fields then replace {$...$} placeholders
 * in the template, which goes through the tag passes and is written out; on a postback the data
 * reads are skipped and the fields keep their defaults.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class DetailChuShou : System.Web.UI.Page
{

    /// <summary>
    /// Each field starts as an empty string, so if no listing row is found or a read fails partway,
    /// the placeholders not yet filled are replaced with an empty string.
    /// </summary>
    protected string Number = ""; //楼盘编号
    protected string Area = ""; //楼盘地区
    protected string HousePrice = ""; //出售价格
    protected string AreaSize = ""; //建筑面积
    protected string FX = ""; //房型
    protected string GiveAreaSize = ""; //赠送面积
    protected string HouseFloor = ""; //所在楼层/总楼层
    protected string Belong = ""; //楼盘归属
    protected string BuildingYear = ""; //建筑年代
    protected string HouseTypes = ""; //建筑类型
    protected string RepairDegree = ""; //装修程度
    protected string HouseStruct = ""; //建筑结构
    protected string YuYue = "";//预约时间
    protected string HouseWall = ""; //外墙材料
    protected string TiHu = ""; //梯户比例
    protected string HouseUse = ""; //房屋用途
    protected string Fee = "";//物业费
    protected string NearSchool = "";//附近学校
    protected string NearPark = "";//附近公园
    protected string YiLiao = "";//医疗设施
    protected string ShangYe = "";//商业设施
    protected string Infrastructure = "";//设施装备
    protected string ParkingNum = ""; //车位数
    protected string Club = ""; //会所
    protected string SmoallArea = ""; //产证面积
    /// <summary>
    /// These image defaults stay in place unless bindDataList finds at least one picture row for
    /// the listing number.
    /// </summary>
    protected string imgUrl = "UpLoad/default.gif";
    protected string Image1 = "<img src='UpLoad/default.gif' Height='256px' Width='450px' />";
    protected string imgList = "";
    protected string FixingRoom = "";//房间配备
    protected string Remarks = "";//备注说明
    protected string CompanyName = "";
    protected string Name = ""; //发布人姓名
    protected string Phone = ""; //发布人电话
    protected string Email = ""; //发布人邮箱

    protected void Page_Load(object sender, EventArgs e)
    {
        #region 购房预约代码
        //预约发布留言
        if (Request.Form["UserName"] != null && !Request.Form["UserName"].Trim().Equals(""))
        {
            // A booking post is recognised only by a non-blank UserName field, and it is checked
            // before anything else, so such a post never renders the page.
            string UserName = Request.Form["UserName"].Trim(); ;
            // Only UserName is tested, so the booking form must also post Tel, Email, QQ and
            // Content; if any of them is absent, Trim throws.
            string Tel = Request.Form["Tel"].Trim();
            string UserEmail = Request.Form["Email"].Trim();
            string QQ = Request.Form["QQ"].Trim();
            string Contents = Request.Form["Content"].Trim();
            //调用预约的函数
            HouseBespeak(UserName, Tel, UserEmail, QQ, Contents);
            Response.End();
        }
        #endregion
        #region 点评代码代码
        // A review is handled only when both the house ID and the review text are non-blank; the
        // six rating fields are read without that check, and a missing one is taken as empty.
        if (Request.Form["ID"] != null && !Request.Form["ID"].Trim().Equals("") && Request.Form["content"] != null && !Request.Form["content"].Trim().Equals(""))
        {
            //交通评论
            string jiaotong = (Request.Form["jiaotong"] ?? "").Trim();
            //物业评论
            string wuye = (Request.Form["wuye"] ?? "").Trim();
            //售价评论
            string shoujia = (Request.Form["shoujia"] ?? "").Trim();
            //地段评论
            string diduan = (Request.Form["diduan"] ?? "").Trim();
            //环境评论
            string huanjing = (Request.Form["huanjing"] ?? "").Trim();
            //配套评论
            string peitao = (Request.Form["peitao"] ?? "").Trim();
            //内容
            string content = Request.Form["content"].Trim();
            //楼盘ＩＤ
            string ID = Request.Form["ID"].Trim();

            // shoujia is read third but passed sixth to match Comment's parameter order, so
            // diduan, huanjing and peitao each move up one place.
            Comment(jiaotong, wuye, diduan, huanjing, peitao, shoujia, content,ID);
            // Ending here makes the review reply the whole response body.
            Response.End();
        }
        #endregion
        YXSQL Exsql = new YXSQL();
        // The listing number comes from the House_BianHao query key; bindDataList and HouseBespeak
        // read the same key themselves rather than using this variable.
        string BianHao = System.Convert.ToString(this.Page.Request.QueryString["House_BianHao"]);
        if (!IsPostBack)
        {
            // Pictures load first on their own connection, so the image fields are filled even
            // when the listing row is missing.
            bindDataList();
            SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                // If Open fails, an alert script is written and execution goes on; ExecuteReader
                // then throws and the catch below writes a second alert.
                con.Open();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('打开数据库连接失败！');</script>");

            }
            SqlCommand cmd = new SqlCommand("YX_SelectChuShou", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@House_BianHao", SqlDbType.VarChar, 50).Value = BianHao;
            try
            {
                SqlDataReader dr = cmd.ExecuteReader();
                // Read is called once, so only the first row returned by YX_SelectChuShou is used;
                // with no row every field keeps its default and the page still renders.
                if (dr.Read())
                {
                    Number = dr["House_BianHao"].ToString();
                    // The area name is looked up by ID on a separate connection, and Area stays
                    // empty when the lookup finds no name.
                    SelectAreaName(dr["Area_ID"].ToString());
                    // The all-# format drops trailing zeros and a leading zero: 120.00 gives 120,
                    // 89.50 gives 89.5, 0.5 gives .5 and 0 gives an empty string. A NULL column
                    // makes Convert.ToDecimal throw, so the fields after it stay empty and the
                    // catch writes an alert.
                    AreaSize = Convert.ToDecimal(dr["House_Size1"]).ToString("####.##");
                    GiveAreaSize = Convert.ToDecimal(dr["House_Size2"]).ToString("####.##");
                    HouseTypes = dr["House_HouseType"].ToString();
                    HousePrice = Convert.ToDecimal(dr["House_InputPrice"]).ToString("####.##");
                    RepairDegree = dr["House_RepaiDegree"].ToString();
                    // The three counts are joined with unit characters, so 3, 2 and 1 give 3室2厅1卫.
                    FX = dr["House_RoomNum"].ToString() + "室" + dr["House_OfficeNum"].ToString() + "厅" + dr["House_WashNum"].ToString() + "卫";
                    //基础信息
                    HouseUse = dr["House_Use"].ToString();
                    // Floor and total floor form a pair such as 5/18.
                    HouseFloor = dr["House_Floor"].ToString() + "/" + dr["House_TotalFloor"].ToString();
                    Belong = dr["House_Right"].ToString();
                    BuildingYear = dr["House_BuildYear"].ToString();
                    Infrastructure = dr["House_RoomSetting"].ToString();
                    FixingRoom = dr["House_RoomFixing"].ToString();
                    Remarks = dr["House_PouseOwnerMemo"].ToString();
                    HouseStruct = dr["House_Structure"].ToString();
                    HouseWall = dr["House_ExternalWall"].ToString();
                    ParkingNum = dr["House_StopCar"].ToString();
                    TiHu = dr["House_CellCount"].ToString();
                    // The fee amount is formatted like the areas, and the House_ServiceexPress
                    // text is appended straight after it with no separator.
                    Fee = Convert.ToDecimal(dr["House_ServicePrice"]).ToString("####.##") + dr["House_ServiceexPress"].ToString();
                    SmoallArea = dr["House_CloseArea"].ToString();
                    Club = dr["House_Chamber"].ToString();
                    //周边情况
                    NearSchool = dr["House_School"].ToString();
                    NearPark = dr["House_Garden"].ToString();
                    ShangYe = dr["House_Buslineinfo"].ToString();
                    YiLiao = dr["House_YiLiao"].ToString();

                    //经纪人的相关信息
                    bindUser(Convert.ToInt32(dr["U_ID"].ToString()), dr["House_Type"].ToString());


                    // bindUser above runs while this reader is still open, which works because it
                    // uses its own connection; U_ID must convert to an int, and House_Type chooses
                    // its query. Hit is called only after a row was read, with that row's listing
                    // number.
                    TuPianChuLi.BindGridView ee = new TuPianChuLi.BindGridView();
                    ee.Hit("出售", dr["House_BianHao"].ToString());
                }

            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('读取数据库中的房屋出售信息时失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            finally
            {
                // Closing the connection also closes the reader left open above.
                con.Close();
            }
        }
        Exsql.Open();
        // From here the code runs on every request that was not ended above, postbacks included,
        // using whatever the fields hold at this point.
        string reStr = "";
        CylaRexCMS Exweb = new CylaRexCMS();
        // Each Replace below swaps every occurrence of one placeholder in the template text, and
        // plain values are HTML-encoded as they go in.
        reStr = Exweb.GetMob("UserHouserContent", Exweb.TemplateID());
        //个人信息列表的嵌入
        reStr = reStr.Replace("{$Area$}", HttpUtility.HtmlEncode(Area));
        reStr = reStr.Replace("{$HousePrice$}", HttpUtility.HtmlEncode(HousePrice));
        reStr = reStr.Replace("{$AreaSize$}", HttpUtility.HtmlEncode(AreaSize));
        reStr = reStr.Replace("{$FX$}", HttpUtility.HtmlEncode(FX));
        reStr = reStr.Replace("{$GiveAreaSize$}", HttpUtility.HtmlEncode(GiveAreaSize));

        reStr = reStr.Replace("{$HouseFloor$}", HttpUtility.HtmlEncode(HouseFloor));
        reStr = reStr.Replace("{$Belong$}", HttpUtility.HtmlEncode(Belong));
        reStr = reStr.Replace("{$BuildingYear$}", HttpUtility.HtmlEncode(BuildingYear));
        reStr = reStr.Replace("{$HouseTypes$}", HttpUtility.HtmlEncode(HouseTypes));
        reStr = reStr.Replace("{$RepairDegree$}", HttpUtility.HtmlEncode(RepairDegree));
        reStr = reStr.Replace("{$HouseStruct$}", HttpUtility.HtmlEncode(HouseStruct));
        reStr = reStr.Replace("{$Number$}", HttpUtility.HtmlEncode(Number));
        reStr = reStr.Replace("{$YuYue$}", HttpUtility.HtmlEncode(YuYue));
        reStr = reStr.Replace("{$HouseWall$}", HttpUtility.HtmlEncode(HouseWall));
        reStr = reStr.Replace("{$TiHu$}", HttpUtility.HtmlEncode(TiHu));
        reStr = reStr.Replace("{$HouseUse$}", HttpUtility.HtmlEncode(HouseUse));
        reStr = reStr.Replace("{$Fee$}", HttpUtility.HtmlEncode(Fee));
        reStr = reStr.Replace("{$NearSchool$}", HttpUtility.HtmlEncode(NearSchool));
        reStr = reStr.Replace("{$NearPark$}", HttpUtility.HtmlEncode(NearPark));
        reStr = reStr.Replace("{$YiLiao$}", HttpUtility.HtmlEncode(YiLiao));
        reStr = reStr.Replace("{$ShangYe$}", HttpUtility.HtmlEncode(ShangYe));
        reStr = reStr.Replace("{$Infrastructure$}", HttpUtility.HtmlEncode(Infrastructure));
        reStr = reStr.Replace("{$ParkingNum$}", HttpUtility.HtmlEncode(ParkingNum));
        reStr = reStr.Replace("{$Club$}", HttpUtility.HtmlEncode(Club));
        reStr = reStr.Replace("{$SmoallArea$}", HttpUtility.HtmlEncode(SmoallArea));
        //图片的嵌入
        reStr = reStr.Replace("{$imgUrl$}", HttpUtility.HtmlEncode(imgUrl));
        // Image1 and imgList go in unencoded because they already hold markup; the file names
        // inside them were encoded when bindDataList built them.
        reStr = reStr.Replace("{$Image1$}", Image1);
        reStr = reStr.Replace("{$imgList$}", imgList);
        reStr = reStr.Replace("{$FixingRoom$}", HttpUtility.HtmlEncode(FixingRoom));
        reStr = reStr.Replace("{$Remarks$}", HttpUtility.HtmlEncode(Remarks));
        //发布人信息的嵌入
        reStr = reStr.Replace("{$Name$}", HttpUtility.HtmlEncode(Name));
        reStr = reStr.Replace("{$Phone$}", HttpUtility.HtmlEncode(Phone));
        reStr = reStr.Replace("{$Email$}", HttpUtility.HtmlEncode(Email));
        reStr = reStr.Replace("{$CompanyName$}", HttpUtility.HtmlEncode(CompanyName));

        #region 标签转换
        // Each pass works on the previous pass's output, and the second GetStaticTag and
        // ReplaceHtmlTag pair runs over what the first pair produced, so text those calls leave
        // behind is processed once more.
        reStr = Exweb.GetUserTag(reStr);
        reStr = Exweb.GetStaticTag(reStr);
        reStr = Exweb.ReplaceHtmlTag(reStr);
        reStr = Exweb.GetStaticTag(reStr);
        reStr = Exweb.ReplaceHtmlTag(reStr);
        #endregion
        //输出
        Response.Write(reStr.ToString());

    }
    /// <summary>
    /// 地域信息
    /// </summary>
    /// <param name="Area_ID"></param>
    private void SelectAreaName(string Area_ID)
    {
        //建立数据库连接
        SqlConnection con2 = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
        // This lookup uses the cylaRex connection string from configuration instead of
        // YXSQL.SQLConnString, which the other reads in this class use.
        try
        {
            con2.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        //定义Sql语句
        SqlCommand cmd2 = new SqlCommand("select Area_Name from YX_QuYu where Area_ID=@Area_ID", con2);
        // A null Area_ID becomes an empty string, so the parameter always has a value to send.
        cmd2.Parameters.AddWithValue("@Area_ID", Area_ID ?? "");
        try
        {
            // Convert.ToString turns both a missing row (null) and a NULL column (DBNull) into an
            // empty string, so the length check below covers both cases.
            string strName = Convert.ToString(cmd2.ExecuteScalar());
            // Area is overwritten only with a non-empty name, so an unknown ID leaves it empty.
            if (strName.Length > 0)
            {
                Area = strName;
            }

        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取房屋出售信息中的区域信息时发生错误！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            con2.Close();
        }
    }
    /// <summary>
    /// 读取房屋出售信息的图片
    /// </summary>
    private void bindDataList()
    {
        //建立数据库连接
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            con.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        //定义Sql语句
        SqlCommand cmd2 = new SqlCommand("select TP_Name,tp_id from YX_TuPian where TP_BianHao=@TP_BianHao order by tp_id desc", con);
        // The listing number is read straight from the query string; when the key is absent, the
        // query runs with an empty string.
        cmd2.Parameters.AddWithValue("@TP_BianHao", this.Page.Request.QueryString["House_BianHao"] ?? "");
        try
        {
            // ExecuteScalar returns TP_Name from the first row, and because tp_id is sorted
            // descending, that is the picture with the highest tp_id.
            string strImgUrl = Convert.ToString(cmd2.ExecuteScalar());
            if (strImgUrl.Length > 0)
            {

                // imgUrl keeps the raw path and is encoded later during substitution, while Image1
                // is finished markup, so its file name is encoded here.
                imgUrl = ("UpLoad/" + strImgUrl);
                Image1 = "<img src=\"UpLoad/" + HttpUtility.HtmlEncode(strImgUrl) + "\" Height=\"256px\" Width=\"450px\" />";
            }
            // The same command runs again as a reader to list every picture, highest tp_id first.
            // With rows b.jpg (tp_id 7) and a.jpg (tp_id 3), Image1 uses b.jpg and imgList holds
            // b.jpg and then a.jpg, each followed by two line breaks.
            SqlDataReader dr = cmd2.ExecuteReader();
            while (dr.Read())
            {
                imgList += "<img src=\"UpLoad/" + HttpUtility.HtmlEncode(Convert.ToString(dr["TP_Name"])) + "\" Height=\"100px\" Width=\"200px\" /><br><br>";
            }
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
    /// 绑定发布留言人的相关信息
    /// </summary>
    /// <param name="U_ID"></param>
    /// <param name="House_Type"></param>
    private void bindUser(int U_ID, string House_Type)
    {
        //建立数据库连接
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            con.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }

        // House_Type chooses the query: 个人出售 reads yx_gerenyh, 中介出售 joins yx_jingjiren through
        // yx_agencycompanyshop to yx_agencycompanyreginfo to get ac_shopname, and any other value
        // reads yx_jingjiren alone. U_ID is an int, so only digits enter the SQL text.
        string SQL;
        //如果是个人出售则从个人用户表中读取信息
        if (House_Type == "个人出售")
            SQL = "select * from yx_gerenyh where u_id=" + U_ID + "";
        else if (House_Type == "中介出售")//如果是中介出售则从中介用户表中读取相关的信息
            SQL = "select a.*,c.ac_shopname from  yx_jingjiren a inner join yx_agencycompanyshop b on a.shopID=b.acs_id inner join yx_agencycompanyreginfo c on b.acs_agencyid=c.ac_acid  and a.u_id=" + U_ID + "";
        else  //经纪人出售则从经济人用户表中读取相关的信息
            SQL = "select * from yx_jingjiren where U_ID=" + U_ID + "";
        SqlCommand cmd2 = new SqlCommand(SQL, con);
        try
        {
            SqlDataReader dr = cmd2.ExecuteReader();
            // Only the first matching row is read; with none, Name, Phone and Email stay empty.
            if (dr.Read())
            {
                Name = dr["U_TureName"].ToString();
                Phone = dr["U_MobilePhone"].ToString();
                Email = dr["U_Email"].ToString();
                // Only the 中介出售 query selects ac_shopname, and reading that column from the other
                // result sets would throw, so the type is checked again here.
                if (House_Type == "中介出售")
                {
                    CompanyName = dr["ac_shopname"].ToString();
                }
            }
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取房屋求购信息中的区域信息时发生错误！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            con.Close();
        }
    }
    /// <summary>
    /// 预约信息保存
    /// </summary>
    /// <param name="UserName"></param>
    /// <param name="Tel"></param>
    /// <param name="Email"></param>
    /// <param name="QQ"></param>
    /// <param name="Contents"></param>
    private void HouseBespeak(string UserName, string Tel, string Email, string QQ, string Contents)
    {
        // errorstr becomes the reply text. A failed Open sets it here, but ExecuteNonQuery on the
        // unopened connection then throws, and the catch below replaces it with the failure
        // message.
        string errorstr = "";
        //建立数据库连接
        SqlConnection con = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            con.Open();
        }
        catch (Exception ex)
        {
            errorstr = "打开数据库连接失败！详细信息：" + ex.Message.ToString() + "";
        }
        // The house number comes from the query string, so the booking post must go to a URL that
        // still carries House_BianHao; without it, an empty string is stored.
        string houseID = System.Convert.ToString(Request.QueryString["House_BianHao"]);
        // Comment passes the same literal as its review type.
        string Type = "房屋出售";
        string IP = System.Convert.ToString(Request.UserHostAddress);
        string Name = UserName;
        string Content = Contents;
        string Phone = Tel;
        string parEmail = Email;
        string parQQ = QQ;
        //定义Sql语句
        string str = "insert yx_yuyue(House_BianHao,YY_Type,YY_IP,YY_Name,YY_Content,YY_Phone,YY_Email,YY_QQ) values (@House_BianHao,@YY_Type,@YY_IP,@YY_Name,@YY_Content,@YY_Phone,@YY_Email,@YY_QQ)";
        SqlCommand cmd = new SqlCommand(str, con);
        // Each value falls back to an empty string, so no C# null reaches AddWithValue, which
        // would leave the parameter without a value and make the insert fail.
        cmd.Parameters.AddWithValue("@House_BianHao", houseID ?? "");
        cmd.Parameters.AddWithValue("@YY_Type", Type);
        cmd.Parameters.AddWithValue("@YY_IP", IP ?? "");
        cmd.Parameters.AddWithValue("@YY_Name", Name ?? "");
        cmd.Parameters.AddWithValue("@YY_Content", Content ?? "");
        cmd.Parameters.AddWithValue("@YY_Phone", Phone ?? "");
        cmd.Parameters.AddWithValue("@YY_Email", parEmail ?? "");
        cmd.Parameters.AddWithValue("@YY_QQ", parQQ ?? "");
        try
        {
            cmd.ExecuteNonQuery();
            errorstr = "恭喜！预约成功！";
        }
        catch (Exception ex)
        {
            errorstr = "对不起，预约失败，详细信息：" + ex.Message.ToString() + "";
        }
        finally
        {
            con.Close();
        }
        // The reply is plain text, and Response.End stops the request here, so nothing after the
        // HouseBespeak call in Page_Load runs.
        Response.Write(errorstr);
        Response.End();
    }

    /// <summary>
    /// Passes the six ratings, the text, the fixed type 房屋出售 and the posted ID to pingLun, then
    /// writes one of two plain-text replies depending on the bool it returns; Page_Load ends the
    /// response afterwards.
    /// </summary>
    private void Comment(string jiaotong, string wuye, string diduan, string huanjing, string peitao, string shoujia, string content,string ID)
    {
        string inputContent = content;
        string inputtype = "房屋出售";
        string inputID =ID;


        TuPianChuLi.BindGridView ee = new TuPianChuLi.BindGridView();
        if (ee.pingLun(jiaotong, wuye, diduan, huanjing, peitao, shoujia, inputContent, inputtype, inputID))
        {
            Response.Write("点评成功！");
        }
        else
        {
            Response.Write("对不起，点评失败，请重试！");
        }
    }
}
