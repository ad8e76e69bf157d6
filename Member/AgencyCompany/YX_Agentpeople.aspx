<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_Agentpeople.aspx.cs" Inherits="Member_AgencyCompany_YX_Agentpeople" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>经纪人管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td height="30" bgcolor="#E6F1FB"><b>经纪人管理</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td><a href="YX_AddAgentPeople.aspx">添加经纪人</a> <a href="YX_ManagerAgentPeople.aspx">管理经纪人</a></td>
        </tr>
    </table>
    </form>
</body>
</html>
