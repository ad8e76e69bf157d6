/*
 * Builds the admin left-hand menu as HTML. On the first request Page_Load sends a visitor who is
 * not logged in as YX_Admin back to the admin login page. It then calls GetMenList on every
 * request to fill MenList. GetMenList reads the channel list for the current template from a
 * stored procedure and appends one collapsible block per channel to the instance StringBuilder sb.
 * ReturnSubMenu builds a separate member-grade menu from the PerGradeManage table with its own
 * local builder, and echo writes the session's admin value.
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

public partial class Admin_YX_AdminLeft : System.Web.UI.Page
{
    /// <summary>
    /// Receives the finished channel menu HTML from GetMenList; it stays empty when the stored
    /// procedure returns no channels.
    /// </summary>
    protected string MenList = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (!DenyFunction.IsCheckedLogin("YX_Admin"))
            {
                // Redirect with only a URL ends the response, so a failed check on the first
                // request stops the page here.
                Response.Redirect("../Admin/index.aspx");
            }

        }
        if (!Page.IsPostBack)
        {
            if (!DenyFunction.IsCheckedLogin("YX_Admin"))
            {
                Response.Write("<script language='javascript'>window.parent.location.href='../Admin/index.aspx';</script>");
            }
        }

        // Runs on postbacks too, so the menu is rebuilt from the database on every request;
        // MenList is a plain field and is not kept between requests.
        GetMenList(ref MenList);
    }
    /// <summary>
    /// 生成列表内容
    /// </summary>
    /// <param name="MenList">列表内容</param>
    public void GetMenList(ref string MenList)
    {
        String outMenu = "";
        //列表数据
        YXSQL sys = new YXSQL();

        // Supplies the current template id, which is the stored procedure's only argument.
        CylaRexCMS p = new CylaRexCMS();

        //获取数据库连接
        sys.Open();

        // The single element is filled field by field right after the array is created: an Int
        // input of size 4 named @TempID.
        YXSQL.YX_ProceducreParameter[] parameters = new YXSQL.YX_ProceducreParameter[1];
        parameters[0].L_dbtPType = System.Data.SqlDbType.Int;
        parameters[0].L_iPSize = 4;
        parameters[0].L_obPValue = p.TemplateID();
        parameters[0].L_pdDirection = System.Data.ParameterDirection.Input;
        parameters[0].L_strPName = "@TempID";

        // GetMentList returns the channels for the template. Only the first table of the result is
        // read, and an empty table leaves sb and MenList empty.
        DataSet ds = sys.YX_PROCEDURE_DataSet("GetMentList", parameters);

        DataTable dt = ds.Tables[0];

        //遍历列表项集合
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            DataRow rows = dt.Rows[i];



            
            //新闻管理  
            #region
            if (Convert.ToInt32(rows["yx_Channelmode"]) == 1)
            {
                // The header cell calls collapse with the id of the row that follows, made from
                // "g_1" and i + 2. The first channel (i = 0) gets "g_12", and the tenth (i = 9)
                // gets "g_111".
                outMenu += "<tr>"
                                         + "<td onmouseover=\"over(this)\" onmouseout=\"out(this)\" onclick=\"collapse('g_1" + (i + 2) + "')\" >"
                                                  + "<table align=center width=149 height=25 cellpadding=\"0\" cellspacing=\"0\"><tr><td align=\"left\" style=\"height: 25px; width: 149px;\"  "
                                                  + " bgcolor=\"#8CBAE7\">"

                                                  + "<b>◆&nbsp;&nbsp;&nbsp;&nbsp;<font color=\"white\">"
                                                  + rows["YX_ChannelName"].ToString()
                                                  + "</font></b>"
                                                  + "</td></tr></table>"
                                                  + "</td>"
                                                  + "</tr>";

                //分类管理
                outMenu += "<tr><td id=\"g_1" + (i + 2) + "\"><div>";

                // rows[0], the first column of each channel row, is the ChannelID passed in every
                // link, so the procedure's column order matters.
                outMenu += "<p><img src=\"images/dot.gif\" />文章分类"
                                 + "<a href=\"channel/add.aspx?action=add&ChannelID=" + rows[0].ToString() + "\"   target=\"mainFrame\">添加</a>"
                                 + "<a href=\"channel/add.aspx?ChannelID=" + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></p><br>";

                //文章管理
                outMenu += "<p><img src=\"images/dot.gif\" />"
                                 + "文章管理<a href=\"channel/YX_News.aspx?ChannelID=" + rows[0].ToString() + "\" target=\"mainFrame\">添加</a>"
                                 + "<a href=\"channel/YX_News.aspx?YX_FS=Admin&ChannelID=" + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></p><br>";

                outMenu += "<p><img src=\"images/dot.gif\" /> "
                                 + rows["YX_ChannelName"].ToString()
                                 + "<a href=\"channel/YX_EditChannel.aspx?YX_ID=" + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></p><br>";



                //处理
                outMenu += "<p><img src=\"images/dot.gif\" /> "
                                 + "模版管理"
                                 + "<a href=\"channel/YX_Admin_SitModel.aspx?ChannelID=" + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></p><br>";


                //处理
                outMenu += "<p><img src=\"images/dot.gif\" /> "
                                 + "模块管理"
                                 + "<a href=\"YX_SitModel/YX_Module.aspx?ChannelID=" + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></p><br>";

                //处理
                outMenu += "<p><img src=\"images/dot.gif\" /> "
                                 + "自定义标签管理"
                                 + "<a href=\"YX_SitModel/YX_Amin_CMS.aspx?YX_FS=Admin&ChannelID=" + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></p><br>";

                //生成静态
                outMenu += "<img src='images/dot.gif' /><a href='YX_GetNewsHtml.aspx?ChannelID=" + rows[0].ToString() + "' target='mainFrame'>生成内容页</a></p><br>";
                outMenu += "</p><br></div></td></tr>";


            }
            #endregion
            else
            {


                // Any mode other than 1 gets a shorter block with only template, module and custom
                // tag links.
                outMenu += "<tr><td onmouseover=\"over(this)\" onmouseout=\"out(this)\" onclick=\"collapse('g_1" + (i + 2) + "')\">"
                                 + "<table align=center  cellpadding=\"0\" cellspacing=\"0\"><tr><td   valign=\"middel\""
                                 + " bgcolor=\"#8CBAE7\" style=\"height: 25px; width: 149px;\"  >∮ "
                                 + rows["YX_ChannelName"].ToString() + "</td></tr></table></td></tr>";

                outMenu += "<tr><td id=\"g_1" + (i + 2) + "\"><div>";
                //处理
                outMenu += "<p><img src=\"images/dot.gif\" /> "
                                 + "模版管理"
                                 + "<a href=\"product/YX_Admin_SitModel.aspx?ChannelID=" + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></p><br>";


                //处理
                outMenu += "<p><img src=\"images/dot.gif\" /> "
                                 + "模块管理"
                                 + "<a href=\"YX_SitModel/YX_Module.aspx?ChannelID=" + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></p><br>";

                //处理
                outMenu += "<p><img src=\"images/dot.gif\" /> "
                                 + "自定义标签管理"
                                 + "<a href=\"YX_SitModel/YX_Amin_CMS.aspx?YX_FS=Admin&ChannelID=" + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></p><br>";

                outMenu += "</p><br></div></td></tr>";

            }

            outMenu += "</p><br></div></td></tr>";



            // Makes the same split for the div menu that ends up in MenList. Mode 1 gets the full
            // set of article links, and any other value gets the three template, module and custom
            // tag links. Convert.ToInt32 throws on a NULL mode value.
            if (Convert.ToInt32(rows["yx_Channelmode"]) == 1)
            {
                //新闻管理  
                sb.Append("<div class=\"mainDiv\">");
                // The next three appends close topItem, so the header holds a spacer table
                // followed by the channel name.
                sb.Append("<div class=\"topItem\">");
                sb.Append("<table width=\"100\" border=\"0\" cellspacing=\"0\">");
                sb.Append("<tr>");
                sb.Append("<td height=\"6\"></td><td></td></tr></table>"
                                    + rows["YX_ChannelName"].ToString() + "</div>");
                // dropMenu and subMenu stay open here and are closed after the if/else, so both
                // branches share the same closing tags.
                sb.Append("<div class=\"dropMenu\">");
                sb.Append("<div class=\"subMenu\" style=\"display:inline;\">");

                //分类管理

                sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<font color='#000000'>文章分类</font>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"channel/YX_AddArticleClass.aspx?YX_SF=Manage&ChannelID="
                        + rows[0].ToString() + "\" target=\"mainFrame\">管理</a>"
                        + "&nbsp;|&nbsp;<a href=\"channel/YX_AddArticleClass.aspx?ChannelID="
                        + rows[0].ToString() + "\"   target=\"mainFrame\">添加</a>"
                        + "</div>");


                sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<font color='#000000'>文章管理</font>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"channel/YX_News.aspx?YX_FS=Admin&ChannelID="
                        + rows[0].ToString() + "\" target=\"mainFrame\">管理</a>"
                        + "&nbsp;|&nbsp;<a href=\"channel/YX_News.aspx?ChannelID=" + rows[0].ToString() + "\" target=\"mainFrame\">添加</a>"
                        + "</div>");

                // The channel's own name labels the link that edits that channel, which is keyed
                // by YX_ID rather than ChannelID.
                sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<font color='#00000'>"
                        + rows["YX_ChannelName"].ToString() + "</font>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"channel/YX_EditChannel.aspx?YX_ID="
                        + rows[0].ToString() + "\" target=\"mainFrame\">管理</a>"
                        + "</div>");


                //模版管理
                sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<font color='#00000'>"
                        + "模版管理</font>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"YX_SitModel/YX_channel_SitModel.aspx?ChannelID="
                        + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");


                //模块管理
                sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<font color='#000000'>"
                        + "模块管理</font>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"YX_SitModel/YX_Admin_SitCMS.aspx?ChannelID="
                        + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");

                //自定义标签
                sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<font color='#000000'>"
                        + "自定义标签管理</font>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"YX_SitModel/YX_Admin_SitCMS.aspx?YX_FS=Admin&ChannelID="
                        + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");

                //生成内容页
                sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<font color='#000000'>"
                        + "生成内容页</font>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href='YX_GetNewsHtml.aspx?ChannelID="
                        + rows[0].ToString() + "' target='mainFrame'>生成</a></div>");
            }
            else
            {
                //产品管理  
                sb.Append("<div class=\"mainDiv\">");
                sb.Append("<div class=\"topItem\">");
                sb.Append("<table width=\"100\" border=\"0\" cellspacing=\"0\">");
                sb.Append("<tr>");
                sb.Append("<td height=\"6\"></td><td></td></tr></table>"
                                    + rows["YX_ChannelName"].ToString() + "</div>");
                sb.Append("<div class=\"dropMenu\">");
                sb.Append("<div class=\"subMenu\" style=\"display:inline;\">");


                // Product channels get no article, channel edit or page generation links.
                sb.Append("<div class=\"subItem\"><font color='#000000'>"
                        + "模版管理</font><a href=\"YX_SitModel/YX_channel_SitModel.aspx?ChannelID="
                        + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");

                //模块管理
                sb.Append("<div class=\"subItem\"><font color='#00000'>"
                        + "模块管理</font><a href=\"YX_SitModel/YX_Admin_SitCMS.aspx?ChannelID="
                        + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");

                //自定义标签
                sb.Append("<div class=\"subItem\"><font color='#00000'>"
                        + "自定义标签管理<a href=\"YX_SitModel/YX_Admin_SitCMS.aspx?YX_FS=Admin&ChannelID="
                        + rows[0].ToString() + "\" target=\"mainFrame\">管理</a></div>");


            }

            // Closes subMenu and adds the spacer strip under each block.
            sb.Append("</div><div style=\"background-image:url(images/left_3.gif);width:157px;\"></div>");
            // Closes dropMenu and then mainDiv, ending the block opened for this channel.
            sb.Append("</div></div>");

        }
        // Writes to the ref parameter, which Page_Load points at the MenList field. sb is never
        // cleared here, so each call appends after any earlier output.
        MenList = sb.ToString();
    }
    /// <summary>
    /// 没有登录
    /// </summary>
    protected void echo()
    {
        // Convert.ToString turns a missing session value into an empty string, so a missing value
        // and an empty value both take this branch.
        if (String.IsNullOrEmpty(Convert.ToString(Session.Contents["YX_Admin"])))
        {
            Response.Write("非法侵入,系统即将关闭");
            // Returns after the notice, so nothing else is written for a visitor without the
            // session value.
            return;
        }
        Response.Write(Session.Contents["YX_Admin"]);
    }
    /// <summary>
    /// GetMenList uses this builder across its whole loop. A page object is created for each
    /// request, so the builder starts empty on each request.
    /// </summary>
    StringBuilder sb = new StringBuilder();
    /// <param name="subMenuLeavel"></param>
    protected string ReturnSubMenu(ref string subMenuLeavel)
    {

        // Reads every grade name with no ORDER BY, so the menu order and the flag logic below
        // follow whatever order the database returns.
        string cmdSql = "select gradename from PerGradeManage";
        // This local builder hides the sb field, so the grade menu never mixes with the channel
        // menu.
        StringBuilder sb = new StringBuilder();
        // Records whether the current group header has been written; the agency and developer
        // groups share it.
        bool flag = false;
        // The reader is disposed at the end of the using block, and only fixed items are appended
        // after that.
        using (SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, cmdSql, null))
        {

        //会员等级管理
        sb.Append("<div class=\"mainDiv\">");
        sb.Append("<div class=\"topItem\">");
        sb.Append("<table width=\"100\" border=\"0\" cellspacing=\"0\">");
        sb.Append("<tr>");
        sb.Append("<td height=\"6\"></td><td></td></tr></table> 会员等级管理</div>");
        sb.Append("<div class=\"dropMenu\">");
        sb.Append("<div class=\"subMenu\" style=\"display:inline;\">");

        sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<span style=\"color:#000000\">")
            .Append("等级管理")
            .Append("</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"YX_MemAd.aspx")
            .Append("\" target=\"mainFrame\">管理</a></div>");
        sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<span style=\"color:#000000\">注册表单</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"Admin_Intermediary/GradeManage.aspx\" target=\"mainFrame\">管理</a></div>");


        // Header for personal grades, written even when no personal grade exists.
        sb.Append("<DIV><span style='color:#084B84;'>&nbsp;&nbsp;■<b>个人会员</b></sapn></DIV>");

        while (dr.Read())
        {
            // GetString throws on a NULL grade name, and names are matched by their leading
            // characters only.
            if (dr.GetString(0).StartsWith("个人"))
            {
                // Only the exact free personal grade links with Flag=FIndiv; every other personal
                // grade links with Flag=Indiv.
                if (dr.GetString(0).Equals("个人免费会员"))
                {
                    sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<span style=\"color:#000000\">")
                       .Append(dr.GetString(0)).Append("</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"userlist.aspx?Flag=FIndiv")
                       .Append("\" target=\"mainFrame\">管理</a></div>");
                }
                else
                {
                    sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<span style=\"color:#000000\">")
                       .Append(dr.GetString(0)).Append("</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"userlist.aspx?Flag=Indiv")
                       .Append("\" target=\"mainFrame\">管理</a></div>");
                }
            }
            else if (dr.GetString(0).StartsWith("中介"))
            {
                // The flag alternates for agency grades. The first gets the group header and
                // Flag=Indiv, the second gets Flag=Free and resets the flag, and a third would
                // write the header again. Rows 中介A and 中介B give one header, an Indiv link and a
                // Free link.
                if (!flag)
                {
                    sb.Append("<DIV><span style='color:#084B84;'>&nbsp;&nbsp;■<b>中介公司</b></sapn></DIV>");
                    sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<span style=\"color:#000000\">")
                       .Append(dr.GetString(0)).Append("</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"zJuserlist.aspx?Flag=Indiv")
                       .Append("\" target=\"mainFrame\">管理</a></div>");
                    flag = true;


                }
                else
                {
                    sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<span style=\"color:#000000\">")
                       .Append(dr.GetString(0)).Append("</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"zJuserlist.aspx?Flag=Free")
                       .Append("\" target=\"mainFrame\">管理</a></div>");
                    flag = false;
                }

            }
            else if (dr.GetString(0).StartsWith("楼盘"))
            {
                // The developer branch sets the flag but never resets it, and it starts from the
                // flag the agency rows left. After an odd number of agency grades, the first
                // developer grade gets Flag=Free and no header. With 中介A, 中介B, 楼盘X and 楼盘Y, X gets
                // the header and Indiv, and Y gets Free.
                if (!flag)
                {
                    sb.Append("<DIV><span style='color:#084B84;'>&nbsp;&nbsp;■<b>楼盘销售商</b></sapn></DIV>");
                    sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<span style=\"color:#000000\">")
                       .Append(dr.GetString(0)).Append("</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"LpuserList.aspx?Flag=Indiv")
                       .Append("\" target=\"mainFrame\">管理</a></div>");
                    flag = true;
                }
                else
                {
                    sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<span style=\"color:#000000\">")
                       .Append(dr.GetString(0)).Append("</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"LpuserList.aspx?Flag=Free")
                       .Append("\" target=\"mainFrame\">管理</a></div>");
                }
            }
            else
            {
                // Each grade with an unknown prefix adds its own copy of this notice.
                sb.Append("<DIV><span style='color:#084B84;'><b>...暂不提供菜单变更...</b></sapn></DIV>");
            }
        }
        }



        // The offline payment group follows the grade rows whatever they were.
        sb.Append("<DIV><span style='color:#084B84;'>&nbsp;&nbsp;■<b>线下支付管理</b></sapn></DIV>");
        sb.Append("<div class=\"subItem\">&nbsp;&nbsp;<span style=\"color:#000000\">")
           .Append("线下支付管理").Append("</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"OffLineAdmin.aspx")
           .Append("\" target=\"mainFrame\">管理</a></div>");
        sb.Append("</div><div style=\"background-image:url(images/left_3.gif);width:157px;\"></div>");
        sb.Append("</div></div>");

        // Returns the HTML and also writes it to the ref argument.
        return subMenuLeavel = sb.ToString();

    }
}
