<%@ Page Language="C#" AutoEventWireup="true" CodeFile="admin_announcementEdit.aspx.cs" Inherits="admin_announcementEdit" %>
<%@ Register Src="announcementEdit.ascx" TagName="announcementEdit" TagPrefix="uc1" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>修改公告</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:announcementEdit ID="announcementEdit_1" runat="server" />
    </form>
</body>
</html>
