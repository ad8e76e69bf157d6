/*
 * Serves the detail page of one rental listing and also answers two form posts sent from it. A
 * post with ID and UserName stores a viewing request through HouseBespeak. A post with ID and
 * content stores a review through Comment. Each of these writes only a short text result and ends
 * the response. Otherwise bindDataList collects the pictures for the HR_BianHao query value. On
 * first load the YX_SelectChuZu procedure, SelectAreaName and bindUser then fill the protected
 * fields, which replace {$...$} placeholders in a template fetched through CylaRexCMS, and the
 * result is written straight to the response.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using TuPianChuLi;

public partial class DetailChuZu : System.Web.UI.Page
{
    /// <summary>
    /// These picture defaults stay when YX_TuPian has no row for the listing number; bindDataList
    /// overwrites them when one exists.
    /// </summary>
    protected string imgUrl = "UpLoad/default.gif";
    protected string Image1 = "<img src='UpLoad/default.gif' Height='256px' Width='450px' />";
    protected string imgList = "";
    protected string FixingRoom = "";
    protected string Remarks = "";
    /// <summary>
    /// Fields without an initializer stay null when nothing is found. HtmlEncode returns null for
    /// null, and String.Replace with a null replacement deletes the placeholder, so that spot of
    /// the page shows nothing.
    /// </summary>
    protected string Number;
    protected string Area;
    protected string HousePrice;
    protected string HouseRepairDegree;
    protected string HouseSize;
    protected string FX;
    protected string GiveAreaSize;
    protected string HouseFloor;
    protected string Belong;
    protected string BuildingYear;
    protected string HouseTypes;
    protected string RepairDegree;
    protected string HouseStruct;
    protected string Use;
    protected string PublishDate;
    protected string HouseForward;
    protected string WuYeFei;
    protected string JiChuSS;
    protected string Education;
    protected string Medical;
    protected string Business;
    protected string TeShe;
    protected string BossPay;
    protected string YuYue;
    protected string HouseWall;
    protected string TiHu;
    protected string HouseUse;
    protected string Fee;
    protected string NearSchool;
    protected string NearPark;
    protected string YiLiao;
    protected string ShangYe;
    protected string Infrastructure;
    protected string ParkingNum;
    protected string Club;
    protected string SmoallArea;
    protected string Name;
    protected string Phone;
    protected string Email;
    /// <summary>
    /// CompanyName starts empty and is filled only for listings of type "中介出租".
    /// </summary>
    protected string CompanyName = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // A viewing request is recognized by non-blank ID and UserName. The post must also carry
        // Tel, Email, QQ and Content, because each is trimmed directly.
        if (Request.Form["ID"] != null && !Request.Form["ID"].Trim().Equals("") && Request.Form["UserName"] != null && !Request.Form["UserName"].Trim().Equals(""))
        {
            string UserName = Request.Form["UserName"].Trim();
            string Tel = Request.Form["Tel"].Trim();
            string Emails = Request.Form["Email"].Trim();
            string QQ = Request.Form["QQ"].Trim();
            string Content = Request.Form["Content"].Trim();
            string id = Request.Form["ID"].Trim();
            HouseBespeak(UserName, Tel, Emails, QQ, Content, id);
            // Ending here keeps the page template from being appended after the plain-text result.
            Response.End();
            return;

        }
        // A review is recognized by non-blank ID and content, and must also carry the six rating
        // fields, which are trimmed directly. A post that also has UserName is taken by the branch
        // above instead.
        if (Request.Form["ID"] != null && !Request.Form["ID"].Trim().Equals("") && Request.Form["content"] != null && !Request.Form["content"].Trim().Equals(""))
        {
            string jiaotong = Request.Form["jiaotong"].Trim();
            string wuye = Request.Form["wuye"].Trim();
            string shoujia = Request.Form["shoujia"].Trim();
            string diduan = Request.Form["diduan"].Trim();
            string huanjing = Request.Form["huanjing"].Trim();
            string peitao = Request.Form["peitao"].Trim();
            string content = Request.Form["content"].Trim();
            string ID = Request.Form["ID"].Trim();
            // shoujia is read third above but passed sixth, which is where Comment's parameter
            // list expects it.
            Comment(jiaotong, wuye, diduan, huanjing, peitao, shoujia, content, ID);
            Response.End();
            return;

        }
        string HR_BianHao = System.Convert.ToString(this.Page.Request.QueryString["HR_BianHao"]);
        // Pictures load on every request, postbacks included, and before the listing query, so
        // imgUrl, Image1 and imgList are ready when the template is filled.
        bindDataList();

        if (!IsPostBack)
        {
            SqlConnection myConn = new SqlConnection(YXSQL.SQLConnString);
            // A failed Open only writes an alert script and carries on. ExecuteReader below then
            // throws on the closed connection, and the second catch reports it.
            try
            {
                myConn.Open();
            }
            catch (Exception exp)
            {
                Response.Write("<script>alert('数据库连接失败！');</script>");
            }
            SqlCommand myCommand = new SqlCommand("YX_SelectChuZu", myConn);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@HR_BianHao", SqlDbType.VarChar, 50).Value = HR_BianHao;
            try
            {
                SqlDataReader dr = myCommand.ExecuteReader();
                // Only the first returned row is read. An unknown number leaves every listing
                // field at its default, and the template is still written.
                if (dr.Read())
                {
                    this.Number = dr["HR_BianHao"].ToString();
                    SelectAreaName(dr["Area_ID"].ToString());
                    this.Page.Title = "房屋出租详细" + "--" + dr["HR_XiaoQuDZ"].ToString() + "--" + "示例房产网--专业的房产门户解决方案";
                    // The three counts join with fixed characters: 3, 2 and 1 give "3室2厅1卫".
                    this.FX = dr["HR_Household"].ToString() + "室" + dr["HR_HouseOffice"].ToString() + "厅" + dr["HR_Housewash"].ToString() + "卫";
                    // The "####.##" format drops trailing zeros and the leading zero: 85.50 gives
                    // "85.5", 120.00 gives "120" and 0.5 gives ".5".
                    this.HouseSize = System.Convert.ToDecimal(dr["HR_HouseSize"]).ToString("####.##");
                    this.HouseFloor = dr["HR_Housefloor"].ToString() + "/" + dr["HR_HousefloorTotol"].ToString();
                    this.HouseRepairDegree = dr["HR_RepairDegree"].ToString();
                    this.HouseForward = dr["HR_Forward"].ToString();
                    this.HousePrice = dr["HR_HouseHirePrice"].ToString() + dr["HR_HouseHirePriceUnit"].ToString();
                    this.BossPay = dr["HR_BossPay"].ToString();
                    this.WuYeFei = dr["HR_Property"].ToString() + dr["HR_PropertyUnit"].ToString();
                    this.Education = dr["HR_Education"].ToString();
                    this.Medical = dr["HR_Medical"].ToString();
                    this.Business = dr["HR_Bussiness"].ToString();
                    this.TeShe = dr["HR_Features"].ToString();
                    // ToLongDateString follows the server's current culture, so the date text
                    // changes with it.
                    this.PublishDate = System.Convert.ToDateTime(dr["HR_PublishDate"]).ToLongDateString();
                    this.JiChuSS = dr["HR_JiChuSS"].ToString();
                    this.Use = dr["HR_Use"].ToString();

                    // Runs only when a row was found, and receives the fixed type text and the
                    // listing number.
                    BindGridView BGW = new BindGridView();
                    BGW.Hit("出租", dr["HR_BianHao"].ToString());
                    // U_ID goes through its string form, so a null column yields "" and
                    // Convert.ToInt32 throws, which the catch below reports.
                    bindUser(System.Convert.ToInt32(dr["U_ID"].ToString()), dr["HR_Type"].ToString());
                }
            }
            catch (Exception exp)
            {
                Response.Write("<script>alert('读取数据库中的房屋出租信息时发生如下错误：" + exp.Message + "');</script>");
            }
            finally
            {
                myConn.Close();
            }

            string mobileContent = "";
            CylaRexCMS hcms = new CylaRexCMS();
            mobileContent = hcms.GetMob("HireHorseContent ", hcms.TemplateID()); //查询模板数据
            // Every value except Image1 and imgList is HTML-encoded here. Those two already hold
            // markup built in bindDataList, where the file names were attribute-encoded.
            mobileContent = mobileContent.Replace("{$Area$}", HttpUtility.HtmlEncode(this.Area));
            mobileContent = mobileContent.Replace("{$HousePrice$}", HttpUtility.HtmlEncode(this.HousePrice));
            mobileContent = mobileContent.Replace("{$HouseSize$}", HttpUtility.HtmlEncode(this.HouseSize));
            mobileContent = mobileContent.Replace("{$FX$}", HttpUtility.HtmlEncode(this.FX));
            mobileContent = mobileContent.Replace("{$HouseRepairDegree$}", HttpUtility.HtmlEncode(this.HouseRepairDegree));
            mobileContent = mobileContent.Replace("{$HouseFloor$}", HttpUtility.HtmlEncode(this.HouseFloor));
            mobileContent = mobileContent.Replace("{$Use$}", HttpUtility.HtmlEncode(this.Use));
            mobileContent = mobileContent.Replace("{$PublishDate$}", HttpUtility.HtmlEncode(this.PublishDate));
            mobileContent = mobileContent.Replace("{$HouseForward$}", HttpUtility.HtmlEncode(this.HouseForward));
            mobileContent = mobileContent.Replace("{$WuYeFei$}", HttpUtility.HtmlEncode(this.WuYeFei));
            mobileContent = mobileContent.Replace("{$JiChuSS$}", HttpUtility.HtmlEncode(this.JiChuSS));
            mobileContent = mobileContent.Replace("{$Number$}", HttpUtility.HtmlEncode(this.Number));
            mobileContent = mobileContent.Replace("{$Education$}", HttpUtility.HtmlEncode(this.Education));
            mobileContent = mobileContent.Replace("{$Medical$}", HttpUtility.HtmlEncode(this.Medical));
            mobileContent = mobileContent.Replace("{$Business$}", HttpUtility.HtmlEncode(this.Business));
            mobileContent = mobileContent.Replace("{$TeShe$}", HttpUtility.HtmlEncode(this.TeShe));
            mobileContent = mobileContent.Replace("{$BossPay$}", HttpUtility.HtmlEncode(this.BossPay));
            mobileContent = mobileContent.Replace("{$imgUrl$}", HttpUtility.HtmlEncode(this.imgUrl));
            mobileContent = mobileContent.Replace("{$Image1$}", this.Image1);
            mobileContent = mobileContent.Replace("{$imgList$}", this.imgList);
            mobileContent = mobileContent.Replace("{$Name$}", HttpUtility.HtmlEncode(this.Name));
            mobileContent = mobileContent.Replace("{$Phone$}", HttpUtility.HtmlEncode(this.Phone));
            mobileContent = mobileContent.Replace("{$Email$}", HttpUtility.HtmlEncode(this.Email));
            mobileContent = mobileContent.Replace("{$CompanyName$}", HttpUtility.HtmlEncode(this.CompanyName));
            mobileContent = hcms.GetUserTag(mobileContent); //仅替换模板自身的标签
            mobileContent = hcms.GetStaticTag(mobileContent);//替换自定义标签系统标签，个人中心的系统标签的
            mobileContent = hcms.ReplaceHtmlTag(mobileContent);
            mobileContent = hcms.GetStaticTag(mobileContent);//替换自定义标签系统标签，个人中心的系统标签的
            mobileContent = hcms.ReplaceHtmlTag(mobileContent);

            // Output is written only on first load; a postback that matches neither form branch
            // writes nothing from here.
            Response.Write(mobileContent.ToString());
        }
    }



    /// <summary>
    /// Reads the pictures filed under the HR_BianHao query value. The command runs three times as a
    /// scalar, each call returning TP_NAME of the first row, and then once as a reader for the full
    /// list.
    /// </summary>
    private void bindDataList()
    {
        SqlConnection myConn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            myConn.Open();
        }
        catch (Exception exp)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + exp.Message.ToString() + "');</script>");
        }
        SqlCommand myCommand = new SqlCommand("select TP_NAME,TP_ID from YX_TuPian where TP_BianHao=@TP_BianHao", myConn);
        // A missing query value is sent as an empty string rather than null.
        myCommand.Parameters.AddWithValue("@TP_BianHao", Convert.ToString(this.Page.Request.QueryString["HR_BianHao"]) ?? "");
        try
        {
            // No row gives null and a DBNull name gives "", and both become "" through
            // Convert.ToString, so the defaults stay.
            if (Convert.ToString(myCommand.ExecuteScalar()).Length > 0)
            {

                // imgUrl is stored raw here and is HTML-encoded when it is placed into the
                // template.
                this.imgUrl = "UpLoad/" + Convert.ToString(myCommand.ExecuteScalar());//取第一张图片作为找房详细表封面
                Image1 = "<img src=\"" + "UpLoad/" + HttpUtility.HtmlAttributeEncode(Convert.ToString(myCommand.ExecuteScalar())) + "\" " + "Height=\"256px\" Width=\"450px\" />";
            }

            // Each picture adds a 200 by 100 image tag and two line breaks. With pictures a.jpg
            // and b.jpg, imgList holds two tags, the first naming the same file as Image1.
            SqlDataReader dr = myCommand.ExecuteReader();
            while (dr.Read())
            {

                //此处用于生成图片动态列表
                imgList += "<img src=\"" + "UpLoad/" + HttpUtility.HtmlAttributeEncode(Convert.ToString(dr["TP_NAME"])) + "\" " + "Height=\"100px\" Width=\"200px\" /><br><br>";
            }
        }
        catch (Exception exp)
        {
            Response.Write("<script>alert('读取数据库中的图片信息失败！详细信息：" + exp.Message.ToString() + "');</script>");
        }
        finally
        {
            myConn.Close();
        }
    }

    /*
     * 功能：房屋预约
     */
    protected void HouseBespeak(string UserName, string Tel, string Emails, string QQ, string Content, string id)
    {
        // Inserts one yx_yuyue row with the listing number, the fixed type "房屋出租", the client
        // address and the form values, then writes a plain-text result. Only Content is
        // HTML-encoded before storing, and null values are stored as empty strings.
        SqlConnection myConn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            myConn.Open();
        }
        catch (Exception exp)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + exp.Message.ToString() + "');</script>");
        }
        string House_BianHao = id;
        string YY_Type = "房屋出租";
        string YY_IP = System.Convert.ToString(Request.UserHostAddress);
        string YY_Name = UserName;
        string YY_Content = Server.HtmlEncode(Content);
        string YY_Phone = Tel;
        string YY_Email = Emails;
        string YY_QQ = QQ;
        string strSqlCom = "insert yx_yuyue(House_BianHao,YY_Type,YY_IP,YY_Name,YY_Content,YY_Phone,YY_Email,YY_QQ) values (@House_BianHao,@YY_Type,@YY_IP,@YY_Name,@YY_Content,@YY_Phone,@YY_Email,@YY_QQ)";
        SqlCommand myCommand = new SqlCommand(strSqlCom, myConn);
        myCommand.Parameters.AddWithValue("@House_BianHao", House_BianHao ?? "");
        myCommand.Parameters.AddWithValue("@YY_Type", YY_Type);
        myCommand.Parameters.AddWithValue("@YY_IP", YY_IP ?? "");
        myCommand.Parameters.AddWithValue("@YY_Name", YY_Name ?? "");
        myCommand.Parameters.AddWithValue("@YY_Content", YY_Content ?? "");
        myCommand.Parameters.AddWithValue("@YY_Phone", YY_Phone ?? "");
        myCommand.Parameters.AddWithValue("@YY_Email", YY_Email ?? "");
        myCommand.Parameters.AddWithValue("@YY_QQ", YY_QQ ?? "");
        try
        {
            // If Open failed above, this throws on the closed connection, and the failure message
            // follows the alert script already written.
            myCommand.ExecuteNonQuery();
            Response.Write("恭喜！预约成功！");
        }
        catch (Exception exp)
        {
            Response.Write("对不起，预约失败，详细信息：" + exp.Message.ToString() + "");
        }
        finally
        {
            myConn.Close();
        }
    }

    /// <summary>
    /// Fills Name, Phone and Email from the owner's record, using the table that House_Type
    /// selects. "个人出租" reads yx_gerenyh. "中介出租" joins the agent to its shop and company to get
    /// ac_shopname. Any other type reads yx_jingjiren alone.
    /// </summary>
    private void bindUser(int U_ID, string House_Type)
    {
        SqlConnection myConn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            myConn.Open();
        }
        catch (Exception exp)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + exp.Message.ToString() + "');</script>");
        }
        string strsql;
        if (House_Type == "个人出租")
        {
            strsql = "select * from yx_gerenyh where u_id=" + U_ID + "";
        }
        else if (House_Type == "中介出租")
        {
            // The u_id filter sits in the last join condition rather than in a where clause; for
            // inner joins this yields the same rows.
            strsql = "select a.*,c.ac_shopname from  yx_jingjiren a inner join yx_agencycompanyshop b on a.shopID=b.acs_id inner join yx_agencycompanyreginfo c on b.acs_agencyid=c.ac_acid  and a.u_id=" + U_ID + "";
        }
        else
        {
            strsql = "select * from yx_jingjiren where U_ID=" + U_ID + "";
        }
        SqlCommand myCommand = new SqlCommand(strsql, myConn);
        try
        {
            SqlDataReader dr = myCommand.ExecuteReader();
            // Only the first matching record is used; when none matches, the contact fields stay
            // null.
            if (dr.Read()) //如果有，则读取数据
            {
                this.Name = dr["U_TureName"].ToString();
                this.Phone = dr["U_MobilePhone"].ToString();
                this.Email = dr["U_Email"].ToString();
                if (House_Type == "中介出租")
                {
                    // ac_shopname exists only in the join query, so it is read only for that type.
                    this.CompanyName = dr["ac_shopname"].ToString();
                }
            }
        }
        catch (Exception exp)
        {
            Response.Write("<script>alert('读取房屋求购信息中的区域信息时发生错误！详细信息：" + exp.Message.ToString() + "');</script>");
        }
        finally
        {
            myConn.Close();
        }
    }
    /// <summary>
    /// Stores a review through BindGridView.pingLun with the fixed type "房屋出租" and the HTML-encoded
    /// text, passing the rating values as received, then writes a short plain-text result.
    /// </summary>
    protected void Comment(string jiaotong, string wuye, string diduan, string huanjing, string peitao, string shoujia, string content, string ID)
    {
        string content1 = Server.HtmlEncode(content);

        string type = "房屋出租";
        string BianHao = System.Convert.ToString(ID);
        BindGridView BGW = new BindGridView();

        if (BGW.pingLun(jiaotong, wuye, diduan, huanjing, peitao, shoujia, content1, type, BianHao))
        {
            Response.Write("点评成功！");
        }
        else
        {
            Response.Write("对不起，点评失败，请重试！");
        }
    }
    /// <summary>
    /// Sets Area to the name found for the listing's Area_ID; when no name is found, Area keeps its
    /// earlier value, which is null on this path.
    /// </summary>
    private void SelectAreaName(string Area_ID)
    {
        // This uses the "cylaRex" connection string from configuration, not YXSQL.SQLConnString as
        // the other methods do.
        SqlConnection myConn = new SqlConnection(ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
        try
        {
            myConn.Open();
        }
        catch (Exception exp)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + exp.Message.ToString() + "');</script>");
        }
        SqlCommand myCommand = new SqlCommand("select Area_Name from YX_QuYu where Area_ID=@Area_ID", myConn);
        myCommand.Parameters.AddWithValue("@Area_ID", Area_ID ?? "");
        try
        {
            object Area_Name = myCommand.ExecuteScalar(); //如果有，则读取数据
            string AreaName = Convert.ToString(Area_Name);
            // Convert.ToString gives "" both for no row (null) and for a DBNull name, so either
            // case leaves Area unchanged.
            if (AreaName.Length > 0)
            {
                this.Area = AreaName;
            }
        }
        catch (Exception exp)
        {
            Response.Write("<script>alert('读取房屋出售信息中的区域信息时发生错误！详细信息：" + exp.Message.ToString() + "');</script>");
        }
        finally
        {
            myConn.Close();
        }
    }
}
