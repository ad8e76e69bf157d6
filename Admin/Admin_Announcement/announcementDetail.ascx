<%@ Control Language="C#" AutoEventWireup="true" CodeFile="announcementDetail.ascx.cs" Inherits="announcementDetail" %>
<asp:Repeater ID="Repeater1" runat="server">
    <ItemTemplate>
        <table width="100%" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td align="center"><b><%# Eval("announcement_title") %></b></td>
            </tr>
            <tr>
                <td align="center">点击数：<%# Eval("announcement_hit") %></td>
            </tr>
            <tr>
                <td><%# Eval("announcement_content") %></td>
            </tr>
        </table>
    </ItemTemplate>
</asp:Repeater>
