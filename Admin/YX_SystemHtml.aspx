<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_SystemHtml.aspx.cs" Inherits="YX_SystemHtml" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>生成首页</title>
</head>
<body>
</body>
</html>
