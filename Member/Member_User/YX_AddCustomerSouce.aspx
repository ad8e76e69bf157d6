<%@ Page Title="" Language="C#" MasterPageFile="~/Member/Member_User/MasterPage.master" AutoEventWireup="true" CodeFile="YX_AddCustomerSouce.aspx.cs" Inherits="Member_Member_User_AddCustomerSouce" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table align="center" width="100%" border="0" cellpadding="2" cellspacing="1" bgcolor="#0D80C4">
        <tr bgcolor="#FFFFFF"><td align="center">求购条件</td><td align="left">内容</td><td align="center" width="80">必要条件</td></tr>
        <tr bgcolor="#FFFFFF">
            <td align="right" width="100">小区名称</td>
            <td align="left"><asp:TextBox ID="txtSmoallArea" runat="server"></asp:TextBox></td>
            <td align="center"><asp:CheckBox ID="chbSmoallArea" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">区域</td>
            <td align="left"><asp:DropDownList ID="ddlArea" runat="server"></asp:DropDownList></td>
            <td align="center"><asp:CheckBox ID="chbArea" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">面积</td>
            <td align="left"><asp:TextBox ID="txtSizeMin" runat="server" Width="50px"></asp:TextBox>至<asp:TextBox ID="txtSizeMax" runat="server" Width="50px"></asp:TextBox>平米</td>
            <td align="center"><asp:CheckBox ID="chbSize" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">总价</td>
            <td align="left"><asp:TextBox ID="txtPriceMin" runat="server" Width="50px"></asp:TextBox>至<asp:TextBox ID="txtPriceMax" runat="server" Width="50px"></asp:TextBox>万元</td>
            <td align="center"><asp:CheckBox ID="chbPrice" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">户型</td>
            <td align="left">
                <asp:DropDownList ID="ddlHouseHoldA" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem></asp:DropDownList>室
                <asp:DropDownList ID="ddlHouseOfficeA" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem></asp:DropDownList>厅 至
                <asp:DropDownList ID="ddlHouseHoldB" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem></asp:DropDownList>室
                <asp:DropDownList ID="ddlHouseOfficeB" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem></asp:DropDownList>厅</td>
            <td align="center"><asp:CheckBox ID="chbHomeType" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房屋类型</td>
            <td align="left"><asp:DropDownList ID="ddlHouseType" runat="server">
                <asp:ListItem>普通住宅</asp:ListItem><asp:ListItem>公寓</asp:ListItem><asp:ListItem>别墅</asp:ListItem>
                <asp:ListItem>商铺</asp:ListItem><asp:ListItem>写字楼</asp:ListItem></asp:DropDownList></td>
            <td align="center"><asp:CheckBox ID="chbHouseType" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房屋用途</td>
            <td align="left"><asp:DropDownList ID="ddlHouseUse" runat="server">
                <asp:ListItem>住宅</asp:ListItem><asp:ListItem>商住两用</asp:ListItem><asp:ListItem>商业</asp:ListItem><asp:ListItem>办公</asp:ListItem></asp:DropDownList></td>
            <td align="center"><asp:CheckBox ID="chbHouseUse" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">楼层</td>
            <td align="left"><asp:TextBox ID="txtFloorMin" runat="server" Width="50px"></asp:TextBox>至<asp:TextBox ID="txtFloorMax" runat="server" Width="50px"></asp:TextBox>层</td>
            <td align="center"><asp:CheckBox ID="chbFloor" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">朝向</td>
            <td align="left"><asp:DropDownList ID="ddlForward" runat="server">
                <asp:ListItem>南北</asp:ListItem><asp:ListItem>东西</asp:ListItem><asp:ListItem>朝南</asp:ListItem>
                <asp:ListItem>朝北</asp:ListItem><asp:ListItem>朝东</asp:ListItem><asp:ListItem>朝西</asp:ListItem></asp:DropDownList></td>
            <td align="center"><asp:CheckBox ID="chbForward" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">装修程度</td>
            <td align="left"><asp:DropDownList ID="ddlRepairDegree" runat="server">
                <asp:ListItem>毛坯</asp:ListItem><asp:ListItem>简单装修</asp:ListItem><asp:ListItem>中等装修</asp:ListItem>
                <asp:ListItem>精装修</asp:ListItem><asp:ListItem>豪华装修</asp:ListItem></asp:DropDownList></td>
            <td align="center"><asp:CheckBox ID="chbRepairDegree" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房屋产权</td>
            <td align="left"><asp:DropDownList ID="ddlRight" runat="server">
                <asp:ListItem>商品房</asp:ListItem><asp:ListItem>经济适用房</asp:ListItem><asp:ListItem>房改房</asp:ListItem>
                <asp:ListItem>集资房</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList></td>
            <td align="center"><asp:CheckBox ID="chbRight" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">附近有</td>
            <td align="left">学校<asp:TextBox ID="txtNearSchool" runat="server" Width="80px"></asp:TextBox>
                公园<asp:TextBox ID="txtNearPark" runat="server" Width="80px"></asp:TextBox>
                广场<asp:TextBox ID="txtNearGround" runat="server" Width="80px"></asp:TextBox><br />
                公交<asp:TextBox ID="txtNearBus" runat="server" Width="80px"></asp:TextBox>
                商业街<asp:TextBox ID="txtNearStreet" runat="server" Width="80px"></asp:TextBox></td>
            <td align="center"><asp:CheckBox ID="chbNear" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">建筑年代</td>
            <td align="left"><asp:DropDownList ID="ddlBuildingYear" runat="server"></asp:DropDownList>年以后</td>
            <td align="center"><asp:CheckBox ID="chbBuildingYear" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">其它要求</td>
            <td align="left" colspan="2"><asp:TextBox ID="txtOther" runat="server" TextMode="MultiLine" Width="400px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">有效天数</td>
            <td align="left" colspan="2"><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="7">7天</asp:ListItem><asp:ListItem Value="15">15天</asp:ListItem><asp:ListItem Value="30" Selected="True">30天</asp:ListItem>
                <asp:ListItem Value="60">60天</asp:ListItem><asp:ListItem Value="90">90天</asp:ListItem></asp:RadioButtonList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="3" align="center"><asp:Button ID="btnSure" runat="server" Text="发布求购信息" OnClick="btnSure_Click" /></td>
        </tr>
    </table>
</asp:Content>
