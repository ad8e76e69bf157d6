/*
 * Writes static .htm pages for the articles of one channel and records each file name on its
 * article row. Each button builds a select on YX_CMSArticle for the ChannelID request value,
 * filtered by id range, by nothing, or by YX_Addtime range, and hands it to SetHtml. SetHtml
 * renders each row with CylaRexArticle.GetNewsHtml and writes it under Html/ with a timestamp name
 * through CylaRexCMS.SetHtml. It then updates YX_URL and streams a progress-bar script after every
 * row. Page_Load requires the YX_Admin login and raises the script timeout so long batches can
 * finish.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;
using System.Text;

public partial class Admin_YX_GetNewsHtml : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{

		if (!DenyFunction.IsCheckedLogin("YX_Admin"))
		{
			Response.Write("<script language='javascript'>window.parent.location.href='../admin/index.aspx';</script>");
			Response.End();
		}
		// ScriptTimeout is in seconds; the large value keeps a long batch from being cut off.
		Server.ScriptTimeout = 9999999;

	}
	/// <summary>
	/// These public fields are overwritten for every row in SetHtml, so after a run they hold the
	/// last row's values.
	/// </summary>
	public string title = "";//标题
	public string content = "";//标题内容
	public string YX_Addtime = "";//发布时间
	public int ViewNum;//访问数
	public string YX_ID = "";
	/// <summary>
	/// HttpRequest's indexer searches query string, form, cookies and server variables, read once
	/// when the page object is built.
	/// </summary>
	private string classid = System.Web.HttpContext.Current.Request["ClassId"];
	private string id = System.Web.HttpContext.Current.Request["Id"];
	Stopwatch stw = new Stopwatch();

	/// <summary>
	/// On the first row (c == 0) it writes the contents of progressbar.htm and flushes, so setPgb
	/// exists before any call. The percent is integer math on the zero-based row: c=2, t=8 gives
	/// 3*100/8 = 37, and the last row gives 100.
	/// </summary>
	protected void processBar(int c, int t, int seconds)
	{

		if (c == 0)
		{
			string strFileName = System.IO.Path.Combine(Request.PhysicalApplicationPath, "Admin/progressbar.htm");
			// Encoding.Default is the server's ANSI code page, so progressbar.htm is read in that
			// encoding.
			StreamReader sr = new StreamReader(strFileName, System.Text.Encoding.Default);
			String FileContent = sr.ReadToEnd();
			Response.Write(FileContent);
			sr.Close();
			Response.Flush();
		}

		Response.Write("<script>setPgb('pgbMain'," + ((c + 1) * 100 / t) + "," + t + "," + seconds + ");</script>");
		Response.Flush();
	}
	/// <summary>
	/// Loads all matching rows, then for each one renders HTML, derives a timestamp file name,
	/// stores it in YX_URL, writes the file and reports progress.
	/// </summary>
	private void SetHtml(string sql, params SqlParameter[] parameters)
	{
         YXSQL connectionString = new YXSQL();
         CylaRexArticle ya = new CylaRexArticle();
         CylaRexCMS yc = new CylaRexCMS();
		 SqlDataAdapter da = new SqlDataAdapter(sql, connectionString.con);
		 // Button2 passes no parameters, so AddRange adds nothing.
		 da.SelectCommand.Parameters.AddRange(parameters);
			DataSet ds = new DataSet();
			// Fill opens and closes the connection itself when it is closed.
			da.Fill(ds, "SetMod");  
			DataTable dt = ds.Tables["SetMod"];
		 stw.Start();
		
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow dr = dt.Rows[i];
				title= dr["YX_NewsTitle"].ToString();
				content= dr["YX_Content"].ToString();
				YX_Addtime=dr["YX_Addtime"].ToString();
				// YX_ViewNum must not be NULL; Convert.ToInt32 of DBNull throws.
				ViewNum=System.Convert.ToInt32(dr["YX_ViewNum"]);
				YX_ID=dr["YX_ID"].ToString();
				// A missing ChannelID converts to 0.
				string mob = ya.GetNewsHtml(dr, System.Convert.ToInt32(Request["ChannelID"]));
				StringBuilder dd1 = new StringBuilder();
		dd1.Append(mob);
		string y, z, n, m, yf, mf, d, yms, newm, newy, newd;
		y = DateTime.Now.Year.ToString();
		z = DateTime.Now.Month.ToString();
		n = DateTime.Now.Day.ToString();
		m = DateTime.Now.Hour.ToString();
		yf = DateTime.Now.Minute.ToString();
		d = DateTime.Now.Second.ToString();
		mf = DateTime.Now.Millisecond.ToString();
		// Parts are joined without padding: month 3, day 5, hour 14, minute 7, second 9,
		// millisecond 45 append "35147945" after the year. A name repeats only when two rows fall
		// in the same millisecond.
		yms = y + z + n + m + yf + d + mf;
		newm = yms + ".htm";
		//========Update
					string connstringnew = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
				// A separate connection from the cylaRex connection string is opened and closed
				// for each row.
				SqlConnection conn11 = new SqlConnection(connstringnew);
					conn11.Open();
					// YX_URL stores only the file name, not the Html/ folder.
					string sqlupdate = "update YX_CMSArticle set YX_URL='" + newm + "' where YX_ID=" + YX_ID + "";
					SqlCommand cmd11 = new SqlCommand(sqlupdate, conn11);
					cmd11.ExecuteNonQuery();
					conn11.Close();
		//========End update

				string path = System.IO.Path.Combine(Server.MapPath("../"), "Html/" + yms + ".htm");
				yc.SetHtml(dd1, path);
				processBar(i, dt.Rows.Count, stw.Elapsed.Milliseconds);
			}
			stw.Stop();
			connectionString.Close();
		
	}

	protected void Button1_Click(object sender, EventArgs e)
	{
		string CMSID1 = TextBox1.Text;
		string CMSID2 = TextBox2.Text;
		CleanString.Check_num(CMSID1);
		CleanString.Check_num(CMSID2);
		string ss;
		// Both bounds are exclusive: ids 10 and 20 select 11 through 19.
		ss = "select * from YX_CMSArticle where YX_ID>@CMSID1 and YX_ID<@CMSID2 and YX_ChannelID=" + System.Convert.ToInt32(Request["ChannelID"]);
		SetHtml(ss, new SqlParameter("@CMSID1", CMSID1), new SqlParameter("@CMSID2", CMSID2));
	}
	protected void Button2_Click(object sender, EventArgs e)
	{
		string strHidden = "";
		// No filter other than the channel, so every article in the channel is regenerated.
		strHidden = "Select YX_ID,YX_NewsTitle,YX_Content,YX_Addtime,YX_ViewNum from YX_CMSArticle where  YX_ChannelID=" + System.Convert.ToInt32(Request["ChannelID"]);
		SetHtml(strHidden);
	}
	protected void Button3_Click(object sender, EventArgs e)
	{
		string DDOne = Request["TextBox3"];
		string DDTow = Request["TextBox4"];
		string strOne;
		// BETWEEN includes both ends. A missing text box value is sent as an empty string and
		// converted by SQL Server.
		strOne = "Select YX_ID,YX_NewsTitle,YX_Content,YX_Addtime,YX_ViewNum from YX_CMSArticle where YX_Addtime between @StartTime and @EndTime and  YX_ChannelID=" + System.Convert.ToInt32(Request["ChannelID"]);
		SetHtml(strOne, new SqlParameter("@StartTime", (object)DDOne ?? string.Empty), new SqlParameter("@EndTime", (object)DDTow ?? string.Empty));

	}
}
