<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ManageLeft.aspx.cs" Inherits="Member_Member_AgentPepole_ManageLeft" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>会员中心</title>
</head>
<body style="margin:0" bgcolor="#E6F1FB">
    <form id="form1" runat="server">
    <table width="160" border="0" cellpadding="3" cellspacing="0" style="font-size:12px">
        <tr>
            <td>用户：<asp:Label ID="Label1" runat="server" ForeColor="Red"></asp:Label></td>
        </tr>
        <tr>
            <td>类型：<asp:Label ID="Label2" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td bgcolor="#2A6BB5" style="color:#FFFFFF">会员信息</td>
        </tr>
        <tr>
            <td><a href="userindex.aspx" target="mainFrame">管理首页</a></td>
        </tr>
<% if (Profile.U_Type == "中介公司") { %>
        <tr>
            <td><a href="index1.aspx" target="mainFrame">会员服务信息</a></td>
        </tr>
        <tr>
            <td><a href="../AgencyCompany/YX_ModfiyInfo.aspx" target="mainFrame">修改公司资料</a></td>
        </tr>
        <tr>
            <td><a href="../AgencyCompany/YX_ModfiyPass.aspx" target="mainFrame">修改密码</a></td>
        </tr>
        <tr>
            <td><a href="../AgencyCompany/handleMemberComp.aspx" target="mainFrame">升级收费会员</a></td>
        </tr>
        <tr>
            <td bgcolor="#2A6BB5" style="color:#FFFFFF">店铺与经纪人</td>
        </tr>
        <tr>
            <td><a href="../AgencyCompany/YX_AgencyShopSet1.aspx" target="mainFrame">开设店铺</a></td>
        </tr>
        <tr>
            <td><a href="../AgencyCompany/ShowShop/YX_ShopMange.aspx" target="mainFrame">管理店铺</a></td>
        </tr>
        <tr>
            <td><a href="RegisterAgencyPeople.aspx" target="mainFrame">添加经纪人</a></td>
        </tr>
        <tr>
            <td><a href="../AgencyCompany/YX_ManagerAgentPeople.aspx" target="mainFrame">管理经纪人</a></td>
        </tr>
<% } else { %>
        <tr>
            <td><a href="index.aspx" target="mainFrame">会员服务信息</a></td>
        </tr>
        <tr>
            <td><a href="XiuGaiInfo.aspx" target="mainFrame">修改个人资料</a></td>
        </tr>
        <tr>
            <td><a href="GeRenUpPwd.aspx" target="mainFrame">修改密码</a></td>
        </tr>
        <tr>
            <td bgcolor="#2A6BB5" style="color:#FFFFFF">房源信息</td>
        </tr>
        <tr>
            <td><a href="../Member_User/YX_AddHouse.aspx" target="mainFrame">发布出售</a> <a href="../Member_User/YX_ManagerHouse.aspx" target="mainFrame">管理</a></td>
        </tr>
        <tr>
            <td><a href="../Member_User/YX_AddRental.aspx" target="mainFrame">发布出租</a> <a href="../Member_User/YX_ManagerRental.aspx" target="mainFrame">管理</a></td>
        </tr>
        <tr>
            <td><a href="../Member_User/YX_AddCustomerSouce.aspx" target="mainFrame">发布求购</a> <a href="../Member_User/YX_ManagerRequestSale.aspx" target="mainFrame">管理</a></td>
        </tr>
        <tr>
            <td><a href="../Member_User/YX_RegCustomerSouce.aspx" target="mainFrame">发布求租</a> <a href="../Member_User/YX_ManagerBrothel.aspx" target="mainFrame">管理</a></td>
        </tr>
        <tr>
            <td><a href="../Member_User/AddContacts.aspx" target="mainFrame">添加联系人</a> <a href="../Member_User/YX_ManagerContract.aspx" target="mainFrame">通讯录</a></td>
        </tr>
<% } %>
        <tr>
            <td><%=MenList %></td>
        </tr>
        <tr>
            <td><a href="YX_SignOut.aspx" target="_top">退出登录</a></td>
        </tr>
    </table>
    </form>
</body>
</html>
