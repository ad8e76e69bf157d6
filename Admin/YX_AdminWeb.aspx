<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AdminWeb.aspx.cs" Inherits="Admin_YX_AdminWeb" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title><%=Title %>--后台管理</title>
    <meta name="keywords" content="<%=KeyWord %>" />
</head>
<frameset rows="60,*" frameborder="no" border="0" framespacing="0">
    <frame src="YX_AdminTop.aspx" name="topFrame" scrolling="no" noresize="noresize" />
    <frameset cols="180,*" frameborder="no" border="0" framespacing="0">
        <frame src="YX_AdminLeft.aspx" name="leftFrame" scrolling="auto" noresize="noresize" />
        <frame src="YX_Readme.aspx" name="mainFrame" />
    </frameset>
    <noframes>
        <body>您的浏览器不支持框架。</body>
    </noframes>
</frameset>
</html>
