/*
 * Shows one for-sale house listing, chosen by the House_BianHao query-string value, with its
 * pictures, the poster's contact details and its latest reviews, and takes viewing appointments
 * and new reviews. On first load Page_Load binds the picture list and review grid, then reads the
 * listing through a stored procedure and, for the row found, looks up the area name and the
 * poster, and calls BindGridView.Hit. Each helper opens and closes its own connection, and
 * failures are written to the browser as script alerts instead of being thrown. The two button
 * handlers run on postback and each saves one row; the review handler then rebinds the grid.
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
using TuPianChuLi;

/// <summary>
/// Code-behind for the for-sale detail page; the protected fields are the page's server controls,
/// matched to the markup by their IDs.
/// </summary>
public class DetailChuShou : System.Web.UI.Page
{
    protected Label lblNumber;
    protected Image imgUrl;
    /// <summary>
    /// Though named like input controls, these ddl, txt and cbl fields are Labels that only display
    /// the stored listing values.
    /// </summary>
    protected Label ddlArea;
    protected Label txtHousePrice;
    protected Label ddlHousePriceUnit;
    protected Label txtAreaSize;
    protected Label txtRoomNum;
    protected Label txtOfficeNum;
    protected Label txtWashNum;
    protected Label txtGiveAreaSize;
    protected Label txtHouseFloorB;
    protected Label txtFloorTotol;
    protected Label ddlBelong;
    protected Label ddlBuildingYear;
    protected Label ddlHouseType;
    protected Label ddlRepairDegree;
    protected Label ddlHouseStruct;
    protected Label lblYuYue;
    protected Label ddlHouseWall;
    protected Label lblTiHu;
    protected Label ddlHouseUse;
    protected Label txtFee;
    protected Label ddlFeeUnit;
    protected Label txtNearSchool;
    protected Label txtNearPark;
    protected Label txtYiLiao;
    protected Label txtShangYe;
    protected Label cblInfrastructure;
    protected Label ddlParkingNum;
    protected Label ddlClub;
    protected Label ddlSmoallArea;
    protected Image Image1;
    protected DataList DataList1;
    protected Label chblFixingRoom;
    protected Label txtRemarks;
    protected Label lblName;
    protected Label lblPhone;
    protected Label lblEmail;
    protected Label Label4;
    protected Label lblCompanyName;
    /// <summary>
    /// Appointment form; Button1_Click1 reads these boxes and reports its result in lblYuYue.
    /// </summary>
    protected TextBox txtName;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txtPhone;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox txtEmail;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected TextBox txtQQ;
    protected TextBox txtContent;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected Button Button2;
    protected Button Button3;
    protected Label Label1;
    protected GridView GridView1;
    /// <summary>
    /// The six dropdowns and TextBox1 form the review; Button1_Click reads them and reports in
    /// Label1.
    /// </summary>
    protected DropDownList DropDownList1;
    protected DropDownList DropDownList2;
    protected DropDownList DropDownList3;
    protected DropDownList DropDownList4;
    protected DropDownList DropDownList6;
    protected DropDownList DropDownList5;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected TextBox TextBox1;
    protected Button Button1;
    protected UserControl UC_ZuiXinCS1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The title starts from the mz query value and is replaced below only when a listing row
        // is read.
        this.Page.Title = Convert.ToString(Request.QueryString["mz"]);
        string House_BianHao = Convert.ToString(this.Page.Request.QueryString["House_BianHao"]);
        // Everything below runs only on the first request; on postback the labels keep their
        // values through view state.
        if (!IsPostBack)
        {
            Label1.Visible = false;
            // Pictures and reviews are bound before the listing, each over its own connection.
            this.bindDataList();
            this.BindGV();
            SqlConnection sqlCon = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                // A failed open only writes an alert and carries on; ExecuteReader then throws and
                // the second catch reports it.
                sqlCon.Open();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('打开数据库连接失败！');</script>");
            }
            SqlCommand sqlCom = new SqlCommand("YX_SelectChuShou", sqlCon);
            sqlCom.CommandType = CommandType.StoredProcedure;
            sqlCom.Parameters.Add("@House_BianHao", SqlDbType.VarChar, 50).Value = House_BianHao;
            try
            {
                SqlDataReader sqlRead = sqlCom.ExecuteReader();
                // Only the first row is used; with no row every label keeps its markup text and
                // the title keeps the mz value.
                if (sqlRead.Read())
                {
                    this.Page.Title = "出售信息详细--" + sqlRead["House_Addrinfo"].ToString() + "--示例房产网--专业的房产门户解决方案";
                    lblNumber.Text = sqlRead["House_BianHao"].ToString();
                    // The area name comes from another table via a separate connection, so this
                    // open reader is not disturbed.
                    this.SelectAreaName(sqlRead["Area_ID"].ToString());
                    this.txtAreaSize.Text = sqlRead["House_Size1"].ToString();
                    this.txtGiveAreaSize.Text = sqlRead["House_Size2"].ToString();
                    this.ddlHouseType.Text = sqlRead["House_HouseType"].ToString();
                    this.txtHousePrice.Text = sqlRead["House_InputPrice"].ToString();
                    this.ddlHousePriceUnit.Text = sqlRead["House_CountexPress"].ToString();
                    this.ddlRepairDegree.Text = sqlRead["House_RepaiDegree"].ToString();
                    this.txtRoomNum.Text = sqlRead["House_RoomNum"].ToString();
                    this.txtOfficeNum.Text = sqlRead["House_OfficeNum"].ToString();
                    this.txtWashNum.Text = sqlRead["House_WashNum"].ToString();
                    this.ddlHouseUse.Text = sqlRead["House_Use"].ToString();
                    this.txtHouseFloorB.Text = sqlRead["House_Floor"].ToString();
                    this.txtFloorTotol.Text = sqlRead["House_TotalFloor"].ToString();
                    this.ddlBelong.Text = sqlRead["House_Right"].ToString();
                    this.ddlBuildingYear.Text = sqlRead["House_BuildYear"].ToString();
                    this.cblInfrastructure.Text = sqlRead["House_RoomSetting"].ToString();
                    this.chblFixingRoom.Text = sqlRead["House_RoomFixing"].ToString();
                    this.txtRemarks.Text = sqlRead["House_PouseOwnerMemo"].ToString();
                    this.ddlHouseStruct.Text = sqlRead["House_Structure"].ToString();
                    this.ddlHouseWall.Text = sqlRead["House_ExternalWall"].ToString();
                    this.ddlParkingNum.Text = sqlRead["House_StopCar"].ToString();
                    this.lblTiHu.Text = sqlRead["House_CellCount"].ToString();
                    txtFee.Text = sqlRead["House_ServicePrice"].ToString();
                    ddlFeeUnit.Text = sqlRead["House_ServiceexPress"].ToString();
                    this.ddlSmoallArea.Text = sqlRead["House_CloseArea"].ToString();
                    this.ddlClub.Text = sqlRead["House_Chamber"].ToString();
                    this.txtNearSchool.Text = sqlRead["House_School"].ToString();
                    this.txtNearPark.Text = sqlRead["House_Garden"].ToString();
                    this.txtShangYe.Text = sqlRead["House_Buslineinfo"].ToString();
                    this.txtYiLiao.Text = sqlRead["House_YiLiao"].ToString();
                    // U_ID goes through a string to an int, so an empty or non-numeric value
                    // throws and is reported below after the labels above are already filled.
                    // House_Type decides which user table bindUser reads.
                    this.bindUser(Convert.ToInt32(sqlRead["U_ID"].ToString()), sqlRead["House_Type"].ToString());
                    BindGridView bgv = new BindGridView();
                    bgv.Hit("出售", sqlRead["House_BianHao"].ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception message is inserted into the alert text.
                Response.Write("<script>alert('读取数据库中的房屋出售信息时失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            finally
            {
                sqlCon.Close();
            }
        }
    }
    /// <summary>
    /// 根据Area_ID查询Area_Name
    /// </summary>
    /// <param name="Area_ID"></param>
    private void SelectAreaName(string Area_ID)
    {
        // This lookup uses the cylaRex connection string from configuration, not
        // YXSQL.SQLConnString.
        SqlConnection sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
        try
        {
            sqlCon.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        SqlCommand sqlCom = new SqlCommand("select Area_Name from YX_QuYu where Area_ID=@Area_ID", sqlCon);
        sqlCom.Parameters.AddWithValue("@Area_ID", Area_ID ?? "");
        try
        {
            // Convert.ToString turns a missing row (null) or a DBNull into an empty string, so an
            // unknown Area_ID leaves ddlArea showing its markup text.
            string name = Convert.ToString(sqlCom.ExecuteScalar());

            if (name.Length > 0)
            {
                ddlArea.Text = name;
            }
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取房屋出售信息中的区域信息时发生错误！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            sqlCon.Close();
        }
    }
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
        // Ordering by tp_id descending puts the newest picture first, so ExecuteScalar returns the
        // name of the newest one.
        SqlCommand sqlCom = new SqlCommand("select TP_Name,tp_id from YX_TuPian where TP_BianHao=@TP_BianHao order by tp_id desc", sqlCon);
        // The listing number is read from the query string again here rather than passed in.
        sqlCom.Parameters.AddWithValue("@TP_BianHao", Convert.ToString(this.Page.Request.QueryString["House_BianHao"]) ?? "");
        try
        {
            // The same query runs three times for the scalar: with a newest picture a.jpg, both
            // imgUrl and Image1 get ~/Upload/a.jpg; with no pictures both keep their markup URLs.
            if (Convert.ToString(sqlCom.ExecuteScalar()).Length > 0)
            {
                this.imgUrl.ImageUrl = "~/Upload/" + Convert.ToString(sqlCom.ExecuteScalar());
                this.Image1.ImageUrl = "~/Upload/" + Convert.ToString(sqlCom.ExecuteScalar());
            }
            // The query runs a fourth time as a reader, and all rows, newest first, are bound
            // straight to DataList1, so its template can use TP_Name and tp_id.
            SqlDataReader sqlRead = sqlCom.ExecuteReader();
            this.DataList1.DataSource = sqlRead;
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
    private void bindUser(int U_ID, string House_Type)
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
        string str;
        // Private sellers (个人出售) are read from the personal user table, agency sales (中介出售) from
        // the agent table joined through shop to company to get the shop name, and any other type
        // from the agent table alone.
        if (House_Type == "个人出售")
        {
            str = "select * from yx_gerenyh where u_id=" + U_ID + "";
        }
        else if (House_Type == "中介出售")
        {
            // Because every join is inner, the u_id test in the last ON clause filters the whole
            // result just as a WHERE would.
            str = "select a.*,c.ac_shopname from  yx_jingjiren a inner join yx_agencycompanyshop b on a.shopID=b.acs_id inner join yx_agencycompanyreginfo c on b.acs_agencyid=c.ac_acid  and a.u_id=" + U_ID + "";
        }

        else
        {
            str = "select * from yx_jingjiren where U_ID=" + U_ID + "";
        }
        SqlCommand sqlCom = new SqlCommand(str, sqlCon);
        try
        {
            SqlDataReader sqlRead = sqlCom.ExecuteReader();
            if (sqlRead.Read())
            {
                // All three queries must return U_TureName, U_MobilePhone and U_Email columns for
                // these reads to succeed.
                this.lblName.Text = sqlRead["U_TureName"].ToString();
                this.lblPhone.Text = sqlRead["U_MobilePhone"].ToString();
                this.lblEmail.Text = sqlRead["U_Email"].ToString();
                // Only the agency query selects ac_shopname; for the other types the company label
                // and its caption Label4 are hidden instead.
                if (House_Type == "中介出售")
                {
                    this.lblCompanyName.Text = sqlRead["ac_shopname"].ToString();
                }
                else
                {
                    this.Label4.Visible = false;
                    this.lblCompanyName.Visible = false;
                }
            }
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取房屋求购信息中的区域信息时发生错误！详细信息：" + ex.Message.ToString() + "');</script>");
        }
        finally
        {
            sqlCon.Close();
        }
    }

    protected void Button1_Click1(object sender, EventArgs e)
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
        // The listing number comes from the query string, so the postback URL must still carry
        // House_BianHao.
        string sr = Convert.ToString(Request.QueryString["House_BianHao"]);
        string yy_type = "房屋出售";
        string IP = Convert.ToString(Request.UserHostAddress);
        string name = txtName.Text.Trim();
        // Only the message is HTML-encoded before it is stored; the other fields are trimmed.
        string content = Server.HtmlEncode(txtContent.Text);
        string phone = txtPhone.Text.Trim();
        string email = txtEmail.Text.Trim();
        string qq = txtQQ.Text.Trim();
        string str = "insert yx_yuyue(House_BianHao,YY_Type,YY_IP,YY_Name,YY_Content,YY_Phone,YY_Email,YY_QQ) values (@House_BianHao,@YY_Type,@YY_IP,@YY_Name,@YY_Content,@YY_Phone,@YY_Email,@YY_QQ)";
        SqlCommand sqlCom = new SqlCommand(str, sqlCon);
        // Each value is coalesced to an empty string, so no parameter is sent as null.
        sqlCom.Parameters.AddWithValue("@House_BianHao", sr ?? "");
        sqlCom.Parameters.AddWithValue("@YY_Type", yy_type);
        sqlCom.Parameters.AddWithValue("@YY_IP", IP ?? "");
        sqlCom.Parameters.AddWithValue("@YY_Name", name ?? "");
        sqlCom.Parameters.AddWithValue("@YY_Content", content ?? "");
        sqlCom.Parameters.AddWithValue("@YY_Phone", phone ?? "");
        sqlCom.Parameters.AddWithValue("@YY_Email", email ?? "");
        sqlCom.Parameters.AddWithValue("@YY_QQ", qq ?? "");
        try
        {
            sqlCom.ExecuteNonQuery();
            // On success or failure lblYuYue shows the outcome, with the exception message on
            // failure.
            this.lblYuYue.Text = "恭喜！预约成功！";
        }
        catch (Exception ex)
        {
            this.lblYuYue.Text = "对不起，预约失败，详细信息：" + ex.Message.ToString() + "";
        }
        finally
        {
            sqlCon.Close();
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The six ratings, the encoded text, the fixed type 房屋出售 and the listing number go to
        // BindGridView.pingLun, whose true or false result picks the message.
        string House_ErShouLv = DropDownList1.SelectedValue;
        string House_QuanKBL = DropDownList2.SelectedValue;
        string House_JuName = DropDownList3.SelectedValue;
        string House_KuanDai = DropDownList4.SelectedValue;
        string House_DongXi = DropDownList5.SelectedValue;
        string House_ZhuShi = DropDownList6.SelectedValue;
        string House_PingLunInfo = Server.HtmlEncode(TextBox1.Text);
        string House_type = "房屋出售";
        string House_BianHao = Convert.ToString(this.Page.Request.QueryString["House_BianHao"]);
        BindGridView bgv = new BindGridView();
        if (bgv.pingLun(House_ErShouLv, House_QuanKBL, House_JuName, House_KuanDai, House_DongXi, House_ZhuShi, House_PingLunInfo, House_type, House_BianHao))
        {
            Label1.Visible = true;
            Label1.Text = "点评成功！";
        }
        else
        {
            Label1.Visible = true;
            Label1.Text = "对不起，点评失败，请重试！";
        }
        // The grid is rebound whether or not saving worked, so a saved review shows at once.
        BindGV();//绑定留言信息
    }

    /// <summary>
    /// 绑定留言信息
    /// </summary>
    private void BindGV()
    {
        BindGridView bgv = new BindGridView();
        // Takes the five newest reviews for this listing. Single quotes are doubled inside the
        // literal, so O'1 becomes O''1. House_BianHao must be present, because calling ToString on
        // a missing value throws, and Page_Load calls this outside any try.
        string strcon = "select top 5 *from yx_pinglun where pl_bianhao='" + Convert.ToString(System.Web.HttpContext.Current.Request.QueryString["House_BianHao"].ToString()).Replace("'", "''") + "' order by pl_id desc";
        bgv.bindGV(strcon, GridView1);

    }
}
