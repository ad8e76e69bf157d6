<%@ Page Language="C#" AutoEventWireup="true" CodeFile="System_Area.aspx.cs" Inherits="Admin_YX_Area_System_Area" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>城市管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td height="25"><b>城市管理</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    当前城市：<asp:Label ID="Label1" runat="server" ForeColor="Red"></asp:Label>&nbsp;&nbsp;
                    设置当前城市：<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="True"></asp:DropDownList>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    城市名称：<asp:TextBox ID="TextBox1" runat="server" MaxLength="50"></asp:TextBox>
                    排序：<asp:TextBox ID="TextBox2" runat="server" Width="40px"></asp:TextBox>
                    <asp:Button ID="Button1" runat="server" Text="添加城市" OnClick="Button1_Click" />
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="15" Width="100%"
                        OnPageIndexChanging="GridView1_PageIndexChanging" OnRowUpdating="GridView1_RowUpdating" OnRowDeleting="GridView1_RowDeleting">
                        <PagerSettings FirstPageText="首页" LastPageText="末页" NextPageText="下一页" PreviousPageText="上一页" />
                        <Columns>
                            <asp:TemplateField HeaderText="编号">
                                <ItemTemplate>
                                    <asp:Label ID="Label1" runat="server" Text='<%# Eval("YX_ID") %>'></asp:Label>
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="城市名称">
                                <ItemTemplate>
                                    <asp:TextBox ID="TextBox3" runat="server" Text='<%# Eval("YX_AreaBig") %>'></asp:TextBox>
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="排序">
                                <ItemTemplate>
                                    <asp:TextBox ID="TextBox4" runat="server" Width="40px" Text='<%# Eval("YX_Paixu") %>'></asp:TextBox>
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:HyperLinkField DataNavigateUrlFields="YX_ID" DataNavigateUrlFormatString="ZhiJiYeMian.aspx?Bid={0}" Text="区域管理" HeaderText="区域" />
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
