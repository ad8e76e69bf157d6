<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeFile="YX_channel_SitModel.aspx.cs" Inherits="Admin_YX_SitModel_YX_channel_SitModel" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>模版管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <asp:HiddenField ID="HiddenField2" runat="server" />
        <asp:Panel ID="Panel1" runat="server">
            <table width="98%" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr>
                    <td height="25" bgcolor="#8CBAE7"><b>模版管理</b>&nbsp;&nbsp;<a href="YX_channel_SitModel.aspx?YX_FS=Add&ChannelID=<%= Request["ChannelID"] %>">添加模版</a></td>
                </tr>
                <tr>
                    <td>
                        <asp:DataGrid ID="dg1" runat="server" AutoGenerateColumns="False" Width="100%" OnItemDataBound="dg1_ItemDataBound1">
                            <Columns>
                                <asp:TemplateColumn HeaderText="选择">
                                    <ItemTemplate><input type="checkbox" name="YX_CH" value="<%# Eval("YX_ID") %>" /></ItemTemplate>
                                </asp:TemplateColumn>
                                <asp:BoundColumn DataField="YX_CMSModelName" HeaderText="模版名称"></asp:BoundColumn>
                                <asp:BoundColumn DataField="YX_CMSSM" HeaderText="说明"></asp:BoundColumn>
                                <asp:TemplateColumn HeaderText="操作">
                                    <ItemTemplate><a href="YX_channel_SitModel.aspx?YX_FS=Edit&YX_ID=<%# Eval("YX_ID") %>&ChannelID=<%# Eval("ChannelID") %>">修改</a></ItemTemplate>
                                </asp:TemplateColumn>
                            </Columns>
                        </asp:DataGrid>
                    </td>
                </tr>
                <tr>
                    <td><asp:Button ID="Button2" runat="server" Text="删除选中" OnClick="Button2_Click" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="Panel2" runat="server">
            <table width="98%" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr><td colspan="2" height="25" bgcolor="#8CBAE7"><b>添加模版</b></td></tr>
                <tr><td width="100" align="right">模版名称：</td><td><asp:TextBox ID="YX_fcname" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td align="right">类型：</td><td><asp:DropDownList ID="DropDownList2" runat="server"><asp:ListItem Value="1">页面模版</asp:ListItem><asp:ListItem Value="2">内容模版</asp:ListItem></asp:DropDownList></td></tr>
                <tr><td align="right">所属频道：</td><td><asp:DropDownList ID="DropDownList4" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="0">无频道</asp:ListItem></asp:DropDownList></td></tr>
                <tr><td align="right">说明：</td><td><asp:TextBox ID="TextBox2" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td align="right">模版内容：</td><td><textarea id="content1" runat="server" rows="20" cols="90"></textarea></td></tr>
                <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="Panel3" runat="server">
            <table width="98%" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr><td colspan="2" height="25" bgcolor="#8CBAE7"><b>修改模版</b></td></tr>
                <tr><td width="100" align="right">模版名称：</td><td><asp:TextBox ID="TextBox1" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td align="right">类型：</td><td><asp:DropDownList ID="DropDownList3" runat="server"><asp:ListItem Value="1">页面模版</asp:ListItem><asp:ListItem Value="2">内容模版</asp:ListItem></asp:DropDownList></td></tr>
                <tr><td align="right">所属频道：</td><td><asp:DropDownList ID="DropDownList5" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="0">无频道</asp:ListItem></asp:DropDownList></td></tr>
                <tr><td align="right">说明：</td><td><asp:TextBox ID="TextBox5" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td align="right">模版内容：</td><td><asp:TextBox ID="TextBox4" runat="server" TextMode="MultiLine" Rows="20" Columns="90"></asp:TextBox></td></tr>
                <tr><td></td><td><asp:Button ID="Button3" runat="server" Text="修改" OnClick="Button3_Click" /></td></tr>
            </table>
        </asp:Panel>
    </form>
</body>
</html>
