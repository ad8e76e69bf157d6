<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AdminTop.aspx.cs" Inherits="Admin_YX_AdminTop" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>后台管理</title>
</head>
<body style="margin: 0">
    <table width="100%" height="60" border="0" cellpadding="0" cellspacing="0" bgcolor="#4A93CC">
        <tr>
            <td style="padding-left: 20px; color: white; font-size: 18px"><b>网站后台管理系统</b></td>
            <td align="right" style="padding-right: 20px">
                <a href="YX_Readme.aspx" target="mainFrame"><font color="white">后台首页</font></a>&nbsp;|&nbsp;
                <a href="../Index.aspx" target="_blank"><font color="white">网站首页</font></a>&nbsp;|&nbsp;
                <a href="YX_Logout.aspx" target="mainFrame"><font color="white">退出登录</font></a>
            </td>
        </tr>
    </table>
</body>
</html>
