<%@ Page Language="C#" AutoEventWireup="true" CodeFile="XiuGaiInfo.aspx.cs" Inherits="Member_Member_AgentPepole_XiuGaiInfo" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>修改个人资料</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>修改个人资料</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">用户名：</td>
            <td><asp:TextBox ID="TextBox1" runat="server" ReadOnly="true"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">手机：</td>
            <td><asp:TextBox ID="TextBox2" runat="server" MaxLength="20"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">E-mail：</td>
            <td><asp:TextBox ID="TextBox3" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">真实姓名：</td>
            <td><asp:TextBox ID="TextBox4" runat="server" MaxLength="20"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td></td>
            <td>
                <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
                <asp:Button ID="Button2" runat="server" Text="重填" OnClick="Button2_Click" CausesValidation="false" />
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
