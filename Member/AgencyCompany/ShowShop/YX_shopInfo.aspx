<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_shopInfo.aspx.cs" Inherits="Member_AgencyCompany_ShowShop_YX_shopInfo" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>店铺信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="760" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr bgcolor="#FFFFFF">
            <td width="220"><asp:Image ID="image1" runat="server" Width="200" /><br /><asp:Image ID="Image2" runat="server" Width="200" /></td>
            <td>
                <div id="Description" runat="server"><b>店铺介绍</b><br /><%=Desc %></div>
                <div id="Job" runat="server"><b>招聘信息</b><br /><span id="JobContent" runat="server"></span></div>
                <div id="contant" runat="server"><b>联系我们</b><br />
                    地址：<asp:Label ID="lblAddress" runat="server"></asp:Label><br />
                    电话：<asp:Label ID="lblTel" runat="server"></asp:Label><br />
                    邮编：<asp:Label ID="lblZip" runat="server"></asp:Label><br />
                    邮箱：<asp:Label ID="lblEmail" runat="server"></asp:Label></div>
                <div id="LeaveWord" runat="server"><b>留言</b><br />传真：<%=Server.HtmlEncode(Fax) %></div>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
