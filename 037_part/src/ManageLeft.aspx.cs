using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Member_Member_AgentPepole_ManageLeft : System.Web.UI.Page
{
    protected string MenList = "";
    private StringBuilder sb = new StringBuilder();
    protected void Page_Load(object sender, EventArgs e)
    {
        bool myIsPostBack = IsPostBack;
        this.GetMenList(ref MenList);
    }

    /// <summary>
    /// Builds one menu block per channel row for the current template and writes the joined markup
    /// to MenList, which the page renders.
    /// </summary>
    public void GetMenList(ref string MenList)
    {
        // YX and HouseCMS are used only as shown: open, run the procedure, read the template ID.
        YXSQL YX = new YXSQL();
        CylaRexCMS HouseCMS = new CylaRexCMS();
        YX.Open();
        YXSQL.YX_ProceducreParameter[] Parameter = new YXSQL.YX_ProceducreParameter[1];
        Parameter[0].L_dbtPType = SqlDbType.Int;
        Parameter[0].L_iPSize = 4;
        Parameter[0].L_obPValue = HouseCMS.TemplateID();
        Parameter[0].L_pdDirection = ParameterDirection.Input;
        Parameter[0].L_strPName = "@TempID";
        // Only the first result table is read; an empty table leaves MenList as an empty string.
        DataSet Ds = YX.YX_PROCEDURE_DataSet("GetMentList", Parameter);
        DataTable Table = Ds.Tables[0];
        for (int i = 0; i < Table.Rows.Count; i++)
        {
            DataRow row = Table.Rows[i];
            // Channels with yx_Channelmode 1 get the full article menu; every other value gets
            // only the template, module and tag links.
            if (Convert.ToInt32(row["yx_Channelmode"]) == 1)
            {
                #region "创建菜单"
                sb.Append(@"<div class=""mainDiv"">");
                sb.Append(@"<div class=""topItem"">");
                sb.Append(@"<table width=""100"" border=""0"" cellspacing=""0"">");
                sb.Append(@"<tr>");
                // The channel name is concatenated into the markup as stored, without HTML
                // encoding.
                sb.Append(@"<td height=""6""></td><td></td></tr></table>" + row["YX_ChannelName"].ToString() + "</div>");
                sb.Append(@"<div class=""dropMenu"">");
                sb.Append(@"<div class=""subMenu"" style=""display:inline;"">");

                // row[0] is read by position, so the procedure must return the channel ID as its
                // first column.
                sb.Append("<div class=\"subItem\"><font color='#000000'>文章分类</font><a href=\"channel/add.aspx?action=add&ChannelID=" + row[0].ToString() + "\" target=\"mainFrame\">添加</a><a href=\"channel/add.aspx?ChannelID=" + row[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");
                sb.Append("<div class=\"subItem\"><font color='#000000'>文章管理</font><a href=\"channel/YX_News.aspx?ChannelID=" + row[0].ToString() + "\" target=\"mainFrame\">添加</a><a href=\"channel/YX_News.aspx?YX_FS=Admin&ChannelID=" + row[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");
                sb.Append("<div class=\"subItem\"><font color='#00000'>" + row["YX_ChannelName"].ToString() + "</font><a href=\"channel/YX_EditChannel.aspx?YX_ID=" + row[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");

                sb.Append("<div class=\"subItem\"><font color='#00000'>模版管理</font><a href=\"channel/YX_Admin_SitModel.aspx?ChannelID=" + row[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");
                sb.Append("<div class=\"subItem\"><font color='#000000'>模块管理</font><a href=\"YX_SitModel/YX_Module.aspx?ChannelID=" + row[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");
                sb.Append("<div class=\"subItem\"><font color='#000000'>自定义标签管理</font><a href=\"YX_SitModel/YX_Amin_CMS.aspx?YX_FS=Admin&ChannelID=" + row[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");
                // The menu block is left open here; the shared closing tags after the if/else
                // finish it for both branches.
                sb.Append("<div class=\"subItem\"><a href='YX_GetNewsHtml.aspx?ChannelID=" + row[0].ToString() + "' target='mainFrame'>生成内容页</a></div>");

                #endregion
            }
            else
            {
                #region 创建菜单
                sb.Append(@"<div class=""mainDiv"">");
                sb.Append(@"<div class=""topItem"">");
                sb.Append(@"<table width=""100"" border=""0"" cellspacing=""0"">");
                sb.Append(@"<tr>");
                sb.Append(@"<td height=""6""></td><td></td></tr></table>" + row["YX_ChannelName"].ToString() + "</div>");
                // This branch writes class "dropmenu" in lowercase while the other writes
                // "dropMenu"; CSS class names match case-sensitively.
                sb.Append(@"<div class=""dropmenu"">");
                sb.Append(@"<div class=""subMenu"" style=""display:inline;"">");


                // The template link goes to the product folder here, not the channel folder used
                // in the other branch.
                sb.Append("<div class=\"subItem\"><font color='#000000'>模版管理</font><a href=\"product/YX_Admin_SitModel.aspx?ChannelID=" + row[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");
                sb.Append("<div class=\"subItem\"><font color='#00000'>模块管理</font><a href=\"YX_SitModel/YX_Module.aspx?ChannelID=" + row[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");
                sb.Append("<div class=\"subItem\"><font color='#00000'>自定义标签管理<a href=\"YX_SitModel/YX_Amin_CMS.aspx?YX_FS=Admin&ChannelID=" + row[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");


                #endregion
            }
            // Four closing divs match the mainDiv, dropMenu, subMenu and one further open div;
            // changing the nesting above needs this count changed too.
            sb.Append("</div>");
            sb.Append(@"<div style=""background-image:url(images/left_3.gif);width:157px;""></div>");
            sb.Append("</div>");
            sb.Append("</div>");
        }
        // sb is a field, so calling this method twice on one page would repeat the menu.
        MenList = sb.ToString();
    }
}
