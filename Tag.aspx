<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Tag.aspx.cs" Inherits="Tag" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>标签</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
