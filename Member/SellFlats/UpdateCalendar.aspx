<%@ Page Language="C#" AutoEventWireup="true" CodeFile="UpdateCalendar.aspx.cs" Inherits="Member_SellFlats_UpdateCalendar" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>修改楼盘日志</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>修改楼盘日志</b>&nbsp;&nbsp;<a href="WeekDiary.aspx">返回日志列表</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="100" align="right">标题：</td>
            <td><asp:TextBox ID="biaoti" runat="server" Width="300"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">地点：</td>
            <td><asp:TextBox ID="adress" runat="server" Width="300"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">日期：</td>
            <td><asp:TextBox ID="rq" runat="server" Width="120"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">时间：</td>
            <td><asp:TextBox ID="sj" runat="server" Width="120"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right" valign="top">内容：</td>
            <td><asp:TextBox ID="neirong" runat="server" TextMode="MultiLine" Rows="8" Width="400"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td></td>
            <td>
                <asp:Button ID="update" runat="server" Text="修改" OnClick="update_Click" />
                <asp:Button ID="chong" runat="server" Text="重置" OnClick="chong_Click" />
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
