<%@ Control Language="C#" AutoEventWireup="true" CodeFile="friendLink.ascx.cs" Inherits="friendLink" %>
<table width="100%" border="0" cellpadding="0" cellspacing="0">
    <tr>
        <td>
            <asp:DataList ID="DataList1" runat="server" DataSourceID="SqlDataSource1" RepeatColumns="8" RepeatDirection="Horizontal">
                <ItemTemplate>
                    <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# Eval("friend_url") %>' Target="_blank"
                        ImageUrl='<%# "~/Admin/Admin_FriendLink/friendLink/" + Eval("friend_pic") %>' ToolTip='<%# Eval("friend_title") %>'></asp:HyperLink>
                </ItemTemplate>
            </asp:DataList>
            <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                SelectCommand="select * from friendlinks order by friend_order"></asp:SqlDataSource>
        </td>
    </tr>
</table>
