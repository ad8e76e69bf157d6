<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_UDClass.aspx.cs" Inherits="Admin_channel_YX_UDClass" %>
<%@ Reference Control="~/Admin/YX_CheckLogin.ascx" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
