<%@ Page Language="C#" AutoEventWireup="true" Title="精品小区出售" %>
<%@ Register Src="~/UC/UC_JingPinXQCS.ascx" TagPrefix="uc1" TagName="UC_JingPinXQCS" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>精品小区出售</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><b>精品小区出售</b></td>
        </tr>
        <tr>
            <td><uc1:UC_JingPinXQCS ID="UC_JingPinXQCS1" runat="server" /></td>
        </tr>
    </table>
    </form>
</body>
</html>
