<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_SystemMaster.aspx.cs" Inherits="Admin_YX_SystemMaster" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>管理员列表</title>
</head>
<body>
    <table width="100%" border="0" cellpadding="0" cellspacing="0">
        <tr>
            <td height="25" bgcolor="#8CBAE7">&nbsp;<b>管理员列表</b>&nbsp;&nbsp;<a href="YX_AddMaster.aspx">添加管理员</a></td>
        </tr>
    </table>
    <asp:DataList ID="YX_Dlist" runat="server" Width="100%" BorderColor="#4A93CC" BorderStyle="Solid" BorderWidth="1px">
        <HeaderTemplate>
            <table width="100%" border="0" cellpadding="3" cellspacing="0">
                <tr align="center" bgcolor="#f1f2f5">
                    <td width="8%">编号</td>
                    <td width="20%">管理员名称</td>
                    <td width="16%">最后登录IP</td>
                    <td width="10%">登录次数</td>
                    <td width="16%">最后登录时间</td>
                    <td width="10%">状态</td>
                    <td width="20%">操作</td>
                </tr>
            </table>
        </HeaderTemplate>
        <ItemTemplate>
            <table width="100%" border="0" cellpadding="3" cellspacing="0">
                <tr align="center">
                    <td width="8%"><%# Eval("id") %></td>
                    <td width="20%"><%# Eval("admin_name") %></td>
                    <td width="16%"><%# Eval("admin_lastloginIP") %></td>
                    <td width="10%"><%# Eval("admin_logins") %></td>
                    <td width="16%"><%# Eval("admin_lastlogintime") %></td>
                    <td width="10%"><%# Ret_Condition(Convert.ToInt32(Eval("admin_roles"))) %></td>
                    <td width="20%">
                        <a href="YX_AddMaster.aspx?EXC=XXX&YX_Mid=<%# Eval("id") %>">修改</a>
                        <a href="YX_Setstat.aspx?YX_MID=<%# Eval("id") %>&YX_Stat=<%# Eval("admin_roles") %>"><%# Convert.ToInt32(Eval("admin_roles")) == 0 ? "冻结" : "解冻" %></a>
                        <a href="YX_DelMaster.aspx?YX_MId=<%# Eval("id") %>" onclick="return confirm('确定要删除此管理员吗？')">删除</a>
                    </td>
                </tr>
            </table>
        </ItemTemplate>
    </asp:DataList>
</body>
</html>
