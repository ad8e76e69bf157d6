<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_MemAd.aspx.cs" Inherits="Admin_YX_MemAd" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>等级管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td height="25"><b>等级管理</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="id" Width="100%"
                        OnRowDeleting="GridView1_RowDeleting">
                        <Columns>
                            <asp:BoundField DataField="gradename" HeaderText="等级名称" />
                            <asp:TemplateField HeaderText="允许注册">
                                <ItemTemplate><%# IsReg((bool)Eval("isReg")) %></ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="需要审核">
                                <ItemTemplate><%# IsReg((bool)Eval("isCheck")) %></ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="收费">
                                <ItemTemplate><%# IsReg((bool)Eval("isFees")) %></ItemTemplate>
                            </asp:TemplateField>
                            <asp:BoundField DataField="Fees" HeaderText="费用" />
                            <asp:BoundField DataField="chushouItems" HeaderText="出售条数" />
                            <asp:BoundField DataField="chuzhuItems" HeaderText="出租条数" />
                            <asp:BoundField DataField="qiugouItems" HeaderText="求购条数" />
                            <asp:BoundField DataField="qiuzhuItems" HeaderText="求租条数" />
                            <asp:BoundField DataField="Validity" HeaderText="有效期(天)" />
                            <asp:HyperLinkField DataNavigateUrlFields="id" DataNavigateUrlFormatString="YX_MemAd.aspx?id={0}" Text="修改" HeaderText="修改" />
                            <asp:TemplateField HeaderText="删除">
                                <ItemTemplate>
                                    <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" Text="删除" OnClientClick="return confirm('确定删除吗？');"></asp:LinkButton>
                                </ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </asp:GridView>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    <table border="0" cellpadding="3" cellspacing="0">
                        <tr>
                            <td align="right">等级名称：</td>
                            <td><asp:TextBox ID="gradename" runat="server" MaxLength="50"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td align="right">会员类型：</td>
                            <td>
                                <asp:DropDownList ID="ddlType" runat="server">
                                    <asp:ListItem Value="1">个人会员</asp:ListItem>
                                    <asp:ListItem Value="2">中介公司</asp:ListItem>
                                    <asp:ListItem Value="3">楼盘</asp:ListItem>
                                </asp:DropDownList>
                            </td>
                        </tr>
                        <tr>
                            <td align="right">选项：</td>
                            <td>
                                <asp:CheckBox ID="chkReg" runat="server" Text="允许注册" />
                                <asp:CheckBox ID="chkCheck" runat="server" Text="需要审核" />
                                <asp:CheckBox ID="chkFees" runat="server" Text="收费" OnCheckedChanged="chkFees_CheckedChanged1" />
                                费用：<asp:TextBox ID="TextBox1" runat="server" Width="60px"></asp:TextBox>元
                            </td>
                        </tr>
                        <tr>
                            <td align="right">出售条数：</td>
                            <td><asp:TextBox ID="chushouItems" runat="server" Width="60px"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td align="right">出租条数：</td>
                            <td><asp:TextBox ID="chuzhuItems" runat="server" Width="60px"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td align="right">求购条数：</td>
                            <td><asp:TextBox ID="qiugouItems" runat="server" Width="60px"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td align="right">求租条数：</td>
                            <td><asp:TextBox ID="qiuzhuItems" runat="server" Width="60px"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td align="right">有效期：</td>
                            <td><asp:TextBox ID="TextBox2" runat="server" Width="60px"></asp:TextBox>天</td>
                        </tr>
                        <tr>
                            <td></td>
                            <td><asp:Button ID="btnPost" runat="server" Text="添加" OnClick="btnPost_Click" /></td>
                        </tr>
                    </table>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
