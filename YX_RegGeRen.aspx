<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_RegGeRen.aspx.cs" Inherits="YX_RegGeRen" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>个人用户注册</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>个人用户注册</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">用户名：</td>
            <td>
                <asp:TextBox ID="TextBox1" runat="server" MaxLength="30"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="请输入用户名" Display="Dynamic"></asp:RequiredFieldValidator>
                <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="该用户名已被注册，请换一个" Display="Dynamic" OnServerValidate="CustomValidator1_ServerValidate"></asp:CustomValidator>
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
            <td align="right">确认密码：</td>
            <td>
                <asp:TextBox ID="TextBox3" runat="server" TextMode="Password" MaxLength="30"></asp:TextBox>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="TextBox3" ControlToCompare="TextBox2" ErrorMessage="两次输入的密码不一致" Display="Dynamic"></asp:CompareValidator>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">性别：</td>
            <td>
                <asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem Selected="True">男</asp:ListItem>
                    <asp:ListItem>女</asp:ListItem>
                </asp:RadioButtonList>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">真实姓名：</td>
            <td><asp:TextBox ID="TextBox4" runat="server" MaxLength="20"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">手机：</td>
            <td><asp:TextBox ID="TextBox5" runat="server" MaxLength="20"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">E-mail：</td>
            <td><asp:TextBox ID="TextBox6" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">会员类型：</td>
            <td>
                <asp:RadioButtonList ID="RadioButtonList2" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                </asp:RadioButtonList>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="RadioButtonList2" ErrorMessage="请选择会员类型" Display="Dynamic"></asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td></td>
            <td>
                <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/images/reg.gif" AlternateText="立即注册" OnClick="ImageButton1_Click" />
                &nbsp;<a href="logion.aspx">已有帐号？登录</a>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
