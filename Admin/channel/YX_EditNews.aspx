<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeFile="YX_EditNews.aspx.cs" Inherits="Admin_channel_YX_EditNews" %>
<%@ Register TagPrefix="uc1" TagName="Article_Classl" Src="Article_Classl.ascx" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>修改文章</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
            <tr>
                <td colspan="2" height="25" bgcolor="#8CBAE7"><b>修改文章</b>&nbsp;&nbsp;<a href="YX_News.aspx?YX_FS=Admin&ChannelID=<%= Request["ChannelID"] %>">文章管理</a></td>
            </tr>
            <tr>
                <td width="100" align="right">所属分类：</td>
                <td><uc1:Article_Classl ID="news" runat="server" /></td>
            </tr>
            <tr>
                <td align="right">标题：</td>
                <td><asp:TextBox ID="CH2" runat="server" MaxLength="50" Width="300"></asp:TextBox></td>
            </tr>
            <tr>
                <td align="right">图片地址：</td>
                <td><input id="imgUrl" type="text" runat="server" maxlength="50" /> <asp:CheckBox ID="Checkbox2" runat="server" Text="显示图片" /></td>
            </tr>
            <tr>
                <td align="right">属性：</td>
                <td><asp:CheckBox ID="CheckBox1" runat="server" Text="审核" /> <asp:CheckBox ID="CH14" runat="server" Text="推荐" /> <asp:CheckBox ID="CH16" runat="server" Text="热点" /> <asp:CheckBox ID="CH15" runat="server" Text="置顶" /></td>
            </tr>
            <tr>
                <td align="right">内容：</td>
                <td><asp:TextBox ID="FreeTextBox1" runat="server" TextMode="MultiLine" Rows="15" Columns="80"></asp:TextBox></td>
            </tr>
            <tr>
                <td></td>
                <td><asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
