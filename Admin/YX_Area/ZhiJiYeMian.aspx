<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ZhiJiYeMian.aspx.cs" Inherits="Admin_YX_Area_ZhiJiYeMian" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>区域管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td height="25"><b><%=BigName %> 区域管理</b>&nbsp;&nbsp;<a href="System_Area.aspx">返回城市管理</a></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    区域名称：<asp:TextBox ID="TextBox1" runat="server" MaxLength="50"></asp:TextBox>
                    所属县：<asp:TextBox ID="TextBox2" runat="server" MaxLength="50"></asp:TextBox>
                    排序：<asp:TextBox ID="TextBox3" runat="server" Width="40px"></asp:TextBox>
                    <asp:Button ID="Button1" runat="server" Text="添加区域" OnClick="Button1_Click" />
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%"
                        OnRowUpdating="GridView1_RowUpdating" OnRowDeleting="GridView1_RowDeleting" OnRowDataBound="GridView1_RowDataBound">
                        <Columns>
                            <asp:TemplateField HeaderText="编号">
                                <ItemTemplate>
                                    <asp:Label ID="Label1" runat="server" Text='<%# Eval("Area_ID") %>'></asp:Label>
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="区域名称">
                                <ItemTemplate>
                                    <asp:TextBox ID="TextBox4" runat="server" Text='<%# Eval("Area_Name") %>'></asp:TextBox>
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="排序">
                                <ItemTemplate>
                                    <asp:TextBox ID="TextBox5" runat="server" Width="40px" Text='<%# Eval("YX_Paixu") %>'></asp:TextBox>
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="状态">
                                <ItemTemplate>
                                    <asp:HyperLink ID="HyperLink1" runat="server" Text='<%# Eval("YX_Key") %>'
                                        NavigateUrl='<%# "IsKaiqi.aspx?YX_AreaBig=" + Eval("YX_AreaBig") + "&YX_ID=" + Eval("Area_ID") + "&YX_Key=" + Eval("YX_Key") %>'></asp:HyperLink>
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="所属县">
                                <ItemTemplate>
                                    <asp:TextBox ID="TextBox6" runat="server" Text='<%# Eval("YX_County") %>'></asp:TextBox>
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="操作">
                                <ItemTemplate>
                                    <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Update" Text="修改"></asp:LinkButton>
                                    <asp:LinkButton ID="LinkButton2" runat="server" CommandName="Delete" Text="删除" OnClientClick="return confirm('确定删除吗？');"></asp:LinkButton>
                                </ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </asp:GridView>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
