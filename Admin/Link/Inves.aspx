<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Inves.aspx.cs" Inherits="Admin_Link_Inves" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>Inves管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="Panel1" runat="server">
            <table width="100%" border="0" cellpadding="0" cellspacing="0">
                <tr>
                    <td><a href="Inves.aspx?YX_FS=Add">添加</a></td>
                </tr>
                <tr>
                    <td>
                        <asp:DataGrid ID="dg1" runat="server" AutoGenerateColumns="False" Width="100%" OnItemDataBound="dg1_ItemDataBound">
                            <Columns>
                                <asp:BoundColumn DataField="YX_ID" HeaderText="编号"></asp:BoundColumn>
                                <asp:BoundColumn DataField="YX_InvesName" HeaderText="名称"></asp:BoundColumn>
                                <asp:TemplateColumn HeaderText="操作">
                                    <ItemTemplate>
                                        <a href='Inves.aspx?YX_FS=Del&YX_MID=<%# Eval("YX_ID") %>'>删除</a>
                                    </ItemTemplate>
                                </asp:TemplateColumn>
                            </Columns>
                        </asp:DataGrid>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="Label1" runat="server"></asp:Label>
                        <asp:Label ID="Label2" runat="server"></asp:Label>
                        <asp:HyperLink ID="start" runat="server">首页</asp:HyperLink>
                        <asp:HyperLink ID="prev" runat="server">上一页</asp:HyperLink>
                        <asp:HyperLink ID="next" runat="server">下一页</asp:HyperLink>
                        <asp:HyperLink ID="max" runat="server">尾页</asp:HyperLink>
                        <asp:DropDownList ID="iPage" runat="server" AutoPostBack="True" OnSelectedIndexChanged="sic"></asp:DropDownList>
                    </td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="Panel2" runat="server">
            <table width="100%" border="0" cellpadding="0" cellspacing="0">
                <tr>
                    <td>名称：</td>
                    <td><asp:TextBox ID="YX_fcname" runat="server"></asp:TextBox></td>
                </tr>
                <tr>
                    <td colspan="2" align="center">
                        <asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" />
                        <asp:Button ID="Button2" runat="server" Text="重置" OnClick="Button2_Click" />
                    </td>
                </tr>
            </table>
        </asp:Panel>
    </form>
</body>
</html>
