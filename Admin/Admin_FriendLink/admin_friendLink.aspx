<%@ Page Language="C#" AutoEventWireup="true" CodeFile="admin_friendLink.aspx.cs" Inherits="admin_frindLink" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>友情链接管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="100%" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td>
                    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataSourceID="SqlDataSource1" Width="100%">
                        <Columns>
                            <asp:BoundField DataField="friend_order" HeaderText="排序" />
                            <asp:HyperLinkField DataTextField="friend_title" DataNavigateUrlFields="friend_url" DataNavigateUrlFormatString="{0}" HeaderText="网站名称" Target="_blank" />
                            <asp:ImageField DataImageUrlField="friend_pic" DataImageUrlFormatString="friendLink/{0}" HeaderText="LOGO" />
                            <asp:BoundField DataField="friend_introduce" HeaderText="简介" />
                            <asp:HyperLinkField Text="修改" DataNavigateUrlFields="friend_id" DataNavigateUrlFormatString="admin_editFriendLink.aspx?friend_id={0}" />
                            <asp:HyperLinkField Text="删除" DataNavigateUrlFields="friend_id" DataNavigateUrlFormatString="admin_deleteFriendLink.aspx?friend_id={0}" />
                        </Columns>
                    </asp:GridView>
                    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                        SelectCommand="select * from friendlinks order by friend_order"></asp:SqlDataSource>
                </td>
            </tr>
        </table>
        <table width="100%" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td>网站名称：</td>
                <td><asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td>网站地址：</td>
                <td><asp:TextBox ID="TextBox2" runat="server">http://</asp:TextBox></td>
            </tr>
            <tr>
                <td>网站简介：</td>
                <td><asp:TextBox ID="TextBox3" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td>排序：</td>
                <td><asp:TextBox ID="TextBox4" runat="server">0</asp:TextBox></td>
            </tr>
            <tr>
                <td>LOGO：</td>
                <td><asp:FileUpload ID="FileUpload1" runat="server" /></td>
            </tr>
            <tr>
                <td colspan="2" align="center"><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
