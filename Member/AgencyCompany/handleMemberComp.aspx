<%@ Page Language="C#" AutoEventWireup="true" CodeFile="handleMemberComp.aspx.cs" Inherits="Member_AgencyCompany_handleMemberComp" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>升级收费会员</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td height="30" bgcolor="#E6F1FB"><b>收费会员服务条款</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td><%=NeiRong %></td>
        </tr>
    </table>
    </form>
</body>
</html>
