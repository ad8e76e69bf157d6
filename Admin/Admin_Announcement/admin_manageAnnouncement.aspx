<%@ Page Language="C#" AutoEventWireup="true" CodeFile="admin_manageAnnouncement.aspx.cs" Inherits="admin_manageAnnouncement" %>
<%@ Register Src="managerAnnouncement.ascx" TagName="managerAnnouncement" TagPrefix="uc1" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>公告管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:managerAnnouncement ID="managerAnnouncement_1" runat="server" />
    </form>
</body>
</html>
