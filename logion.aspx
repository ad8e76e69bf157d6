<%@ Page Language="C#" AutoEventWireup="true" CodeFile="logion.aspx.cs" Inherits="logion" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>会员登录</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="420" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>会员登录</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="90" align="right">用户名：</td>
            <td>
                <asp:TextBox ID="TextBox1" runat="server" MaxLength="30"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="请输入用户名" Display="Dynamic"></asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">密码：</td>
            <td>
                <asp:TextBox ID="TextBox2" runat="server" TextMode="Password" MaxLength="30"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="请输入密码" Display="Dynamic"></asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">用户类型：</td>
            <td>
                <asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem Selected="True">个人用户</asp:ListItem>
                    <asp:ListItem>经济人用户</asp:ListItem>
                    <asp:ListItem>中介公司</asp:ListItem>
                    <asp:ListItem Value="楼盘">楼盘开发商</asp:ListItem>
                </asp:RadioButtonList>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td></td>
            <td>
                <asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" />
                &nbsp;<a href="region.aspx">免费注册</a>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2" align="center"><asp:Label ID="Label1" runat="server" ForeColor="Red"></asp:Label></td>
        </tr>
    </table>
    </form>
</body>
</html>
