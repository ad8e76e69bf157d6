<%@ Page Language="C#" AutoEventWireup="true" CodeFile="handleMember.aspx.cs" Inherits="Member_Member_AgentPepole_handleMember" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>升级收费会员</title>
</head>
<body>
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td height="30" bgcolor="#E6F1FB"><b>升级收费会员</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td><%=NeiRong %></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="center"><a href="handleMember.aspx?type=1&amp;name=<%=Server.UrlEncode(Profile.U_Name) %>">同意以上条款，升级为个人收费会员</a>&nbsp;&nbsp;<a href="index.aspx">查看会员服务信息</a></td>
        </tr>
    </table>
</body>
</html>
