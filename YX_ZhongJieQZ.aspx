<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_ZhongJieQZ.aspx.cs" Inherits="YX_ZhongJieQZ" %>
<%@ Register Src="~/UC/UC_ZhongJieQZ.ascx" TagPrefix="uc1" TagName="UC_ZhongJieQZ" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>中介求租</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><b>中介求租</b></td>
        </tr>
        <tr>
            <td>
                <uc1:UC_ZhongJieQZ ID="UC_ZhongJieQZ1" runat="server" />
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
