<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AdminUpdateRoles.aspx.cs" Inherits="Admin_Admin_Member_YX_AdminUpdateRoles" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>设置管理员权限</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
            SelectCommand="select id, admin_name, admin_Diction from YX_Admins where id=@id"
            UpdateCommand="update YX_Admins set admin_Diction=@admin_Diction where id=@id">
            <SelectParameters>
                <asp:QueryStringParameter Name="id" QueryStringField="id" Type="Int32" />
            </SelectParameters>
            <UpdateParameters>
                <asp:Parameter Name="admin_Diction" Type="String" />
                <asp:Parameter Name="id" Type="Int32" />
            </UpdateParameters>
        </asp:SqlDataSource>
        <table width="400" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td height="25" bgcolor="#8CBAE7">&nbsp;<b>设置管理员权限</b>&nbsp;&nbsp;<a href="Admin_Manage.aspx">管理员列表</a></td>
            </tr>
            <tr>
                <td>
                    <asp:DetailsView ID="DetailsView1" runat="server" DataSourceID="SqlDataSource1" DataKeyNames="id"
                        AutoGenerateRows="False" DefaultMode="Edit" Width="100%" CellPadding="4">
                        <Fields>
                            <asp:BoundField DataField="admin_name" HeaderText="管理员名称" ReadOnly="True" />
                            <asp:BoundField DataField="admin_Diction" HeaderText="权限(以|分隔)" />
                            <asp:CommandField ShowEditButton="True" UpdateText="保存" CancelText="取消" />
                        </Fields>
                    </asp:DetailsView>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
