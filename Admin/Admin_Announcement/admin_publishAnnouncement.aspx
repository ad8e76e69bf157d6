<%@ Page Language="C#" AutoEventWireup="true" CodeFile="admin_publishAnnouncement.aspx.cs" Inherits="admin_publishAnnouncement" %>
<%@ Register Src="publishAnnouncement.ascx" TagName="publishAnnouncement" TagPrefix="uc1" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>发布公告</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:publishAnnouncement ID="publishAnnouncement_1" runat="server" />
    </form>
</body>
</html>
