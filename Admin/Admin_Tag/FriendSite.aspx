<%@ Page Language="C#" AutoEventWireup="true" CodeFile="FriendSite.aspx.cs" Inherits="Admin_Admin_Tag_FriendSite" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>友情链接标签</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
