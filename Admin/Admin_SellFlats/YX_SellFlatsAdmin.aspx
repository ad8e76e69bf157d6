<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_SellFlatsAdmin.aspx.cs" Inherits="Admin_Admin_SellFlats_YX_SellFlatsAdmin" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>楼盘管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="100%" border="0" cellpadding="3" cellspacing="1">
            <tr><td bgcolor="#8CBAE7"><b>楼盘管理</b></td></tr>
            <tr><td>
                <asp:DataList ID="YX_Dlist" runat="server" Width="100%" OnItemDataBound="YX_Dlist_ItemDataBound">
                    <HeaderTemplate>
                        <table width="100%" border="0" cellpadding="3" cellspacing="1"><tr><td width="10%">编号</td><td width="30%">楼盘名称</td><td width="30%">开发商</td><td width="10%">状态</td><td width="20%">操作</td></tr></table>
                    </HeaderTemplate>
                    <ItemTemplate>
                        <table width="100%" border="0" cellpadding="3" cellspacing="1"><tr>
                            <td width="10%"><%# Eval("BU_ID") %></td>
                            <td width="30%"><%# Eval("BU_Name") %></td>
                            <td width="30%"><%# Eval("BU_Developer") %></td>
                            <td width="10%"><%# Ret_Condition(Convert.ToInt32(Eval("BU_IsChecked"))) %></td>
                            <td width="20%"><a href='YX_AdminSellFlatsChecked.aspx?bu_id=<%# Eval("BU_ID") %>&amp;user_status=<%# Convert.ToBoolean(Eval("BU_IsChecked")) %>'>审核/取消审核</a> <a href='YX_AdminSellFlatsDell.aspx?YX_MId=<%# Eval("BU_ID") %>'>删除</a></td>
                        </tr></table>
                    </ItemTemplate>
                </asp:DataList>
            </td></tr>
        </table>
    </form>
</body>
</html>
