<%@ Control Language="C#" AutoEventWireup="true" CodeFile="announcementEdit.ascx.cs" Inherits="announcementEdit" %>
<table width="100%" border="0" cellpadding="0" cellspacing="0">
    <tr>
        <td>公告标题：</td>
        <td><asp:TextBox ID="txtAnnouncementTitle" runat="server" Width="400px"></asp:TextBox></td>
    </tr>
    <tr>
        <td>公告内容：</td>
        <td><asp:TextBox ID="txtAnnouncementCentent" runat="server" TextMode="MultiLine" Rows="10" Width="400px"></asp:TextBox></td>
    </tr>
    <tr>
        <td colspan="2" align="center">
            <asp:Button ID="btnEdit" runat="server" Text="修改" OnClick="btnEdit_Click" />
            <asp:Button ID="btnGiveUp" runat="server" Text="放弃" OnClick="btnGiveUp_Click" />
        </td>
    </tr>
</table>
