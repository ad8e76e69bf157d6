/*
 * Writes an HTML form straight into the response. The form has seventeen checkboxes from which an
 * administrator picks the fields a grade's registration asks for. It posts to HandleRegister.aspx,
 * with the grade's id carried in the action URL. Each checkbox name matches a Request key that
 * HandleRegister reads, and each checkbox value is the text stored in that field's list slot.
 * Requests whose isReg query value starts with X are sent back to GradeManage.aspx instead of
 * getting the form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Admin_Intermediary_SetRegisterForm : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A failed YX_Admin check sends the parent frame to the admin index, and Response.End
        // stops the page before any HTML is built.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        System.Text.StringBuilder strHtml = new System.Text.StringBuilder();
        // isReg must be present and at least one character long. A missing value makes the
        // Substring call throw a NullReferenceException, and an empty one throws an out-of-range
        // exception, both before any HTML is written.
        if (Request.QueryString["isReg"].Substring(0, 1) != "X")
        {

            strHtml.Append("<table width=\"750px\" align=\"center\" cellpadding=\"1\" cellspacing=\"1\" border=\"1\" bordercolor=\"#FFCC66\">");
            strHtml.Append("<tr>");
            strHtml.Append("<td align=\"center\" valign=\"middle\">");
            // The id is URL-encoded so it stays a single query value, then attribute-encoded so it
            // stays inside the quoted action attribute. HandleRegister reads it back from
            // Request.QueryString["id"].
            strHtml.Append("<form id=\"form1\" name=\"form1\" method=\"post\" action=\"HandleRegister.aspx?id=" + HttpUtility.HtmlAttributeEncode(HttpUtility.UrlEncode(Request.QueryString["id"])) + "\">");
            strHtml.Append("<table width=\"100%\" border=\"0\">");
            // Only chkName starts ticked, so submitting the form unchanged stores User_Name
            // followed by 16 commas.
            strHtml.Append(" <tr><td class=\"tdbackground\">登陆名</td><td class=\"tdRight\" ><input type=\"checkbox\" name=\"chkName\" value=\"User_Name\" checked />用于登陆的ID</td></tr><tr>");
            strHtml.Append("<td class=\"tdbackground\">密码</td>");
            strHtml.Append("<td class=\"tdRight\"><input type=\"checkbox\" name=\"chkPwd\" value=\"User_Pwd\" />用于登陆密码 </td></tr>");
            // Each row pairs a label with one checkbox. The name must match the key HandleRegister
            // and HandleRoule read, and the value is what lands in that slot; for example,
            // chkCompanyName posts CompanyName.
            strHtml.Append("<tr><td class=\"tdbackground\">城市</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkCity\" value=\"city\"/>您所在的城市 ex.成都市 </td></tr>");
            strHtml.Append("<tr><td class=\"tdbackground\">区域</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkArea\" value=\"Area\"/>您所在的区域 ex.青羊区 </td></tr>");
            strHtml.Append("<tr><td class=\"tdbackground\">姓名</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkTrueName\" value=\"User_TrueName\"/>您的真实姓名</td></tr>");
            strHtml.Append(" <tr><td class=\"tdbackground\">电话</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkTel\" value=\"UserPhone\"/>您的电话</td></tr>");
            strHtml.Append("<tr><td class=\"tdbackground\">公司名称</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkCompanyName\" value=\"CompanyName\"/>贵公司的名字</td></tr>");
            strHtml.Append("<tr><td  class=\"tdbackground\" >公司地址</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkCompanyAddress\" value=\"Address\"/> 贵公司所在地址 </td></tr>");
            strHtml.Append("<tr><td class=\"tdbackground\">公司总机</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkComPhone\" value=\"PhoneZongJi\"/>贵公司电话总机</td></tr>");
            strHtml.Append("<tr><td  class=\"tdbackground\">成立时间</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkBulidTime\" value=\"BuildDate\"/>贵公司成立时间</td></tr>");
            strHtml.Append("<tr><td class=\"tdbackground\">店铺数量</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkShopCount\" value=\"ShopCount\"/>贵公司现在拥有店铺的数量</td></tr>");
            strHtml.Append("<tr><td class=\"tdbackground\">经营范围</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkbussionessScope\" value=\"Description\"/>贵公司的经营范围</td></tr>");
            strHtml.Append("<tr><td class=\"tdbackground\">联系人</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkContactSb\" value=\"LinkMan\"/> 贵公司联系人 </td></tr>");
            strHtml.Append(" <tr><td class=\"tdbackground\">移动电话</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkMobile\" value=\"Mobile\"/> 贵公司能即时取得联系的人的移动电话 </td></tr>");
            strHtml.Append("<tr><td class=\"tdbackground\">E-mail</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"chkE-mail\" value=\"User_Email\"/>贵公司的公司邮箱</td></tr>");
            // BuildName and ProjectAddress use the same text for name and value, unlike the
            // chk-prefixed boxes, and still fill the last two list slots.
            strHtml.Append("<tr><td class=\"tdbackground\">楼盘名称</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"BuildName\" value=\"BuildName\"/>录入项目名称,例如:“成都市人民政府”</td></tr>");
            strHtml.Append("<tr><td class=\"tdbackground\">项目地址</td><td class=\"tdRight\"><input type=\"checkbox\" name=\"ProjectAddress\" value=\"ProjectAddress\"/>请正确录入，项目地址“城市 区域 详细地址””</td></tr>");
            // The submit button has no name, so it adds no field to the post; in particular, no
            // IsSubmit key is sent.
            strHtml.Append("<tr><td></td><td align=\"left\"><input type=\"submit\" value=\"设置完成，提交\"/></td></tr>");
            strHtml.Append("</table></form></td></tr>");
            strHtml.Append("</table>");
            // Writing during Page_Load puts this markup ahead of whatever the page's own template
            // renders later.
            Response.Write(strHtml.ToString());
        }
        else
        {
            // This Redirect overload ends the response itself, so nothing after it runs for this
            // request.
            Response.Redirect("~/admin/Admin_Intermediary/GradeManage.aspx");
            return;
        }
    }
}
