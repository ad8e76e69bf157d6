/*
 * Edits one row of YX_Channel. On the first request, Flag=Del deletes the channel named by YX_ID,
 * together with its articles, and returns to the channel list. Otherwise bind() loads that row
 * into the form. Button1_Click writes the form back with a parameterized update and returns to
 * YX_AdminChannel.aspx. The radio buttons turn YX_ChannelStat and YX_ChannelType into 0 or 1 in
 * both directions, so a load followed by a save keeps these two flags as they were.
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

public partial class Admin_channel_YX_EditChannel : System.Web.UI.Page
{
	/// <summary>
	/// Runs only on the first GET; postbacks skip the login check here and go straight to the button
	/// handlers, which check the login themselves.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
        if (!IsPostBack)
        {
            if (!IsPostBack)
            {

                if (!DenyFunction.IsCheckedLogin("YX_Admin"))
                {
                    Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
                    Response.End();
                }
            }
            // In delete mode the form is never bound; the page deletes and then shows the result
            // message.
            if (Request["Flag"] == "Del")
            {
                string YX_Admin = Session["YX_Admin"].ToString();
                string[] YX_Diction = (string[])Session["YX_Diction"];
                del();
                ShowMsg.Show_Msg("操作成功", "YX_AdminChannel.aspx");
            }
            else
            {
                bind();
            }
        }
		
	}

    /// <summary>
    /// Deletes the channel row matched by the URL's YX_ID, then the YX_CmsArticle rows matched by
    /// the separate ChannelID value. Both values must name the same channel for its articles to go
    /// with it. Returns 0 in every case that completes.
    /// </summary>
    public int del()
    {
        string path = Server.MapPath("~") + "\\" + Request["ChannelDir"];
        CleanString.Check_num(Request.QueryString["YX_ID"]);
        YXSQL Exc_sql=new YXSQL();
        // Convert.ToInt16 lets only a numeric id from -32768 to 32767 into the SQL text; anything
        // else throws before any delete runs.
        string strsql = "delete from YX_Channel where YX_ID=" + Convert.ToInt16(Request.QueryString["YX_ID"]);
        Exc_sql.YX_ExecSql(strsql);
        Exc_sql.Open();
        try
        {
            SqlCommand delcom = new SqlCommand("delete from YX_CmsArticle where YX_ChannelID=@ChannelID", Exc_sql.con);
            // A missing ChannelID is sent as DBNull; under SQL Server's default null comparison
            // that matches no article rows.
            delcom.Parameters.AddWithValue("@ChannelID", (object)Request["ChannelID"] ?? DBNull.Value);
            delcom.ExecuteNonQuery();
        }
        finally
        {
            Exc_sql.Close();
        }
        return 0;
    }

    private void bind()
    {
        // These defaults remain if no row matches, so the form then shows RadioButton7 and cmstype
        // checked and empty text fields.
        int YX_Strl = 0;
        int YX_Type = 0;
        int YX_Mode = 0;
        string YX_Name = "";
        string YX_Exc = "";
        string YX_Dir = "";


        string YX_Url = "";
        CleanString.Check_num(Request.QueryString["YX_ID"]);
        YXSQL Exc_Sql=new YXSQL();
        Exc_Sql.Open();
        string strsql = "select * from YX_Channel where YX_ID=" + Convert.ToInt16(Request.QueryString["YX_ID"]);
        SqlCommand mycom = new SqlCommand(strsql, Exc_Sql.con);
        SqlDataReader dr = mycom.ExecuteReader();
        if (dr.Read())
        {
             YX_Strl = Convert.ToInt16(dr["YX_ChannelStat"]) ;
             YX_Type = Convert.ToInt16(dr["YX_ChannelType"]);
             YX_Mode = Convert.ToInt16(dr["YX_ChannelMode"]);
             YX_Name = dr["YX_ChannelName"].ToString();
             YX_Exc = dr["YX_ChannelExc"].ToString();
             YX_Dir = dr["YX_ChannelDir"].ToString();
             YX_Url = dr["YX_ChannelUrl"].ToString();
        }
        dr.Close();
        Exc_Sql.Close();
        Exc_Sql.Dispose();
        // A stat of 1 checks RadioButton8; Button1_Click maps RadioButton8 back to 1, so the flag
        // round-trips.
        if (YX_Strl == 1)
        {
            RadioButton8.Checked = true;
        }
        else
        {
            RadioButton7.Checked = true;
        }

        // A type of 1 checks cmstype2, matching how Button1_Click turns cmstype2 back into CmsType
        // 1.
        if (YX_Type == 1)
        {
            cmstype2.Checked = true;
        }
        else
        {
            cmstype.Checked = true;
        }

        // Only mode 1 changes the list, choosing index 0; any other mode leaves the selection the
        // markup sets.
        if (YX_Mode == 1)
        {
            DropDownList1.SelectedIndex = 0;
        }

        Channelname.Text = YX_Name;
        exc.Value = YX_Exc;
        dir.Value = YX_Dir;
        url.Value = YX_Url;
    }
    protected void Button1_Click(object sender, EventArgs e)
	{
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        CylaRexCMS Rs_Cms = new CylaRexCMS();
        int CmsType=0;
        int CmsStat = 0;
        // CmsType and CmsStat stay 0 unless cmstype2 or RadioButton8 is checked, mirroring bind().
        if(cmstype2.Checked == true){
            CmsType=1;
        }
        if(RadioButton8.Checked == true){
          CmsStat=1;
        }
        YXSQL Exc_Sql=new YXSQL();
        Exc_Sql.Open();
        string strsql = "update YX_Channel set YX_ChannelName=@YX_ChannelName,YX_ChannelExc=@YX_ChannelExc,YX_ChannelType=@YX_ChannelType,YX_Template=@YX_Template,YX_ChannelMode=@YX_ChannelMode,YX_ChannelDir=@YX_ChannelDir,YX_ChannelStat=@YX_ChannelStat,YX_ChannelUrl=@YX_ChannelUrl where YX_ID=@YX_ID";
        SqlCommand myCommand = new SqlCommand(strsql, Exc_Sql.con);

        // Values are assigned below by index, so the order of these Add calls must match indexes 0
        // to 8.
        myCommand.Parameters.Add(new SqlParameter("YX_ChannelName", SqlDbType.VarChar, 50));
        myCommand.Parameters.Add(new SqlParameter("YX_ChannelExc", SqlDbType.VarChar, 200));
        myCommand.Parameters.Add(new SqlParameter("YX_ChannelType", SqlDbType.Int));
        myCommand.Parameters.Add(new SqlParameter("YX_Template", SqlDbType.Int));
        myCommand.Parameters.Add(new SqlParameter("YX_ChannelMode", SqlDbType.Int));
        myCommand.Parameters.Add(new SqlParameter("YX_ChannelDir", SqlDbType.VarChar));
        myCommand.Parameters.Add(new SqlParameter("YX_ChannelStat", SqlDbType.Int));
        myCommand.Parameters.Add(new SqlParameter("YX_ChannelUrl", SqlDbType.VarChar));
        myCommand.Parameters.Add(new SqlParameter("YX_ID", SqlDbType.Int));

        myCommand.Parameters[0].Value = Channelname.Text;
        myCommand.Parameters[1].Value = exc.Value;
        myCommand.Parameters[2].Value = CmsType;
        // The channel's template is overwritten with the current TemplateID() on every save.
        myCommand.Parameters[3].Value = Rs_Cms.TemplateID();
        myCommand.Parameters[4].Value = DropDownList1.SelectedValue;
        myCommand.Parameters[5].Value = dir.Value;
        myCommand.Parameters[6].Value = CmsStat;
        myCommand.Parameters[7].Value = url.Value;
        // The row to update comes from the URL's YX_ID, converted to a 16-bit integer.
        myCommand.Parameters[8].Value = Convert.ToInt16(Request["YX_ID"]);
        myCommand.ExecuteNonQuery();
        Exc_Sql.Close();
        ShowMsg.Show_Msg("操作成功！", "YX_AdminChannel.aspx");
	}
}
