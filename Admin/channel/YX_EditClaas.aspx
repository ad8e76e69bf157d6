<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeFile="YX_EditClaas.aspx.cs" Inherits="Admin_channel_YX_EditClaas" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>修改分类</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="500" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
            <tr>
                <td colspan="2" height="25" bgcolor="#8CBAE7"><b>修改分类</b></td>
            </tr>
            <tr>
                <td width="100" align="right">所属分类：</td>
                <td><%# ss() %></td>
            </tr>
            <tr>
                <td align="right">分类名称：</td>
                <td><asp:TextBox ID="ClassName" runat="server" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr>
                <td align="right">关键字：</td>
                <td><asp:TextBox ID="Keys_Words" runat="server" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr>
                <td align="right">分类说明：</td>
                <td><textarea id="content1" runat="server" rows="5" cols="50"></textarea></td>
            </tr>
            <tr>
                <td></td>
                <td><asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
