/*
 * Shows one wanted-to-buy listing, picked by the CS_BianHao query string value. On the first
 * request Page_Load runs the YX_SelectQiuGou stored procedure and copies the first returned row
 * into the form controls. With that row's U_ID it then fills two grids with the poster's recent
 * listings, calls BindGridView.Hit and fills the poster's contact labels. Button1_Click1 saves an
 * appointment and Button2_Click clears its input boxes. Each method opens and closes its own
 * connection and reports errors through a script alert or a label.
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

public partial class DetailQiuGou : System.Web.UI.Page
{
    /// <summary>
    /// These fields are set from the listing row only on the first request; on postbacks they keep
    /// their defaults, 0 and null.
    /// </summary>
    public int U_ID;
    public string U_Name;
    public string CS_Type;
    public string CS_BianHao;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Read on every request, postbacks included; it is null when the query string has no
        // CS_BianHao.
        CS_BianHao = Convert.ToString(Request.QueryString["CS_BianHao"]);

        if (!IsPostBack)
        {
            SqlConnection Conn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ToString());
            // A failed Open only writes an alert and carries on. ExecuteReader below then throws
            // on the closed connection, and the second catch reports it.
            try
            {
                Conn.Open();
            }
            catch (Exception eBCS)
            {
                Response.Write("<script>alert('打开数据库连接失败！详细信息：" + eBCS.Message.ToString() + "');</script>");
            }

            SqlCommand MyCommand = new SqlCommand("YX_SelectQiuGou", Conn);

            MyCommand.CommandType = CommandType.StoredProcedure;

            MyCommand.Parameters.Add("@CS_BianHao", System.Data.SqlDbType.VarChar, 50).Value = CS_BianHao;

            try
            {
                SqlDataReader MyReader = MyCommand.ExecuteReader();

                // Only the first row is used; when no row matches, nothing below runs and no
                // message is shown.
                if (MyReader.Read())
                {
                    this.Page.Title = "房屋求购详细--" + MyReader["CS_XiaoQuDZ"].ToString() + "--安家房产网--专业的房产门户解决方案";
                    lblBianHao.Text = CS_BianHao;
                    SelectAreaName(MyReader["Area_ID"].ToString());
                    txtSizeMin.Text = MyReader["CS_SizeMin"].ToString();
                    txtSizeMax.Text = MyReader["CS_SizeMax"].ToString();
                    txtPriceMin.Text = MyReader["CS_PriceMin"].ToString();
                    txtPriceMax.Text = MyReader["CS_PriceMax"].ToString();
                    ddlHouseHoldA.Text = MyReader["CS_RoomNum1"].ToString();
                    ddlHouseOfficeA.Text = MyReader["CS_RoomOffice1"].ToString();
                    ddlHouseHoldB.Text = MyReader["CS_RoomNum2"].ToString();
                    ddlHouseOfficeB.Text = MyReader["CS_RoomOffice2"].ToString();
                    ddlHouseType.Text = MyReader["CS_HouseType"].ToString();
                    ddlHouseUse.Text = MyReader["CS_Use"].ToString();
                    txtFloorMin.Text = MyReader["CS_FloorMin"].ToString();
                    txtFloorMax.Text = MyReader["CS_FloorMax"].ToString();
                    ddlForward.Text = MyReader["CS_Forward"].ToString();
                    ddlRepairDegree.Text = MyReader["CS_RepairDegree"].ToString();
                    ddlRight.Text = MyReader["CS_Right"].ToString();
                    txtNearSchool.Text = MyReader["CS_NearSchool"].ToString();
                    txtNearPark.Text = MyReader["CS_NearPark"].ToString();
                    txtNearGround.Text = MyReader["CS_NearGround"].ToString();
                    txtNearStreet.Text = MyReader["CS_NearStreet"].ToString();
                    ddlBuildingYear.Text = MyReader["CS_BuildYear"].ToString();
                    txtOther.Text = MyReader["CS_Other"].ToString();
                    lblPublishDate.Text = MyReader["CS_PublishDate"].ToString();
                    // Convert.ToInt32 throws on an empty or non-numeric U_ID, which skips
                    // everything below and goes to the catch.
                    U_ID = Convert.ToInt32(MyReader["U_ID"].ToString());
                    U_Name = MyReader["U_Name"].ToString();
                    CS_Type = MyReader["CS_Type"].ToString();



                    bindQG(U_ID);
                    bindCS(U_ID);
                    // Rows.Count is read right after binding: an empty grid shows the placeholder
                    // text in its label, otherwise the label is hidden.
                    if (GridView1.Rows.Count == 0)
                    { Label1.Text = "暂无数据"; }
                    else
                    {
                        Label1.Visible = false;
                    }
                    if (GridView2.Rows.Count == 0)
                    { Label2.Text = "暂无数据"; }
                    else
                    {
                        Label2.Visible = false;
                    }
                    // Hit receives the 求购 label and the listing number, and runs only when the
                    // listing row was found.
                    TuPianChuLi.BindGridView BindGridView = new TuPianChuLi.BindGridView();
                    BindGridView.Hit("求购", CS_BianHao);
                    lblType.Text = MyReader["CS_Type"].ToString();
                    bindUser(U_ID, MyReader["CS_Type"].ToString());
                }
            }
            catch (Exception fBCS)
            {
                Response.Write("<script>alert('读取房屋求购信息时发生错误！详细信息：" + fBCS.Message.ToString() + "');</script>");
            }
            finally
            {
                Conn.Close();
            }
        }

    }
    /// <summary>
    /// Puts the name of the area with this Area_ID into ddlArea.Text. ExecuteScalar yields null
    /// when no row matches, and Convert.ToString turns null or DBNull into an empty string, so the
    /// length check leaves ddlArea unchanged in those cases.
    /// </summary>
    private void SelectAreaName(string Area_ID)
    {
        SqlConnection Conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            Conn.Open();
        }
        catch (Exception eBCS)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + eBCS.Message.ToString() + "');</script>");

        }

        SqlCommand MyCommand = new SqlCommand("select Area_Name from YX_QuYu where Area_ID=@Area_ID", Conn);
        // Area_ID comes from ToString on a reader value, so a DBNull area already arrives here as
        // an empty string; the ?? only covers a direct null.
        MyCommand.Parameters.AddWithValue("@Area_ID", Area_ID ?? "");

        try
        {
            string Area_Name = Convert.ToString(MyCommand.ExecuteScalar());
            if (Area_Name.Length > 0)
            {
                ddlArea.Text = Area_Name;
            }
        }
        catch (Exception bBCS)
        {
            Response.Write("<script>alert('读取房屋求购信息中的区域信息时发生错误！详细信息：" + bBCS.Message.ToString() + "');</script>");
        }
        finally
        {
            Conn.Close();
        }
    }
    /// <summary>
    /// Fills the contact labels from a query chosen by CS_Type: yx_gerenyh for 个人求购, yx_jingjiren
    /// joined to yx_agencycompanyshop and yx_agencycompanyreginfo for 中介求购, and yx_jingjiren alone
    /// for any other value. Only the 中介求购 query returns ac_shopname, so the other branches hide
    /// Label4 and lblCompanyName.
    /// </summary>
    private void bindUser(int U_ID, string CS_Type)
    {
        SqlConnection Conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            Conn.Open();
        }
        catch (Exception eBCS)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + eBCS.Message.ToString() + "');</script>");
        }
        string sql;
        if (CS_Type == "个人求购")
        {
            sql = "select * from yx_gerenyh where u_id=" + U_ID + "";
        }
        else if (CS_Type == "中介求购")
        {
            // The inner joins keep this agent only if its shopID matches a shop and that shop's
            // acs_agencyid matches a company; an agent lacking either returns no row, and the
            // labels stay unset.
            sql = "select a.*,c.ac_shopname from  yx_jingjiren a inner join yx_agencycompanyshop b on a.shopID=b.acs_id inner join yx_agencycompanyreginfo c on b.acs_agencyid=c.ac_acid  and a.u_id=" + U_ID + "";
        }
        else
        {
            sql = "select * from yx_jingjiren where U_ID=" + U_ID + "";
        }


        SqlCommand MyCommand = new SqlCommand(sql, Conn);

        try
        {
            SqlDataReader MyReader = MyCommand.ExecuteReader();

            if (MyReader.Read())
            {

                // Every branch's query must return U_TureName, U_MobilePhone and U_Email; a
                // missing column throws, and the alert is shown.
                lblName.Text = MyReader["U_TureName"].ToString();
                lblPhone.Text = MyReader["U_MobilePhone"].ToString();
                lblEmail.Text = MyReader["U_Email"].ToString();
                if (CS_Type == "中介求购")
                { lblCompanyName.Text = MyReader["ac_shopname"].ToString(); }
                else
                {
                    Label4.Visible = false;
                    lblCompanyName.Visible = false;
                }

            }
        }
        catch (Exception bBCS)
        {
            Response.Write("<script>alert('读取房屋求购信息中的区域信息时发生错误！详细信息：" + bBCS.Message.ToString() + "');</script>");
        }
        finally
        {
            Conn.Close();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Inserts one row into yx_yuyue for the listing in the query string, with the fixed type
    /// 二手房求购, the client address and the form fields. All values go in as parameters, with null
    /// turned into an empty string. Only the content is HTML-encoded; the name, phone, email and QQ
    /// are just trimmed.
    /// </summary>
    protected void Button1_Click1(object sender, EventArgs e)
    {
        SqlConnection Conn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            Conn.Open();
        }
        catch (Exception eBCS)
        {
            Response.Write("<script>alert('打开数据库连接失败！详细信息：" + eBCS.Message.ToString() + "');</script>");
        }
        string House_BianHao = Convert.ToString(Request.QueryString["CS_BianHao"]);
        String YY_Type = "二手房求购";
        String YY_IP = Convert.ToString(Request.UserHostAddress);
        String YY_Name = txtName.Text.Trim();
        String YY_Content = Server.HtmlEncode(txtContent.Text);
        String YY_Phone = txtPhone.Text.Trim();
        String YY_Email = txtEmail.Text.Trim();
        String YY_QQ = txtQQ.Text.Trim();
        string sql = "insert yx_yuyue(House_BianHao,YY_Type,YY_IP,YY_Name,YY_Content,YY_Phone,YY_Email,YY_QQ) values (@House_BianHao,@YY_Type,@YY_IP,@YY_Name,@YY_Content,@YY_Phone,@YY_Email,@YY_QQ)";
        SqlCommand MyCommand = new SqlCommand(sql, Conn);
        MyCommand.Parameters.AddWithValue("@House_BianHao", House_BianHao ?? "");
        MyCommand.Parameters.AddWithValue("@YY_Type", YY_Type);
        MyCommand.Parameters.AddWithValue("@YY_IP", YY_IP ?? "");
        MyCommand.Parameters.AddWithValue("@YY_Name", YY_Name ?? "");
        MyCommand.Parameters.AddWithValue("@YY_Content", YY_Content ?? "");
        MyCommand.Parameters.AddWithValue("@YY_Phone", YY_Phone ?? "");
        MyCommand.Parameters.AddWithValue("@YY_Email", YY_Email ?? "");
        MyCommand.Parameters.AddWithValue("@YY_QQ", YY_QQ ?? "");
        try
        {
            // A failed Open above makes ExecuteNonQuery throw, so that case also ends with the
            // failure text in lblYuYue.
            MyCommand.ExecuteNonQuery();
            lblYuYue.Text = "恭喜！预约成功！";
        }
        catch (Exception eBCS)
        {
            lblYuYue.Text = "对不起，预约失败，详细信息：" + eBCS.Message.ToString() + "";
        }
        finally
        {
            Conn.Close();
        }
    }
    /// <summary>
    /// Clears the name, phone, email and content boxes; txtQQ and lblYuYue keep their values.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        txtName.Text = "";
        txtPhone.Text = "";
        txtEmail.Text = "";
        txtContent.Text = "";
    }
    /// <summary>
    /// Binds into GridView1, through BindGridView.bindGV, up to five of this user's YX_QiuGou rows
    /// that have CS_IsCheck 1 and a positive CS_PublishDay, newest CS_ID first. The IsPostBack
    /// check means nothing is bound on a postback.
    /// </summary>
    private void bindQG(int U_ID)
    {
        if (!IsPostBack)
        {
            string sql = "SELECT TOP 5  *  FROM YX_QiuGou  WHERE CS_IsCheck=1 and CS_PublishDay>0 and U_ID=" + U_ID + " ORDER BY CS_ID DESC";
            TuPianChuLi.BindGridView BindGridView = new TuPianChuLi.BindGridView();
            BindGridView.bindGV(sql, GridView1);
        }
    }
    /// <summary>
    /// Works like bindQG, but for YX_ChuShou rows with House_IsCheck 1 and a positive
    /// House_ReleaseDay, newest HOUSE_ID first, bound into GridView2.
    /// </summary>
    private void bindCS(int U_ID)
    {
        if (!IsPostBack)
        {
            TuPianChuLi.BindGridView BindGridView = new TuPianChuLi.BindGridView();
            string sql = "SELECT TOP 5 *  FROM YX_ChuShou  WHERE House_IsCheck=1 and House_ReleaseDay>0 AND U_ID=" + U_ID + " ORDER BY HOUSE_ID DESC";
            BindGridView.bindGV(sql, GridView2);
        }
    }
    /// <summary>
    /// Adds hover handlers only to data rows, not to header, footer or pager rows: onmouseover
    /// saves the current background in the script variable c, and onmouseout puts it back.
    /// </summary>
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        for (int i = 0; i <= GridView1.Rows.Count; i++)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F3F7F8'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            }
        }
    }
}
