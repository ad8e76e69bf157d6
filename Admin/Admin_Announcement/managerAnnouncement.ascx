<%@ Control Language="C#" AutoEventWireup="true" CodeFile="managerAnnouncement.ascx.cs" Inherits="managerAnnouncement" %>
<table width="100%" border="0" cellpadding="0" cellspacing="0">
    <tr>
        <td>
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:CheckBox ID="CheckBox1" runat="server" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="announcement_id" HeaderText="编号" />
                    <asp:HyperLinkField DataTextField="announcement_title" DataNavigateUrlFields="announcement_id"
                        DataNavigateUrlFormatString="announcement.aspx?announcement_id={0}" HeaderText="公告标题" />
                    <asp:BoundField DataField="announcement_hit" HeaderText="点击数" />
                    <asp:HyperLinkField Text="修改" DataNavigateUrlFields="announcement_id"
                        DataNavigateUrlFormatString="admin_announcementEdit.aspx?announcement_id={0}" />
                    <asp:HyperLinkField Text="删除" DataNavigateUrlFields="announcement_id"
                        DataNavigateUrlFormatString="admin_deleteAnnouncement.aspx?announcement_id={0}" />
                </Columns>
            </asp:GridView>
        </td>
    </tr>
    <tr>
        <td>
            <asp:CheckBox ID="CheckBox2" runat="server" Text="全选" AutoPostBack="True" OnCheckedChanged="CheckBox2_CheckedChanged" />
            <asp:Button ID="Button1" runat="server" Text="删除" OnClick="Button1_Click" />
            <asp:Button ID="btnpublishNewAnnouncenment" runat="server" Text="发布新公告" OnClick="btnpublishNewAnnouncenment_Click" />
        </td>
    </tr>
</table>
