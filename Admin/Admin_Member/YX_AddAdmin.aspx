<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AddAdmin.aspx.cs" Inherits="Admin_Admin_Member_YX_AddAdmin" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>添加管理员</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="400" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
            <tr>
                <td colspan="2" height="25" bgcolor="#8CBAE7"><b>添加管理员</b>&nbsp;&nbsp;<a href="Admin_Manage.aspx">管理员列表</a></td>
            </tr>
            <tr>
                <td width="100" align="right">管理员名称：</td>
                <td><asp:TextBox ID="add_adminname" runat="server" MaxLength="25"></asp:TextBox></td>
            </tr>
            <tr>
                <td align="right">密码：</td>
                <td><asp:TextBox ID="add_adminpassword" runat="server" TextMode="Password" MaxLength="25"></asp:TextBox></td>
            </tr>
            <tr>
                <td></td>
                <td><asp:Button ID="add_admin" runat="server" Text="添加" OnClick="add_admin_Click" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
