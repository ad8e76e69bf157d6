<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_Detail.aspx.cs" Inherits="Member_AgencyCompany_ShowShop_YX_Detail" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>出售房详细信息 - <%=Title %></title>
    <meta name="keywords" content="<%=keyWord %>" />
    <meta name="description" content="<%=Desc %>" />
</head>
<body>
    <form id="form1" runat="server">
    <asp:FormView ID="FormView1" runat="server" Width="760" HorizontalAlign="Center">
        <ItemTemplate>
    <table width="760" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td colspan="4" height="30" bgcolor="#E6F1FB"><b>出售房详细信息：<%# Server.HtmlEncode(Convert.ToString(Eval("House_Addrinfo"))) %></b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td rowspan="4" width="210"><img src="../../../Upload/<%# Eval("TP_Name") %>" width="200" alt="" /></td>
            <td>编号：<%# Eval("House_BianHao") %></td>
            <td>区域：<%# cylaRex.Web.WebUtility.AreaIdtoCityName(Convert.ToString(Eval("Area_ID"))) %></td>
            <td>售价：<%# Eval("House_InputPrice") %></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>面积：<%# Eval("House_Size1") %></td>
            <td>结构：<%# Eval("House_Structure") %></td>
            <td>户型：<%# Eval("House_RoomNum") %>室<%# Eval("House_OfficeNum") %>厅</td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>装修：<%# Eval("House_RepaiDegree") %></td>
            <td>楼层：<%# Eval("House_Floor") %>/<%# Eval("House_TotalFloor") %></td>
            <td>朝向：<%# Eval("House_Forward") %></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>建筑年代：<%# Eval("House_BuildYear") %></td>
            <td>产权：<%# Eval("House_Right") %></td>
            <td>梯户：<%# Eval("House_CellCount") %></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>车位：<%# Eval("House_StopCar") %></td>
            <td>物业费：<%# Eval("House_ServicePrice") %>/<%# Eval("House_ServiceexPress") %></td>
            <td>封闭小区：<%# Eval("House_CloseArea") %></td>
            <td>会所：<%# Eval("House_Chamber") %></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>学校：<%# Eval("House_School") %></td>
            <td>公园：<%# Eval("House_Garden") %></td>
            <td>公交：<%# Eval("House_Buslineinfo") %></td>
            <td>街道：<%# Eval("House_Street") %></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="4">配套设施：<%# Eval("House_RoomSetting") %></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="4">房源介绍：<%# Eval("House_Feature") %></td>
        </tr>
    </table>
        </ItemTemplate>
    </asp:FormView>
    </form>
</body>
</html>
