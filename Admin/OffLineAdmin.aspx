<%@ Page Language="C#" AutoEventWireup="true" CodeFile="OffLineAdmin.aspx.cs" Inherits="Admin_OffLineAdmin" ValidateRequest="false" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>线下支付管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td height="25"><b>线下支付管理</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    <asp:TextBox ID="TxtContent" runat="server" TextMode="MultiLine" Rows="15" Columns="80"></asp:TextBox>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="center">
                    <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
