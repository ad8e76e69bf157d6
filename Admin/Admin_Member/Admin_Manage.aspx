<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_Manage.aspx.cs" Inherits="Admin_Admin_Member_Admin_Manage" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>管理员管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="100%" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td height="25" bgcolor="#8CBAE7">&nbsp;<b>管理员管理</b>&nbsp;&nbsp;<a href="YX_AddAdmin.aspx">添加管理员</a></td>
            </tr>
            <tr>
                <td valign="top">
                    <asp:GridView ID="admin_list" runat="server" AutoGenerateColumns="False" Width="100%"
                        BorderColor="#4A93CC" BorderStyle="Solid" BorderWidth="1px" CellPadding="3"
                        OnRowDataBound="admin_list_RowDataBound" OnRowDeleting="admin_list_RowDeleting"
                        OnRowEditing="admin_list_RowEditing" OnRowCancelingEdit="admin_list_RowCancelingEdit"
                        OnRowUpdating="admin_list_RowUpdating">
                        <Columns>
                            <asp:BoundField DataField="admin_name" HeaderText="管理员名称" />
                            <asp:TemplateField HeaderText="密码">
                                <ItemTemplate>******</ItemTemplate>
                                <EditItemTemplate>
                                    <asp:TextBox ID="admin_password" runat="server" TextMode="Password"></asp:TextBox>
                                </EditItemTemplate>
                            </asp:TemplateField>
                            <asp:BoundField DataField="admin_logins" HeaderText="登录次数" ReadOnly="True" />
                            <asp:BoundField DataField="admin_lastlogintime" HeaderText="最后登录时间" ReadOnly="True" />
                            <asp:BoundField DataField="admin_lastloginIP" HeaderText="最后登录IP" ReadOnly="True" />
                            <asp:HyperLinkField DataNavigateUrlFields="id" DataNavigateUrlFormatString="YX_AdminUpdateRoles.aspx?id={0}" HeaderText="权限" Text="设置权限" />
                            <asp:CommandField ShowEditButton="True" HeaderText="修改" EditText="编辑" UpdateText="更新" CancelText="取消" />
                            <asp:CommandField ShowDeleteButton="True" HeaderText="删除" DeleteText="删除" />
                        </Columns>
                        <RowStyle Height="25px" HorizontalAlign="Center" />
                        <HeaderStyle BackColor="#f1f2f5" ForeColor="Blue" />
                        <EmptyDataTemplate>没有任何记录</EmptyDataTemplate>
                    </asp:GridView>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
