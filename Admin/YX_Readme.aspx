<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_Readme.aspx.cs" Inherits="Admin_YX_Readme" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>欢迎</title>
</head>
<body>
    <table width="100%" border="0" cellpadding="6" cellspacing="1" style="border: solid 1px #4A93CC">
        <tr>
            <td bgcolor="#8CBAE7"><b>欢迎使用网站后台管理系统</b></td>
        </tr>
        <tr>
            <td>请从左侧菜单选择要管理的项目。</td>
        </tr>
    </table>
</body>
</html>
