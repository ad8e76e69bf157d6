<%@ Page Language="C#" AutoEventWireup="true" CodeFile="CalendarView.aspx.cs" Inherits="Member_SellFlats_CalendarView" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>查看楼盘日志</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>查看楼盘日志</b>&nbsp;&nbsp;<a href="WeekDiary.aspx">返回日志列表</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="100" align="right">标题：</td>
            <td><asp:Label ID="Label1" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">地点：</td>
            <td><asp:Label ID="Label2" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">日期：</td>
            <td><asp:Label ID="Label4" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">时间：</td>
            <td><asp:Label ID="Label5" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right" valign="top">内容：</td>
            <td><%= Server.HtmlEncode(DiaryContent) %></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td></td>
            <td>
                <asp:Button ID="update" runat="server" Text="修改" OnClick="update_Click" />
                <asp:Button ID="del" runat="server" Text="删除" OnClick="del_Click" OnClientClick="return confirm('确定删除吗？');" />
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
