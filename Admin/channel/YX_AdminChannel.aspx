<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AdminChannel.aspx.cs" Inherits="Admin_channel_YX_AdminChannel" %>
<%@ Reference Control="~/Admin/YX_CheckLogin.ascx" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>频道管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
            <tr>
                <td height="25" bgcolor="#8CBAE7"><b>频道管理</b>&nbsp;&nbsp;<a href="YX_AddChannel.aspx">添加频道</a></td>
            </tr>
            <tr>
                <td>
                    <asp:DataGrid ID="dg1" runat="server" AutoGenerateColumns="False" Width="100%" OnItemDataBound="dg1_ItemDataBound">
                        <Columns>
                            <asp:BoundColumn DataField="YX_ChannelName" HeaderText="频道名称"></asp:BoundColumn>
                            <asp:TemplateColumn HeaderText="类型">
                                <ItemTemplate><%# ChannelTypeName(Convert.ToInt32(Eval("YX_ChannelType")), 0) %></ItemTemplate>
                            </asp:TemplateColumn>
                            <asp:TemplateColumn HeaderText="模型">
                                <ItemTemplate><%# ChannelModel_Name(Convert.ToInt32(Eval("YX_ChannelMode"))) %></ItemTemplate>
                            </asp:TemplateColumn>
                            <asp:TemplateColumn HeaderText="状态">
                                <ItemTemplate><%# ChannelTypeName(Convert.ToInt32(Eval("YX_ChannelStat")), 1) %></ItemTemplate>
                            </asp:TemplateColumn>
                            <asp:TemplateColumn HeaderText="操作">
                                <ItemTemplate><a href="YX_EditChannel.aspx?YX_ID=<%# Eval("YX_ID") %>">修改</a>&nbsp;<a href="YX_EditChannel.aspx?Flag=Del&YX_ID=<%# Eval("YX_ID") %>&ChannelID=<%# Eval("YX_ID") %>" onclick="return confirm('确定删除？');">删除</a></ItemTemplate>
                            </asp:TemplateColumn>
                        </Columns>
                    </asp:DataGrid>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
