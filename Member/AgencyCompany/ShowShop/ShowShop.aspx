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
<% if (Request.QueryString["SearchType"] != "Zent") { %>
        <tr bgcolor="#FFFFFF">
            <td colspan="2"><b>出售房源</b>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataSourceID="SqlDataSource1" Width="100%" EmptyDataText="对不起，暂时没有相关信息！">
                    <Columns>
                        <asp:BoundField DataField="House_BianHao" HeaderText="编号" />
                        <asp:HyperLinkField DataTextField="House_Addrinfo" DataNavigateUrlFields="House_ID" DataNavigateUrlFormatString="YX_Detail.aspx?id={0}&amp;Type=sell" HeaderText="小区" />
                        <asp:BoundField DataField="House_HouseType" HeaderText="类型" />
                        <asp:BoundField DataField="House_RoomNum" HeaderText="室" />
                        <asp:BoundField DataField="House_Size1" HeaderText="面积" />
                        <asp:BoundField DataField="House_InputPrice" HeaderText="售价" />
                    </Columns>
                </asp:GridView>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>" CancelSelectOnNullParameter="false"
                    SelectCommand="select yx_chushou.House_ID, yx_chushou.House_BianHao, yx_chushou.House_Addrinfo, yx_chushou.House_HouseType, yx_chushou.House_RoomNum, yx_chushou.House_Size1, yx_chushou.House_InputPrice from yx_chushou inner join YX_JingJiRen on yx_chushou.U_ID=YX_JingJiRen.U_ID inner join YX_AgencyCompanyShop on YX_JingJiRen.ShopId=YX_AgencyCompanyShop.ACS_ID where YX_AgencyCompanyShop.ACS_SHOPNAME=@shopName and yx_chushou.House_Type=N'中介出售' and yx_chushou.House_IsCheck=1 and (@House_HouseType is null or yx_chushou.House_HouseType=@House_HouseType) and (@Area_id is null or yx_chushou.Area_ID=@Area_id) and (@House_InputPrice is null or yx_chushou.House_InputPrice=@House_InputPrice) and (@House_Size1 is null or yx_chushou.House_Size1=@House_Size1) order by yx_chushou.House_ID desc">
                    <SelectParameters>
                        <asp:QueryStringParameter Name="shopName" QueryStringField="shopName" Type="String" />
                        <asp:QueryStringParameter Name="House_HouseType" QueryStringField="House_HouseType" Type="String" />
                        <asp:QueryStringParameter Name="Area_id" QueryStringField="Area_id" Type="Int32" />
                        <asp:QueryStringParameter Name="House_InputPrice" QueryStringField="House_InputPrice" Type="Decimal" />
                        <asp:QueryStringParameter Name="House_Size1" QueryStringField="House_Size1" Type="Double" />
                    </SelectParameters>
                </asp:SqlDataSource></td>
        </tr>
<% } %>
<% if (Request.QueryString["SearchType"] != "oldHouse") { %>
        <tr bgcolor="#FFFFFF">
            <td colspan="2"><b>出租房源</b>
                <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="False" DataSourceID="SqlDataSource2" Width="100%" EmptyDataText="对不起，暂时没有相关信息！">
                    <Columns>
                        <asp:BoundField DataField="HR_BianHao" HeaderText="编号" />
                        <asp:HyperLinkField DataTextField="HR_XiaoQuDZ" DataNavigateUrlFields="HR_ID" DataNavigateUrlFormatString="YX_Zfdetail.aspx?id={0}" HeaderText="小区" />
                        <asp:BoundField DataField="HR_Use" HeaderText="用途" />
                        <asp:BoundField DataField="HR_Household" HeaderText="室" />
                        <asp:BoundField DataField="HR_HouseSize" HeaderText="面积" />
                        <asp:BoundField DataField="HR_HouseHirePrice" HeaderText="租金" />
                    </Columns>
                </asp:GridView>
                <asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>" CancelSelectOnNullParameter="false"
                    SelectCommand="select yx_chuzu.HR_ID, yx_chuzu.HR_BianHao, yx_chuzu.HR_XiaoQuDZ, yx_chuzu.HR_Use, yx_chuzu.HR_Household, yx_chuzu.HR_HouseSize, yx_chuzu.HR_HouseHirePrice from yx_chuzu inner join YX_JingJiRen on yx_chuzu.U_ID=YX_JingJiRen.U_ID inner join YX_AgencyCompanyShop on YX_JingJiRen.ShopId=YX_AgencyCompanyShop.ACS_ID where YX_AgencyCompanyShop.ACS_SHOPNAME=@shopName and yx_chuzu.HR_Type=N'中介出租' and yx_chuzu.HR_IsCheck=1 and (@HR_USE is null or yx_chuzu.HR_Use=@HR_USE) and (@Area_ID is null or yx_chuzu.Area_ID in (select Area_ID from YX_QuYu where Area_Name=@Area_ID)) and (@HR_HouseHirePrice is null or yx_chuzu.HR_HouseHirePrice=@HR_HouseHirePrice) and (@HR_Household is null or yx_chuzu.HR_Household=@HR_Household) order by yx_chuzu.HR_ID desc">
                    <SelectParameters>
                        <asp:QueryStringParameter Name="shopName" QueryStringField="shopName" Type="String" />
                        <asp:QueryStringParameter Name="HR_USE" QueryStringField="HR_USE" Type="String" />
                        <asp:QueryStringParameter Name="Area_ID" QueryStringField="Area_ID" Type="String" />
                        <asp:QueryStringParameter Name="HR_HouseHirePrice" QueryStringField="HR_HouseHirePrice" Type="Double" />
                        <asp:QueryStringParameter Name="HR_Household" QueryStringField="HR_Household" Type="Int32" />
                    </SelectParameters>
                </asp:SqlDataSource></td>
        </tr>
<% } %>
    </table>
    </form>
</body>
</html>
