<%@ Page Language="C#" AutoEventWireup="true" CodeFile="RegisterAgencyPeople.aspx.cs" Inherits="Member_Member_AgentPepole_RegisterAgencyPeople" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>添加经纪人</title>
</head>
<body>
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td height="30"><b>添加经纪人</b></td>
        </tr>
        <tr>
            <td>经纪人的帐号由所属中介公司在会员中心为其店铺添加，经纪人用该帐号以“经济人用户”身份登录后发布房源。</td>
        </tr>
        <tr>
            <td><a href="../AgencyCompany/YX_AddAgentPeople.aspx">为店铺添加经纪人</a></td>
        </tr>
    </table>
</body>
</html>
