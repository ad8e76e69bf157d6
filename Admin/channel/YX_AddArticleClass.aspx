<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeFile="YX_AddArticleClass.aspx.cs" Inherits="Admin_channel_YX_AddArticleClass" %>
<%@ Register TagPrefix="uc1" TagName="Article_Classl" Src="Article_Classl.ascx" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>文章分类</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <asp:Panel ID="Panel1" runat="server">
            <table width="500" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr>
                    <td colspan="2" height="25" bgcolor="#8CBAE7"><b>添加分类</b>&nbsp;&nbsp;<a href="YX_AddArticleClass.aspx?YX_SF=Manage&ChannelID=<%= Request["ChannelID"] %>">分类管理</a></td>
                </tr>
                <tr>
                    <td width="100" align="right">所属分类：</td>
                    <td><uc1:Article_Classl ID="Article_Classl1" runat="server" /></td>
                </tr>
                <tr>
                    <td align="right">分类名称：</td>
                    <td><asp:TextBox ID="ClassName" runat="server" MaxLength="50"></asp:TextBox></td>
                </tr>
                <tr>
                    <td align="right">关键字：</td>
                    <td><asp:TextBox ID="Keys_Words" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td align="right">分类说明：</td>
                    <td><textarea name="content1" rows="5" cols="50"></textarea></td>
                </tr>
                <tr>
                    <td align="right">单页：</td>
                    <td><asp:CheckBox ID="CheckBox1" runat="server" Text="单页" /></td>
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
                    <td height="25" bgcolor="#8CBAE7"><b>分类管理</b>&nbsp;&nbsp;<a href="YX_AddArticleClass.aspx?ChannelID=<%= Request["ChannelID"] %>">添加分类</a></td>
                </tr>
                <tr>
                    <td>
                        <asp:DataGrid ID="dg1" runat="server" AutoGenerateColumns="False" Width="100%">
                            <Columns>
                                <asp:TemplateColumn HeaderText="分类名称">
                                    <ItemTemplate><%# Str_Class(Convert.ToInt32(Eval("YX_ID"))) %></ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:TemplateColumn HeaderText="类型">
                                    <ItemTemplate><%# ShowPage(Convert.ToInt32(Eval("YX_ArticleType"))) %></ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:TemplateColumn HeaderText="操作">
                                    <ItemTemplate><a href="YX_EditClaas.aspx?YX_MID=<%# Eval("YX_ID") %>&ChannelID=<%# Eval("YX_ChannelClass") %>">修改</a>&nbsp;<a href="Move_Class.aspx?YX_MID=<%# Eval("YX_ID") %>&ChannelID=<%# Eval("YX_ChannelClass") %>">移动</a>&nbsp;<a href="YX_UDClass.aspx?Dic=Up&YX_MID=<%# Eval("YX_ID") %>&ChannelID=<%# Eval("YX_ChannelClass") %>">上移</a>&nbsp;<a href="YX_UDClass.aspx?Dic=Down&YX_MID=<%# Eval("YX_ID") %>&ChannelID=<%# Eval("YX_ChannelClass") %>">下移</a>&nbsp;<a href="YX_AddArticleClass.aspx?YX_SF=Del&YX_MID=<%# Eval("YX_ID") %>&ChannelID=<%# Eval("YX_ChannelClass") %>" onclick="return confirm('确定删除？');">删除</a></ItemTemplate>
                                </asp:TemplateColumn>
                            </Columns>
                        </asp:DataGrid>
                    </td>
                </tr>
            </table>
        </asp:Panel>
    </form>
</body>
</html>
