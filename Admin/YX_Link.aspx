<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_Link.aspx.cs" Inherits="Admin_YX_Link" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>友情链接</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="Panel1" runat="server">
            <table width="100%" border="0" cellpadding="0" cellspacing="0">
                <tr>
                    <td><a href="YX_Link.aspx?YX_FS=Add">添加链接</a></td>
                </tr>
                <tr>
                    <td>
                        <asp:DataGrid ID="dg1" runat="server" AutoGenerateColumns="False" Width="100%" OnItemDataBound="dg1_ItemDataBound" OnUpdateCommand="dg1_UpdateCommand">
                            <Columns>
                                <asp:TemplateColumn HeaderText="选择">
                                    <ItemTemplate>
                                        <input type="checkbox" name="YX_CH" value='<%# Eval("YX_ID") %>' />
                                        <asp:Label ID="Label3" runat="server" Text='<%# Eval("YX_ID") %>'></asp:Label>
                                    </ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:TemplateColumn HeaderText="网站名称">
                                    <ItemTemplate>
                                        <asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("YX_WebName") %>'></asp:TextBox>
                                    </ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:TemplateColumn HeaderText="网址">
                                    <ItemTemplate>
                                        <asp:TextBox ID="TextBox2" runat="server" Text='<%# Eval("YX_Url") %>'></asp:TextBox>
                                    </ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:TemplateColumn HeaderText="类型">
                                    <ItemTemplate><%# GetTypename(Convert.ToInt32(Eval("YX_Type"))) %></ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:TemplateColumn HeaderText="推荐">
                                    <ItemTemplate><%# Ret_stat(Convert.ToInt32(Eval("YX_Ver"))) %></ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:TemplateColumn HeaderText="操作">
                                    <ItemTemplate>
                                        <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Update">修改</asp:LinkButton>
                                        <a href='YX_Link.aspx?YX_FS=Edit&YX_MID=<%# Eval("YX_ID") %>'>编辑</a>
                                        <a href='YX_Link.aspx?YX_FS=SJ&YX_MID=<%# Eval("YX_ID") %>'>上架</a>
                                        <a href='YX_Link.aspx?YX_FS=NSJ&YX_MID=<%# Eval("YX_ID") %>'>下架</a>
                                        <a href='YX_Link.aspx?YX_FS=Del&YX_MID=<%# Eval("YX_ID") %>'>删除</a>
                                    </ItemTemplate>
                                </asp:TemplateColumn>
                            </Columns>
                        </asp:DataGrid>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Button ID="Button2" runat="server" Text="删除选中" OnClick="Button2_Click" />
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
                    <td>网站名称：</td>
                    <td><asp:TextBox ID="YX_fcname" runat="server"></asp:TextBox></td>
                </tr>
                <tr>
                    <td>类型：</td>
                    <td>
                        <asp:RadioButton ID="RadioButton1" runat="server" GroupName="YX_Type" Text="图片" />
                        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="YX_Type" Text="文字" />
                    </td>
                </tr>
                <tr>
                    <td>LOGO：</td>
                    <td>
                        <asp:TextBox ID="imgUrl" runat="server"></asp:TextBox>
                        <iframe src="YX_Product/YX_Upfile.aspx" width="400" height="30" frameborder="0" scrolling="no"></iframe>
                    </td>
                </tr>
                <tr>
                    <td>网址：</td>
                    <td><asp:TextBox ID="YX_fcurl" runat="server">http://</asp:TextBox></td>
                </tr>
                <tr>
                    <td>推荐：</td>
                    <td><asp:CheckBox ID="tj" runat="server" /></td>
                </tr>
                <tr>
                    <td colspan="2" align="center">
                        <asp:HiddenField ID="HiddenField1" runat="server" />
                        <asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" />
                    </td>
                </tr>
            </table>
        </asp:Panel>
    </form>
</body>
</html>
