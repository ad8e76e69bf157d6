/*
 * Adds a new administrator account or edits an existing one's name and password, chosen by query
 * string. Page_Load checks the YX_Admin login and validates the optional YX_Mid id. When EXC
 * equals XXX it shows panel P1 and fills Tb1 with the stored name; otherwise it shows panel P2 for
 * adding. Button1_Click inserts a new admin after checking the name is not taken, and
 * Button2_Click checks the old password before updating. Passwords are stored as MD5 hex strings
 * from HashPasswordForStoringInConfigFile, so every check compares hashes, never plain text.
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

public partial class YX_AddMaster : Page
{
    /// <summary>
    /// Its con connection is opened and closed around the hand-built commands in both click
    /// handlers; the static YXSQL calls take no instance.
    /// </summary>
    private YXSQL Exsql = new YXSQL();
	protected void Page_Load(object sender, EventArgs e)
	{
		// Only the first GET redirects a user who is not logged in; Response.Redirect(string) also
		// ends the response.
		if (!IsPostBack&&!DenyFunction.IsCheckedLogin("YX_Admin"))
		{
			Response.Redirect("../Admin/index.aspx");
		}
		string id = Request.QueryString["YX_Mid"];
		// This check runs on postbacks too, and its script moves the parent frame rather than this
		// frame.
		if (!DenyFunction.IsCheckedLogin("YX_Admin"))
		{
			Response.Write("<script language='javascript'>window.parent.location.href='../Admin/index.aspx';</script>");
			Response.End();
		}
		// A present id must pass CleanString.RteNum, or the request goes to the error page; a
		// missing id skips this check.
		if (id != null && !CleanString.RteNum(id))
		{
			Server.Transfer("../erro.html", false);
			Response.End();
		}
		if (!IsPostBack)
		{
			if (Request.QueryString["EXC"] == "XXX")
			{
				P1.Visible = true;
				P2.Visible = false;
				// Convert.ToInt16 limits the id to -32768..32767, and a missing id converts to 0.
				// The Rows[0] read below needs a matching row.
				string MM = "select * from yx_admins where id=" + System.Convert.ToInt16(id) + "";
				DataSet B = YXSQL.ExecuteFill(CommandType.Text, MM, null);

				Tb1.Text = B.Tables[0].Rows[0]["admin_name"].ToString();
			}
			else
			{

				P2.Visible = true;
				P1.Visible = false;
			}
		}
	}
	protected void Button1_Click(object sender, EventArgs e)
	{
		CleanString.InputText(YX_Manage.Text, YX_Manage.Text.Length);
		CleanString.InputText(YX_Pwd.Text, YX_Pwd.Text.Length);
		//检查用户名是否已经存在
		string sql = "select * from yx_admins where admin_name=@YX_AdminUser";
		DataSet rs = YXSQL.ExecuteFill(CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@YX_AdminUser", YX_Manage.Text) });
		// When the name already exists, the alert goes back one history step and Response.End
		// stops the handler, so the insert never runs.
		if (rs.Tables[0].Rows.Count > 0)
		{
			Response.Write("<script language=javascript>alert('此用户名已经存在！');history.back();</script>");
			Response.End();
		}
		//设置为超级管理员 (0)
		string insert = "insert into YX_Admins (admin_name,admin_password,admin_roles,admin_lastloginIP) values (@YX_AdminUser,@YX_Pwd,'0',@IP)";
		SqlCommand cmd_insert = new SqlCommand(insert, Exsql.con);
		cmd_insert.Parameters.Add(new SqlParameter("@YX_AdminUser", SqlDbType.NVarChar, 50));
		cmd_insert.Parameters["@YX_AdminUser"].Value = YX_Manage.Text;
		cmd_insert.Parameters.Add(new SqlParameter("@YX_Pwd", SqlDbType.NVarChar, 100));
		// The password is passed through InputText before hashing, so the stored hash is of the
		// cleaned text.
		cmd_insert.Parameters["@YX_Pwd"].Value = FormsAuthentication.HashPasswordForStoringInConfigFile(CleanString.InputText(YX_Pwd.Text.ToString(), YX_Pwd.Text.Length), "md5");
		cmd_insert.Parameters.Add(new SqlParameter("@IP", SqlDbType.NVarChar, 80));
		// LOCAL_ADDR is the server's own address for this request, stored as the initial
		// last-login IP.
		cmd_insert.Parameters["@IP"].Value = Request.ServerVariables["LOCAL_ADDR"].ToString();
		
		Exsql.Open();
		cmd_insert.ExecuteNonQuery();
		Exsql.Close();		
		lbText.Text = "添加成功!";
	}
	protected void Button2_Click(object sender, EventArgs e)
	{
		Exsql.Open();
		// HttpRequest.QueryString lookups ignore case, so YX_MID here reads the same value as
		// YX_Mid in Page_Load.
		int fup = System.Convert.ToInt16(Request.QueryString["YX_MID"]);
		CleanString.InputText(Tb1.Text, Tb1.Text.Length);
		CleanString.InputText(tb2.Text, tb2.Text.Length);
		CleanString.InputText(tb3.Text, tb3.Text.Length);
		string AA = Tb1.Text;
		// BB hashes the current password typed in tb2; CC hashes the new password from tb3.
		string BB = FormsAuthentication.HashPasswordForStoringInConfigFile(CleanString.InputText(tb2.Text.ToString(), tb2.Text.Length), "md5");
		string CC = FormsAuthentication.HashPasswordForStoringInConfigFile(CleanString.InputText(tb3.Text, tb3.Text.Length), "md5");
		string C1;
		SqlCommand C2;
		int C3;
		C1 = "select count(*) From yx_admins Where admin_password='" + BB + "' and id=" + fup + "";  //判断密码
		C2 = new SqlCommand(C1, Exsql.con);
		// Counts rows with both this id and the old hash; 0 means the old password did not match.
		C3 = System.Convert.ToInt16(C2.ExecuteScalar());
		if (C3 == 0)
		{
			Response.Write("<script language=javascript>alert('密码输入错误！请重新输入！');history.back();</script>");
			Response.End();
		}
		else
		{
			// The update runs through the static helper while Exsql.con is still open; that
			// connection is closed afterwards.
			YXSQL.ExecuteNonQuery(CommandType.Text, "update yx_admins set admin_name=@AdminName,admin_password=@AdminPwd where    id=" + fup + "", new SqlParameter[] { new SqlParameter("@AdminName", AA), new SqlParameter("@AdminPwd", CC) });
		}
		Exsql.Close();
	}
}
