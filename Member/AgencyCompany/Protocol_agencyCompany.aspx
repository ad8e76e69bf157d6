<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Protocol_agencyCompany.aspx.cs" Inherits="Member_AgencyCompany_Protocol_agencyCompany" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>中介公司注册协议</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td height="30" bgcolor="#E6F1FB"><b>中介公司注册协议</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>中介公司应如实填写公司信息，经管理员审核后方可开设店铺、添加经纪人和发布房源信息。</td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="center"><a href="Register_agencycompany.aspx">同意并注册</a></td>
        </tr>
    </table>
    </form>
</body>
</html>
