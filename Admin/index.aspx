<%@ Page Language="C#" AutoEventWireup="true" CodeFile="index.aspx.cs" Inherits="Admin_index" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>后台管理登录</title>
</head>
<body>
    <form name="form1" method="post" action="index.aspx?Flag=Login">
        <table width="360" align="center" border="0" cellpadding="4" cellspacing="1" style="margin-top: 120px; border: solid 1px #4A93CC">
            <tr>
                <td colspan="2" align="center" bgcolor="#8CBAE7" height="28"><b>后台管理登录</b></td>
            </tr>
            <tr>
                <td width="100" align="right">用户名：</td>
                <td><input type="text" name="username" maxlength="25" /></td>
            </tr>
            <tr>
                <td align="right">密&nbsp;&nbsp;码：</td>
                <td><input type="password" name="password" maxlength="25" /></td>
            </tr>
            <tr>
                <td align="right">验证码：</td>
                <td><input type="text" name="code1" size="6" maxlength="4" />
                    <img src="Image.aspx" alt="看不清？点击换一张" style="cursor: pointer; vertical-align: middle" onclick="this.src='Image.aspx?'+Math.random()" /></td>
            </tr>
            <tr>
                <td></td>
                <td><input type="submit" value="登录" />&nbsp;<input type="reset" value="重置" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
