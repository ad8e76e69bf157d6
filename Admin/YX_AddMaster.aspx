<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AddMaster.aspx.cs" Inherits="YX_AddMaster" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>管理员</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="P2" runat="server">
            <table width="400" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr>
                    <td colspan="2" height="25" bgcolor="#8CBAE7"><b>添加管理员</b>&nbsp;&nbsp;<a href="YX_SystemMaster.aspx">管理员列表</a></td>
                </tr>
                <tr>
                    <td width="100" align="right">管理员名称：</td>
                    <td><asp:TextBox ID="YX_Manage" runat="server" MaxLength="50"></asp:TextBox></td>
                </tr>
                <tr>
                    <td align="right">密码：</td>
                    <td><asp:TextBox ID="YX_Pwd" runat="server" TextMode="Password" MaxLength="50"></asp:TextBox></td>
                </tr>
                <tr>
                    <td></td>
                    <td><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="P1" runat="server">
            <table width="400" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr>
                    <td colspan="2" height="25" bgcolor="#8CBAE7"><b>修改管理员</b>&nbsp;&nbsp;<a href="YX_SystemMaster.aspx">管理员列表</a></td>
                </tr>
                <tr>
                    <td width="100" align="right">管理员名称：</td>
                    <td><asp:TextBox ID="Tb1" runat="server" MaxLength="50"></asp:TextBox></td>
                </tr>
                <tr>
                    <td align="right">原密码：</td>
                    <td><asp:TextBox ID="tb2" runat="server" TextMode="Password" MaxLength="50"></asp:TextBox></td>
                </tr>
                <tr>
                    <td align="right">新密码：</td>
                    <td><asp:TextBox ID="tb3" runat="server" TextMode="Password" MaxLength="50"></asp:TextBox></td>
                </tr>
                <tr>
                    <td></td>
                    <td><asp:Button ID="Button2" runat="server" Text="修改" OnClick="Button2_Click" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Label ID="lbText" runat="server" ForeColor="Red"></asp:Label>
    </form>
</body>
</html>
