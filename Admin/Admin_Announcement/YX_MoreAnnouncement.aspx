<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_MoreAnnouncement.aspx.cs" Inherits="Admin_Admin_Announcement_YX_MoreAnnouncement" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>更多公告</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="100%" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td>
                    <asp:Repeater ID="Repeater1" runat="server" DataSourceID="SqlDataSource1">
                        <ItemTemplate>
                            <a href='announcement.aspx?announcement_id=<%# Eval("announcement_id") %>'><%# Eval("announcement_title") %></a><br />
                        </ItemTemplate>
                    </asp:Repeater>
                    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                        SelectCommand="select announcement_id, announcement_title from announcement order by announcement_id desc"></asp:SqlDataSource>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
