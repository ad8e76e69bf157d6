<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ShowShop.aspx.cs" Inherits="Member_AgencyCompany_ShowShop" %>
<%@ Register Src="~/Controls/SearchToolBarl.ascx" TagName="SearchToolBarl" TagPrefix="uc1" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title><%=Server.HtmlEncode(shopName) %></title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="760" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b><%=Server.HtmlEncode(shopName) %></b>
                <a href="YX_shopInfo.aspx?shopName=<%=Server.UrlEncode(shopName) %>&Flag=Intr">店铺介绍</a>
                <a href="YX_shopInfo.aspx?shopName=<%=Server.UrlEncode(shopName) %>&Flag=Job">招聘信息</a>
                <a href="YX_shopInfo.aspx?shopName=<%=Server.UrlEncode(shopName) %>&Flag=Con">联系我们</a>
                <a href="YX_shopInfo.aspx?shopName=<%=Server.UrlEncode(shopName) %>">留言</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2"><uc1:SearchToolBarl ID="SearchToolBarl1" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="220"><asp:Image ID="image1" runat="server" Width="200" /><br /><asp:Image ID="image2" runat="server" Width="200" /></td>
            <td>地址：<asp:Label ID="lblAddress" runat="server"></asp:Label><br />
                电话：<asp:Label ID="lblTel" runat="server"></asp:Label><br />
                传真：<asp:Label ID="lblFax" runat="server"></asp:Label><br />
                邮编：<asp:Label ID="lblZip" runat="server"></asp:Label><br />
                邮箱：<asp:Label ID="lblEmail" runat="server"></asp:Label></td>
        </tr>
    </table>
    </form>
</body>
</html>
