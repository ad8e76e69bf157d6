<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_ZhongJieCS.aspx.cs" Inherits="YX_ZhongJieCS" %>
<%@ Register Src="~/UC/UC_ZhongJieCS.ascx" TagPrefix="uc1" TagName="UC_ZhongJieCS" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>中介出售</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><b>中介出售</b></td>
        </tr>
        <tr>
            <td><uc1:UC_ZhongJieCS ID="UC_ZhongJieCS1" runat="server" /></td>
        </tr>
    </table>
    </form>
</body>
</html>
