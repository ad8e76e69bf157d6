<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeFile="YX_News.aspx.cs" Inherits="Admin_channel_YX_News" %>
<%@ Register TagPrefix="uc1" TagName="Article_Classl" Src="Article_Classl.ascx" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>文章管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <asp:Panel ID="Panel1" runat="server">
            <table width="98%" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr>
                    <td colspan="2" height="25" bgcolor="#8CBAE7"><b>添加文章</b>&nbsp;&nbsp;<a href="YX_News.aspx?YX_FS=Admin&ChannelID=<%= Request["ChannelID"] %>">文章管理</a></td>
                </tr>
                <tr>
                    <td width="100" align="right">所属分类：</td>
                    <td><uc1:Article_Classl ID="Article_Classl1" runat="server" /></td>
                </tr>
                <tr>
                    <td align="right">标题：</td>
                    <td><asp:TextBox ID="CH2" runat="server" MaxLength="50" Width="300"></asp:TextBox></td>
                </tr>
                <tr>
                    <td align="right">图片地址：</td>
                    <td><input id="imgUrl" type="text" runat="server" maxlength="50" /> <asp:CheckBox ID="Checkbox2" runat="server" Text="显示图片" /></td>
                </tr>
                <tr>
                    <td align="right">属性：</td>
                    <td><asp:CheckBox ID="CheckBox1" runat="server" Text="审核" /> <asp:CheckBox ID="CH14" runat="server" Text="推荐" /> <asp:CheckBox ID="CH16" runat="server" Text="热点" /> <asp:CheckBox ID="CH15" runat="server" Text="置顶" /></td>
                </tr>
                <tr>
                    <td align="right">内容：</td>
                    <td><asp:TextBox ID="FreeTextBox1" runat="server" TextMode="MultiLine" Rows="15" Columns="80"></asp:TextBox></td>
                </tr>
                <tr>
                    <td></td>
                    <td><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="Panel2" runat="server">
            <table width="98%" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr>
                    <td height="25" bgcolor="#8CBAE7"><b>文章管理</b>&nbsp;&nbsp;<a href="YX_News.aspx?ChannelID=<%= Request["ChannelID"] %>">添加文章</a>&nbsp;
                        <a href="YX_News.aspx?YX_FS=Admin&YX_fla=0&ChannelID=<%= Request["ChannelID"] %>">全部</a>&nbsp;
                        <a href="YX_News.aspx?YX_FS=Admin&YX_fla=1&ChannelID=<%= Request["ChannelID"] %>">未审核</a>&nbsp;
                        <a href="YX_News.aspx?YX_FS=Admin&YX_fla=2&ChannelID=<%= Request["ChannelID"] %>">已审核</a></td>
                </tr>
                <tr>
                    <td>
                        <asp:DataGrid ID="dg1" runat="server" AutoGenerateColumns="False" Width="100%" OnItemDataBound="dg1_ItemDataBound">
                            <Columns>
                                <asp:TemplateColumn HeaderText="选择">
                                    <ItemTemplate><input type="checkbox" name="YX_CH" value="<%# Eval("YX_ID") %>" /></ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:BoundColumn DataField="YX_newstitle" HeaderText="标题"></asp:BoundColumn>
                                <asp:TemplateColumn HeaderText="分类">
                                    <ItemTemplate><%# Ret_name(Convert.ToInt32(Eval("YX_newsclass"))) %></ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:TemplateColumn HeaderText="状态">
                                    <ItemTemplate><%# Ret_stat(Convert.ToInt32(Eval("YX_NewsSH")), "审") %> <%# Ret_stat(Convert.ToInt32(Eval("YX_Stat1")), "荐") %> <%# Ret_stat(Convert.ToInt32(Eval("YX_Stat2")), "热") %> <%# Ret_stat(Convert.ToInt32(Eval("YX_Stat3")), "顶") %></ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:TemplateColumn HeaderText="操作">
                                    <ItemTemplate><a href="YX_EditNews.aspx?YX_MID=<%# Eval("YX_ID") %>&ChannelID=<%# Eval("YX_ChannelID") %>">修改</a>&nbsp;<a href="YX_News.aspx?YX_FS=Del&YX_MID=<%# Eval("YX_ID") %>&ChannelID=<%# Eval("YX_ChannelID") %>" onclick="return confirm('确定删除？');">删除</a></ItemTemplate>
                                </asp:TemplateColumn>
                            </Columns>
                        </asp:DataGrid>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="Label1" runat="server"></asp:Label> <asp:Label ID="Label2" runat="server"></asp:Label>
                        <asp:HyperLink ID="start" runat="server">首页</asp:HyperLink> <asp:HyperLink ID="prev" runat="server">上一页</asp:HyperLink>
                        <asp:HyperLink ID="next" runat="server">下一页</asp:HyperLink> <asp:HyperLink ID="max" runat="server">尾页</asp:HyperLink>
                        <asp:DropDownList ID="iPage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="sic"></asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:DropDownList ID="DropDownList1" runat="server">
                            <asp:ListItem Value="0">批量审核</asp:ListItem>
                            <asp:ListItem Value="10">批量审核退回</asp:ListItem>
                            <asp:ListItem Value="1">批量删除</asp:ListItem>
                            <asp:ListItem Value="4">设为推荐</asp:ListItem>
                            <asp:ListItem Value="5">取消推荐</asp:ListItem>
                            <asp:ListItem Value="2">设为热点</asp:ListItem>
                            <asp:ListItem Value="3">取消热点</asp:ListItem>
                            <asp:ListItem Value="6">设为置顶</asp:ListItem>
                            <asp:ListItem Value="7">取消置顶</asp:ListItem>
                            <asp:ListItem Value="9">全部审核通过</asp:ListItem>
                            <asp:ListItem Value="8">清空本栏目文章</asp:ListItem>
                        </asp:DropDownList>
                        <asp:Button ID="Button2" runat="server" Text="执行" OnClick="Button2_Click" />
                    </td>
                </tr>
            </table>
        </asp:Panel>
    </form>
</body>
</html>
