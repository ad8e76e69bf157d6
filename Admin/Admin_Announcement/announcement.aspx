<%@ Page Language="C#" AutoEventWireup="true" CodeFile="announcement.aspx.cs" Inherits="Admin_Admin_Announcement_announcement" %>
<%@ Register Src="announcementDetail.ascx" TagName="announcementDetail" TagPrefix="uc1" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>公告</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:announcementDetail ID="announcementDetail_1" runat="server" />
    </form>
</body>
</html>
