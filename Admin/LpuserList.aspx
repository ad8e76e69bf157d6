<%@ Page Language="C#" AutoEventWireup="true" CodeFile="LpuserList.aspx.cs" Inherits="Admin_LpuserList" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>楼盘会员管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td height="25"><b>楼盘会员管理</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    <asp:Panel ID="Indiv" runat="server">
                        <b>楼盘收费会员</b>
                        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="BU_ID" Width="100%" AllowPaging="True" PageSize="20"
                            OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDeleting="GridView1_RowDeleting">
                            <Columns>
                                <asp:BoundField DataField="BU_Username" HeaderText="用户名" />
                                <asp:BoundField DataField="BU_Name" HeaderText="楼盘名称" />
                                <asp:TemplateField HeaderText="审核">
                                    <ItemTemplate><%# CommanConvert(Convert.ToBoolean(Eval("BU_IsChecked")), (bool)Eval("isCheck"), Convert.ToInt32(Eval("BU_ID"))) %></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="付费">
                                    <ItemTemplate><%# CommanConvert1((bool)Eval("BU_IsFees")) %></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="开始服务">
                                    <ItemTemplate><%# ValidateString(Convert.ToString(Eval("BU_Regdate"))) %></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="服务到期">
                                    <ItemTemplate><%# ConstructeYMD(Convert.ToInt32(Eval("Validity")), Convert.ToString(Eval("BU_Regdate")), Eval("BU_ID").ToString()) %></ItemTemplate>
                                </asp:TemplateField>
                                <asp:CommandField ShowDeleteButton="True" HeaderText="删除" DeleteText="删除" />
                            </Columns>
                        </asp:GridView>
                    </asp:Panel>
                    <asp:Panel ID="Panel1" runat="server">
                        <b>楼盘免费会员</b>
                        <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="False" DataKeyNames="BU_ID" Width="100%" AllowPaging="True" PageSize="20"
                            OnPageIndexChanging="GridView2_PageIndexChanging" OnRowDeleting="GridView2_RowDeleting">
                            <Columns>
                                <asp:BoundField DataField="BU_Username" HeaderText="用户名" />
                                <asp:BoundField DataField="BU_Name" HeaderText="楼盘名称" />
                                <asp:TemplateField HeaderText="审核">
                                    <ItemTemplate><%# CommanConvert1(Convert.ToBoolean(Eval("BU_IsChecked")), (bool)Eval("isCheck"), Convert.ToInt32(Eval("BU_ID"))) %></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="开始服务">
                                    <ItemTemplate><%# ValidateString(Convert.ToString(Eval("BU_Regdate"))) %></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="服务到期">
                                    <ItemTemplate><%# ConstructeYMD(Convert.ToInt32(Eval("Validity")), Convert.ToString(Eval("BU_Regdate")), Eval("BU_ID").ToString()) %></ItemTemplate>
                                </asp:TemplateField>
                                <asp:CommandField ShowDeleteButton="True" HeaderText="删除" DeleteText="删除" />
                            </Columns>
                        </asp:GridView>
                    </asp:Panel>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
