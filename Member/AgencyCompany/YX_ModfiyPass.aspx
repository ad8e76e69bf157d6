<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_ModfiyPass.aspx.cs" Inherits="Member_AgencyCompany_YX_ModfiyPass" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>修改密码</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>修改密码</b> <asp:Label ID="lbInfo" runat="server" ForeColor="Red"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="150" align="right">旧密码：</td>
            <td><asp:TextBox ID="tbOlbPass" runat="server" TextMode="Password"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">新密码：</td>
            <td><asp:TextBox ID="tbPass" runat="server" TextMode="Password"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2" align="center"><asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /></td>
        </tr>
    </table>
    </form>
</body>
</html>
