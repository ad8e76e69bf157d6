<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Personal_member_controls.aspx.cs" Inherits="Admin_Personal_member_controls_Personal_member_controls" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>个人会员管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td height="25"><b>个人会员管理</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    <asp:DataList ID="YX_Dlist" runat="server" Width="100%" OnItemDataBound="YX_Dlist_ItemDataBound">
                        <HeaderTemplate>
                            <table width="100%" border="0" cellpadding="3" cellspacing="1">
                                <tr><td width="10%">编号</td><td width="25%">用户名</td><td width="25%">会员类型</td><td width="20%">状态</td><td width="20%">操作</td></tr>
                            </table>
                        </HeaderTemplate>
                        <ItemTemplate>
                            <table width="100%" border="0" cellpadding="3" cellspacing="1">
                                <tr>
                                    <td width="10%"><%# Eval("U_ID") %></td>
                                    <td width="25%"><%# Eval("U_Name") %></td>
                                    <td width="25%"><%# Eval("U_Type") %></td>
                                    <td width="20%"><a href='<%# ResolveUrl("Personal_member_ischeck.aspx?User_ID=" + Eval("U_ID") + "&user_status=" + Eval("U_IsCheck")) %>'><%# Ret_Condition(Eval("U_IsCheck").ToString()) %></a></td>
                                    <td width="20%"><a href='<%# ResolveUrl("Personal_member_delete.aspx?YX_MId=" + Eval("U_ID")) %>' onclick="return confirm('确定要删除吗?')">删除</a></td>
                                </tr>
                            </table>
                        </ItemTemplate>
                    </asp:DataList>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
