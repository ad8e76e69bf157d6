<%@ Page Language="C#" AutoEventWireup="true" CodeFile="XiangXiYeMianDianPin.aspx.cs" Inherits="Member_SellFlats_XiangXiYeMianDianPin" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>网友点评</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="0" cellpadding="3" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr bgcolor="#FFFFFF">
            <td><asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" Rows="4" Columns="50"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="请填写点评内容"></asp:RequiredFieldValidator></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="center"><asp:Button ID="Button1" runat="server" Text="发表点评" OnClick="Button1_Click" />
                <asp:Label ID="Label1" runat="server" ForeColor="Red"></asp:Label></td>
        </tr>
    </table>
    </form>
</body>
</html>
