<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeFile="YX_Admin_SitCMS.aspx.cs" Inherits="Admin_YX_SitModel_YX_Admin_SitCMS" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>自定义标签管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="Panel1" runat="server" Visible="false">
            <table width="98%" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr>
                    <td height="25" bgcolor="#8CBAE7"><b>自定义标签</b>&nbsp;&nbsp;<a href="YX_Admin_SitCMS.aspx?YX_FS=CurCMS">添加标签</a></td>
                </tr>
                <tr>
                    <td>
                        <asp:DataGrid ID="dg1" runat="server" AutoGenerateColumns="False" Width="100%" OnItemDataBound="dg1_ItemDataBound">
                            <Columns>
                                <asp:BoundColumn DataField="YX_CMS_Name" HeaderText="标签名称"></asp:BoundColumn>
                                <asp:BoundColumn DataField="YX_CMS_Type" HeaderText="类型"></asp:BoundColumn>
                            </Columns>
                        </asp:DataGrid>
                    </td>
                </tr>
                <tr>
                    <td><asp:Button ID="Button1" runat="server" Text="确定" OnClick="Button1_Click" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="Panel2" runat="server">
            <table width="98%" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr>
                    <td height="25" bgcolor="#8CBAE7"><b>自定义标签管理</b></td>
                </tr>
                <tr>
                    <td>
                        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="YX_ID" DataSourceID="SqlDataSource1" Width="100%">
                            <Columns>
                                <asp:BoundField DataField="YX_CMS_Name" HeaderText="标签名称" />
                                <asp:TemplateField HeaderText="标签代码">
                                    <ItemTemplate><%# Server.HtmlEncode(Eval("YX_CMS_Code").ToString()) %></ItemTemplate>
                                    <EditItemTemplate><asp:TextBox ID="TextBox2" runat="server" Text='<%# Bind("YX_CMS_Code") %>' TextMode="MultiLine" Rows="8" Columns="60"></asp:TextBox></EditItemTemplate>
                                </asp:TemplateField>
                                <asp:CommandField ShowEditButton="True" ShowDeleteButton="True" EditText="修改" DeleteText="删除" UpdateText="保存" CancelText="取消" />
                            </Columns>
                        </asp:GridView>
                        <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                            SelectCommand="select YX_ID, YX_CMS_Name, YX_CMS_Code from YX_CMS where YX_CMS_Type='2'"
                            UpdateCommand="update YX_CMS set YX_CMS_Name=@YX_CMS_Name, YX_CMS_Code=@YX_CMS_Code where YX_ID=@YX_ID"
                            DeleteCommand="delete from YX_CMS where YX_ID=@YX_ID">
                            <UpdateParameters>
                                <asp:Parameter Name="YX_CMS_Name" Type="String" />
                                <asp:Parameter Name="YX_CMS_Code" Type="String" />
                                <asp:Parameter Name="YX_ID" Type="Int32" />
                            </UpdateParameters>
                            <DeleteParameters><asp:Parameter Name="YX_ID" Type="Int32" /></DeleteParameters>
                        </asp:SqlDataSource>
                    </td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="Panel3" runat="server">
            <table width="98%" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr><td colspan="2" height="25" bgcolor="#8CBAE7"><b>添加标签</b></td></tr>
                <tr><td width="100" align="right">标签名称：</td><td><asp:TextBox ID="TextBox1" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td align="right">所属频道：</td><td><asp:DropDownList ID="DropDownList2" runat="server"></asp:DropDownList></td></tr>
                <tr><td align="right">说明：</td><td><asp:TextBox ID="TextBox5" runat="server"></asp:TextBox></td></tr>
                <tr><td align="right">标签代码：</td><td><asp:TextBox ID="TextBox4" runat="server" TextMode="MultiLine" Rows="15" Columns="80"></asp:TextBox></td></tr>
                <tr><td></td><td><asp:Button ID="Button3" runat="server" Text="添加" OnClick="Button3_Click" /></td></tr>
            </table>
        </asp:Panel>
    </form>
</body>
</html>
