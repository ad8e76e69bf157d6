<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_RoleManget.aspx.cs" Inherits="Admin_YX_RoleManget" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>角色管理</title>
</head>
<body>
</body>
</html>
