<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_ShopMange.aspx.cs" Inherits="Member_AgencyCompany_ShowShop_YX_ShopMange" %>
<%@ Register Assembly="Standny.WebControls" Namespace="Standny.WebControls" TagPrefix="cc1" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>管理店铺</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="650" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td height="30" bgcolor="#E6F1FB"><b>管理店铺</b> <a href="../YX_AgencyShopSet1.aspx">开设店铺</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>
                <asp:GridView ID="shopList" runat="server" AutoGenerateColumns="False" Width="100%" EmptyDataText="还没有店铺">
                    <Columns>
                        <asp:BoundField DataField="ACS_ID" HeaderText="编号" />
                        <asp:HyperLinkField DataTextField="ACS_SHOPNAME" DataNavigateUrlFields="ACS_SHOPNAME" DataNavigateUrlFormatString="ShowShop.aspx?shopName={0}" HeaderText="店铺名称" Target="_blank" />
                        <asp:BoundField DataField="ACS_ShopPhone" HeaderText="电话" />
                        <asp:BoundField DataField="ACS_ShopIntegral" HeaderText="人气" />
                        <asp:HyperLinkField Text="修改" DataNavigateUrlFields="ACS_SHOPNAME" DataNavigateUrlFormatString="../YX_AgencyShopSet1.aspx?id={0}" HeaderText="修改" />
                        <asp:HyperLinkField Text="关闭" DataNavigateUrlFields="ACS_ID" DataNavigateUrlFormatString="delete.aspx?id={0}" HeaderText="关闭" />
                    </Columns>
                </asp:GridView>
                <cc1:WebPager ID="webpage1" runat="server" OnPageChanged="webpage1_PageChanged" />
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
