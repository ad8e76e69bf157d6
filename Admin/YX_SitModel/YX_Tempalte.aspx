<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_Tempalte.aspx.cs" Inherits="Admin_YX_SitModel_YX_Tempalte" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>模版方案</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="Panel1" runat="server">
            <table width="98%" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr>
                    <td height="25" bgcolor="#8CBAE7"><b>模版方案</b>&nbsp;&nbsp;<a href="YX_Tempalte.aspx?Flag=Add">添加模版方案</a></td>
                </tr>
                <tr>
                    <td>
                        <asp:DataGrid ID="dg1" runat="server" AutoGenerateColumns="False" Width="100%" OnItemDataBound="dg1_ItemDataBound">
                            <Columns>
                                <asp:TemplateColumn HeaderText="选择">
                                    <ItemTemplate><input type="checkbox" name="YX_CH" value="<%# Eval("YX_ID") %>" /></ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:BoundColumn DataField="YX_Template_Name" HeaderText="方案名称"></asp:BoundColumn>
                                <asp:BoundColumn DataField="YX_Template_Dir" HeaderText="目录"></asp:BoundColumn>
                                <asp:BoundColumn DataField="YX_Template_Desc" HeaderText="说明"></asp:BoundColumn>
                                <asp:TemplateColumn HeaderText="状态">
                                    <ItemTemplate><%# Stat(Convert.ToInt32(Eval("YX_Template_SelectedFlag"))) %></ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:TemplateColumn HeaderText="操作">
                                    <ItemTemplate><a href="YX_Tempalte.aspx?Flag=Edit&YX_FX=<%# Eval("YX_ID") %>">修改</a></ItemTemplate>
                                </asp:TemplateColumn>
                            </Columns>
                        </asp:DataGrid>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:DropDownList ID="DropDownList1" runat="server">
                            <asp:ListItem Value="1">设为选中状态</asp:ListItem>
                            <asp:ListItem Value="2">删除</asp:ListItem>
                        </asp:DropDownList>
                        <asp:Button ID="Button2" runat="server" Text="执行" OnClick="Button2_Click" />
                    </td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="Panel2" runat="server">
            <table width="500" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr><td colspan="2" height="25" bgcolor="#8CBAE7"><b>添加模版方案</b></td></tr>
                <tr><td width="100" align="right">方案名称：</td><td><asp:TextBox ID="t1" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td align="right">目录：</td><td><asp:TextBox ID="t2" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td align="right">说明：</td><td><asp:TextBox ID="t3" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td></td><td><asp:Button ID="Button3" runat="server" Text="添加" OnClick="Button3_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panel4" runat="server">
            <table width="500" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr><td colspan="2" height="25" bgcolor="#8CBAE7"><b>修改模版方案</b></td></tr>
                <tr><td width="100" align="right">方案名称：</td><td><asp:TextBox ID="et1" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td align="right">目录：</td><td><asp:TextBox ID="et2" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td align="right">说明：</td><td><asp:TextBox ID="et3" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /></td></tr>
            </table>
        </asp:Panel>
    </form>
</body>
</html>
