<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_Detail.aspx.cs" Inherits="Member_AgencyCompany_ShowShop_YX_Detail" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>出售房详细信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="760" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td colspan="4" height="30" bgcolor="#E6F1FB"><b>出售房详细信息</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td rowspan="4" width="210"><asp:Image ID="imgUrl" runat="server" Width="200" /></td>
            <td>编号：<asp:Label ID="lblNumber" runat="server"></asp:Label></td>
            <td>区域：<asp:Label ID="lblArea" runat="server"></asp:Label></td>
            <td>售价：<asp:Label ID="lblPrice" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>面积：<asp:Label ID="lblMianJI" runat="server"></asp:Label></td>
            <td>结构：<asp:Label ID="lblHouseStructe" runat="server"></asp:Label></td>
            <td>户型：<asp:Label ID="lblUniteState" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>装修：<asp:Label ID="lblZhuJIuLevel" runat="server"></asp:Label></td>
            <td>楼层：<asp:Label ID="lblFloor" runat="server"></asp:Label></td>
            <td>朝向：<asp:Label ID="lblDirection" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>建筑年代：<asp:Label ID="lblBuildYear" runat="server"></asp:Label></td>
            <td>产权：<asp:Label ID="lblBelong" runat="server"></asp:Label></td>
            <td>梯户：<asp:Label ID="lblTiHu" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>车位：<asp:Label ID="lblParking" runat="server"></asp:Label></td>
            <td>物业费：<asp:Label ID="lblHouseCost" runat="server"></asp:Label></td>
            <td>封闭小区：<asp:Label ID="lblFenBI" runat="server"></asp:Label></td>
            <td>会所：<asp:Label ID="lblClub" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>学校：<asp:Label ID="lblSchool" runat="server"></asp:Label></td>
            <td>公园：<asp:Label ID="lblPark" runat="server"></asp:Label></td>
            <td>公交：<asp:Label ID="lblBus" runat="server"></asp:Label></td>
            <td>街道：<asp:Label ID="lblStreat" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="4">配套设施：<asp:Label ID="lblSet" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="4">房源介绍：<asp:Label ID="lblIntrduce" runat="server"></asp:Label></td>
        </tr>
    </table>
    </form>
</body>
</html>
