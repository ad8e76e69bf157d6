<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_Tag.aspx.cs" Inherits="Admin_Admin_Tag_Admin_Tag" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>标签管理</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
