<%@ Page Language="C#" AutoEventWireup="true" CodeFile="JSQ.aspx.cs" Inherits="Member_AgencyCompany_ShowShop_JSQ" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>计算器</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
