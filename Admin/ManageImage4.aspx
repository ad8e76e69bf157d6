<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ManageImage4.aspx.cs" Inherits="Admin_ManageImage4" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>上传的图片文件管理</title>
</head>
<body>
</body>
</html>
