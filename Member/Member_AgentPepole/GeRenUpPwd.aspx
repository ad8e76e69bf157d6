<%@ Page Language="C#" AutoEventWireup="true" CodeFile="GeRenUpPwd.aspx.cs" Inherits="Member_Member_AgentPepole_GeRenUpPwd" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>修改密码</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>修改密码</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">用户名：</td>
            <td><asp:TextBox ID="TextBox1" runat="server" ReadOnly="true"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">真实姓名：</td>
            <td><asp:Label ID="Label1" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">原密码：</td>
            <td>
                <asp:TextBox ID="TextBox4" runat="server" TextMode="Password"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox4" ErrorMessage="请输入原密码" Display="Dynamic"></asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">新密码：</td>
            <td>
                <asp:TextBox ID="TextBox2" runat="server" TextMode="Password"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="请输入新密码" Display="Dynamic"></asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">确认新密码：</td>
            <td>
                <asp:TextBox ID="TextBox3" runat="server" TextMode="Password"></asp:TextBox>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="TextBox3" ControlToCompare="TextBox2" ErrorMessage="两次输入的新密码不一致" Display="Dynamic"></asp:CompareValidator>
            </td>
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
