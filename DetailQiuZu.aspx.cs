/*
 * Shows one rent-wanted listing, chosen by the TE_BianHao query value, and lets a visitor leave a
 * booking for it. On the first request Page_Load reads the listing through the YX_SelectQiuZu
 * stored procedure, fills the form controls and stores the owner id, owner name and listing type
 * in fields. bindCZ, bindQZ and bindUser then run and build their queries from those fields. Each
 * helper opens and closes its own SqlConnection, and database errors appear as a JavaScript alert
 * whose message first passes through ScriptText. Button1_Click1 stores a booking in yx_yuyue with
 * parameterized SQL, and Button2_Click clears the booking inputs.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;

using TuPianChuLi;
public partial class DetailQiuZu : System.Web.UI.Page
{
    /// <summary>
    /// Listing number taken from the query string at the start of every request; it is null when
    /// the key is missing.
    /// </summary>
    public string TE_BianHao;
    /// <summary>
    /// Owner id, owner name and listing type are copied from the listing row in Page_Load; bindUser
    /// reads U_ID and TE_Type, so they must be assigned before it runs.
    /// </summary>
    public int U_ID;
    public string U_Name;
    public string TE_Type;

    protected void Page_Load(object sender, EventArgs e)
    {
        TE_BianHao = Convert.ToString(this.Page.Request.QueryString["TE_BianHao"]);
        // All loading and binding happen only on the first request; booking postbacks reload
        // nothing here.
        if (!IsPostBack)
        {
            SqlConnection Con1 = new SqlConnection(YXSQL.SQLConnString);
            try  //try语句可以快速排除异常
            {
                Con1.Open();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ScriptText(ex.Message.ToString()) + "');</script>");
            }
            // The listing number goes in as a VarChar(50) stored-procedure parameter and is not
            // spliced into SQL text.
            SqlCommand Com1 = new SqlCommand("YX_SelectQiuZu", Con1);
            Com1.CommandType = CommandType.StoredProcedure;
            Com1.Parameters.Add("@TE_BianHao", SqlDbType.VarChar, 50).Value = TE_BianHao;
            try  //采用异常处理机制  
            {
                //设置游标
                SqlDataReader DataRead1 = Com1.ExecuteReader();
                // Only the first row is used; with no matching row the controls stay empty, the
                // related lists are not bound and no alert is shown.
                if (DataRead1.Read())
                {
                    this.Page.Title = "房屋求租详细--" + DataRead1["TE_SmallArea"].ToString() + "--易想房产网--专业的房产门户解决方案";
                    lblNumber.Text = DataRead1["TE_BianHao"].ToString();
                    txtSmoallArea.Text = DataRead1["TE_SmallArea"].ToString();
                    // Runs a separate query on its own connection to turn the area id into a name
                    // for Label2.
                    SelectAreaName(DataRead1["Area_ID"].ToString());
                    ddlHouseType.Text =DataRead1["TE_HouseType"].ToString();
                    Label3.Text = DataRead1["TE_HouseHoldA"].ToString();
                    Label5.Text = DataRead1["TE_HouseOfficeA"].ToString();

                    Label6.Text = DataRead1["TE_HouseHoldB"].ToString();
                    Label7.Text = DataRead1["TE_HouseOfficeB"].ToString();
                    txtHouseSizeMin.Text = DataRead1["TE_SizeMin"].ToString();
                    txtHouseSizeMax.Text = DataRead1["TE_SizeMax"].ToString();
                    txtHouseFloorMin.Text = DataRead1["TE_FloorMin"].ToString();
                    txtHouseFloorMax.Text = DataRead1["TE_FloorMax"].ToString();
                    ddlHouseUse.Text = DataRead1["TE_HouseUse"].ToString();
                    ddlHouseForward.Text = DataRead1["TE_HouseFoward"].ToString();
                    ddlHouseRepaieDegree.Text = DataRead1["TE_RepairDegree"].ToString();
                    cblInfrastructure.Text = DataRead1["TE_Infrastructure"].ToString();
                    cblInfrastructure.Text = DataRead1["TE_Infrastructure"].ToString();
                    cblHouseInfrastructure.Text = DataRead1["TE_HouseInfrastructure"].ToString();
                    txtHireMin.Text = DataRead1["TE_HireMin"].ToString();
                    txtHireMax.Text = DataRead1["TE_HireMax"].ToString();
                    ddlHireNum.Text = DataRead1["TE_HireMinNum"].ToString();
                    txtContent.Text = DataRead1["TE_HireContent"].ToString();
                    txtSchool.Text =DataRead1["TE_School"].ToString();
                    txtPark.Text = DataRead1["TE_Park"].ToString();
                    txtGround.Text = DataRead1["TE_Ground"].ToString();
                    txtBus.Text =DataRead1["TE_Bus"].ToString();
                    txtStreet.Text = DataRead1["TE_Street"].ToString();
                    // SelectedValue must match an existing list item; otherwise the assignment
                    // throws, the catch below shows an alert and the remaining fields stay
                    // unfilled.
                    RadioButtonList2 .SelectedValue =DataRead1["TE_IsHeZu"].ToString();
                    Label1.Text = DataRead1["TE_Method"].ToString();


                    // An empty or non-numeric U_ID makes Convert.ToInt32 throw, which lands in the
                    // same catch.
                    U_ID = Convert.ToInt32(DataRead1["U_ID"].ToString());
                    lblPublishDate.Text = DataRead1["TE_PublishDate"].ToString();
                    U_Name = DataRead1["U_Name"].ToString();
                    TE_Type = DataRead1["TE_Type"].ToString();
                    // Both lists must be bound before their row counts are read below; an owner
                    // with no matching listings gets the no-data text instead of an empty grid.
                    bindCZ(U_ID, U_Name);
                    bindQZ(U_ID, U_Name);
                    if (GridView1.Rows.Count == 0)
                    {
                        Label10.Visible = true;
                        Label10.Text = "暂无数据";
                    }
                    else
                    {
                        Label10.Visible = false;
                    }
                    if (GridView2.Rows.Count == 0)
                    {
                        Label9.Visible = true;
                        Label9.Text = "暂无数据";
                    }
                    else
                    {
                        Label9.Visible = false;
                    }
                    lblType.Text = DataRead1["TE_Type"].ToString();
                    // Called only after U_ID and TE_Type are assigned, because its query and
                    // branch depend on them.
                    bindUser();
                    BindGridView B = new BindGridView();
                    // Passes the fixed type label and this listing's number to BindGridView.Hit.
                    B.Hit("求租", DataRead1["TE_BianHao"].ToString());
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('读取房屋求租信息失败！详细信息：" + ScriptText(ex.Message.ToString()) + "');</script>");
            }
            finally
            {
                // Closes the connection whether or not the reads succeeded; if Open failed above,
                // ExecuteReader throws and that is reported by the catch as a second alert.
                Con1.Close(); //数据库操作完成后要及时关闭
            }
        }
    }
    private void SelectAreaName(string Area_ID)
    {
        SqlConnection Con1 = new SqlConnection(YXSQL.SQLConnString);
        try  //try语句可以快速排除异常
        {
            Con1.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ScriptText(ex.Message.ToString()) + "');</script>");
        }
        SqlCommand Com1 = new SqlCommand("select Area_Name from YX_QuYu where Area_ID=@Area_ID", Con1);
        // A null id is sent as an empty string.
        Com1.Parameters.AddWithValue("@Area_ID", Area_ID ?? "");
        try  //采用异常处理机制  
        {
            //按串返回
            string Area_Name = Convert.ToString(Com1.ExecuteScalar());
            // ExecuteScalar gives null when no row matches and Convert.ToString turns that into an
            // empty string, so Label2 is changed only when a name is found.
            if (Area_Name.Length > 0)
            {
                Label2.Text = Area_Name;
            }
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取房屋求购信息中的区域信息时发生错误！详细信息：" + ScriptText(ex.Message.ToString()) + "');</script>");
        }
        finally
        {
            Con1.Close(); //数据库操作完成后要及时关闭
        }
    }

    private void bindUser()
    {
        SqlConnection Con1 = new SqlConnection(YXSQL.SQLConnString);
        try  //try语句可以快速排除异常
        {
            Con1.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ScriptText(ex.Message.ToString()) + "');</script>");
        }
        string sql;
        // Picks the source by listing type: individual listings read yx_gerenyh, agency listings
        // join yx_jingjiren through the shop table to the company registration table to get
        // ac_shopname, and any other type reads yx_jingjiren directly.
        if (TE_Type == "个人求租")
            sql = "select * from yx_gerenyh where u_id=" + U_ID + "";
        else if (TE_Type == "中介求租")
        {
            sql = "select a.*,c.ac_shopname from  yx_jingjiren a inner join yx_agencycompanyshop b on a.shopID=b.acs_id inner join yx_agencycompanyreginfo c on b.acs_agencyid=c.ac_acid  and a.u_id=" + U_ID + "";
        }
        else
        {
            sql = "select * from yx_jingjiren where U_ID=" + U_ID + "";
        }
        SqlCommand Com1 = new SqlCommand(sql, Con1);
        try  //采用异常处理机制  
        {
            //设置游标
            SqlDataReader Reader = Com1.ExecuteReader();
            if (Reader.Read())
            {
                lblName.Text = Reader["U_TureName"].ToString();
                lblPhone.Text = Reader["U_MobilePhone"].ToString();
                lblEmail.Text = Reader["U_Email"].ToString();
                // Only the agency query selects ac_shopname, so the column is read only in that
                // branch; for other types the company caption and label are hidden.
                if (TE_Type == "中介求租")
                {
                    lblCompanyName.Text = Reader["ac_shopname"].ToString();
                }
                else
                {
                    Label4.Visible = false;
                    lblCompanyName.Visible = false;
                }
            }
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('读取房屋求购信息中的区域信息时发生错误！详细信息：" + ScriptText(ex.Message.ToString()) + "');</script>");
        }
        finally
        {
            Con1.Close(); //数据库操作完成后要及时关闭
        }
    }

    /// <summary>
    /// txtContent is the same box Page_Load fills with TE_HireContent, so clearing the booking form
    /// also clears that listing text.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        txtName.Text = "";
        txtPhone.Text = "";
        txtEmail.Text = "";
        txtContent.Text = "";
    }
    /// <summary>
    /// Every visitor value is passed as a parameter, so quotes in the input need no escaping.
    /// </summary>
    protected void Button1_Click1(object sender, EventArgs e)
    {
        SqlConnection Con1 = new SqlConnection(YXSQL.SQLConnString);
        try  //try语句可以快速排除异常
        {
            Con1.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + ScriptText(ex.Message.ToString()) + "');</script>");
        }
        // When the key is absent, the booking is stored with an empty house number.
        string houseid = Convert.ToString(Request.QueryString["TE_BianHao"]);
        // Fixed label marking the booking as coming from a rent-wanted page.
        string YY_Type = "房屋求租";
        string YY_IP = Convert.ToString(Request.UserHostAddress);
        string YY_Name = txtName.Text.Trim();
        // Content is HTML-encoded before storage, so "<b>" is saved as "&lt;b&gt;".
        string YY_Content = Server.HtmlEncode(txtContent.Text);
        string YY_Phone = txtPhone.Text.Trim();
        string YY_Email = txtEmail.Text.Trim();
        string YY_QQ = txtQQ.Text.Trim();
        string sql = "insert yx_yuyue(House_BianHao,YY_Type,YY_IP,YY_Name,YY_Content,YY_Phone,YY_Email,YY_QQ) " +
            "values (@House_BianHao,@YY_Type,@YY_IP,@YY_Name,@YY_Content" +
            ",@YY_Phone,@YY_Email,@YY_QQ)";
        SqlCommand Com1 = new SqlCommand(sql, Con1);
        Com1.Parameters.AddWithValue("@House_BianHao", houseid ?? "");
        Com1.Parameters.AddWithValue("@YY_Type", YY_Type);
        Com1.Parameters.AddWithValue("@YY_IP", YY_IP ?? "");
        Com1.Parameters.AddWithValue("@YY_Name", YY_Name);
        Com1.Parameters.AddWithValue("@YY_Content", YY_Content ?? "");
        Com1.Parameters.AddWithValue("@YY_Phone", YY_Phone);
        Com1.Parameters.AddWithValue("@YY_Email", YY_Email);
        Com1.Parameters.AddWithValue("@YY_QQ", YY_QQ);
        try //异常处理
        {
            Com1.ExecuteNonQuery();
            // The outcome is shown in lblYuYue; the error text is HTML-encoded because a Label
            // writes its Text into the page unchanged.
            lblYuYue.Text = "恭喜！预约成功！";
        }
        catch (Exception ex)
        {
            lblYuYue.Text = "对不起，预约失败，详细信息：" + Server.HtmlEncode(ex.Message.ToString()) + "";
        }
        finally
        {
            Con1.Close();
        }
    }
    //出租房屋的绑定
    private void bindCZ(int U_ID,string U_Name)
    {
        // Does nothing on postbacks, so GridView1 is bound only on the first request.
        if (!IsPostBack)
        {
            BindGridView B = new BindGridView();
            // Selects up to five checked rentals (HR_IsCheck=1) with a publish period above zero
            // for the same owner id and name, newest HR_ID first; single quotes in the name are
            // doubled, so O'Neil becomes O''Neil.
            string str = "SELECT TOP 5 *  " +
                         "FROM YX_ChuZu " +
                         "WHERE HR_IsCheck=1 and HR_PublishPeriod>0" +
                        " and U_ID=" + U_ID + " and U_Name='" + (U_Name ?? "").Replace("'", "''") + "' " +
                         "ORDER BY HR_ID DESC ";
            B.bindGV(str, GridView1);
        }
    }
    private void bindQZ(int U_ID, string U_Name)
    {
        BindGridView B = new BindGridView();
        // Same owner filter on YX_QiuZu using TE_Check and TE_Validity, up to ten rows, newest
        // TE_ID first; it has no postback check of its own and is called only from Page_Load's
        // first-request branch.
        string str = "SELECT top 10 *  " +
                     "FROM YX_QiuZu " +
                     "WHERE  TE_Check=1 and TE_Validity>0" +
                    " and U_ID=" + U_ID + " and U_Name='" + (U_Name ?? "").Replace("'", "''") + "' " +
                     "ORDER BY TE_ID DESC";
        B.bindGV(str, GridView2);
    }
    protected void GridView1_RowDataBound1(object sender, GridViewRowEventArgs e)
    {
        for (int i = 0; i <= GridView1.Rows.Count; i++)
        {
            // Only data rows get the hover script, so header and footer keep their style; the
            // page-level variable c holds the colour saved on mouseover so mouseout can restore
            // it.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F3F7F8'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            }
        }
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }
    private static string ScriptText(string text)
    {
        StringBuilder sb = new StringBuilder();
        foreach (char c in text ?? "")
        {
            if (char.IsLetterOrDigit(c) || c == ' ')
                sb.Append(c);
            else
                sb.AppendFormat("\\u{0:x4}", (int)c);
        }
        return sb.ToString();
    }
}
