<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Logo.aspx.cs" Inherits="Logo" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>登录</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="200" align="center" border="0" cellpadding="0" cellspacing="0">
        <tr>
            <td><input type="radio" name="radiobutton" value="1" checked="checked" />个人 <input type="radio" name="radiobutton" value="2" />中介</td>
        </tr>
        <tr>
            <td>验证码：<input type="text" name="textfield3" /></td>
        </tr>
        <tr>
            <td><asp:ImageButton ID="SitIn" runat="server" AlternateText="登录" OnClick="SitIn_Click" /></td>
        </tr>
    </table>
    </form>
</body>
</html>
