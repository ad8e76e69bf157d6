<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_SuoYouQG.aspx.cs" Inherits="YX_SuoYouQG" %>
<%@ Register Src="~/UC/UC_SuoYouQG.ascx" TagPrefix="uc1" TagName="UC_SuoYouQG" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>房屋求购</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><b>房屋求购</b></td>
        </tr>
        <tr>
            <td><uc1:UC_SuoYouQG ID="UC_SuoYouQG1" runat="server" /></td>
        </tr>
    </table>
    </form>
</body>
</html>
