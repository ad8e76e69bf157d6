<%@ Page Title="" Language="C#" MasterPageFile="~/Member/Member_User/MasterPage.master" AutoEventWireup="true" CodeFile="YX_UpdateHouse.aspx.cs" Inherits="Member_Member_User_YX_AddHouse" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table align="center" width="100%" border="0" cellpadding="2" cellspacing="1" bgcolor="#0D80C4">
        <tr bgcolor="#FFFFFF">
            <td align="right" width="100">区域</td>
            <td align="left"><asp:DropDownList ID="ddlArea" runat="server" DataSourceID="SqlDataSource1" DataTextField="Area_Name" DataValueField="Area_ID"></asp:DropDownList>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>" SelectCommand="select Area_ID, Area_Name from YX_QuYu order by Area_ID"></asp:SqlDataSource></td>
            <td align="right" width="100">小区名称</td>
            <td align="left"><asp:TextBox ID="txtSmallAddress" runat="server"></asp:TextBox>
                <asp:DropDownList ID="ddlAddress" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAddress_SelectedIndexChanged" CausesValidation="false"
                    AppendDataBoundItems="true" DataSourceID="SqlDataSource2" DataTextField="SA_Name" DataValueField="SA_DetailAddress"><asp:ListItem Value="">选择小区</asp:ListItem></asp:DropDownList>
                <asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>" SelectCommand="select SA_Name, SA_DetailAddress from YX_XiaoQu"></asp:SqlDataSource></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">详细地址</td>
            <td align="left" colspan="3"><asp:TextBox ID="txtAddress" runat="server" Width="300px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">使用面积</td>
            <td align="left"><asp:TextBox ID="txtAreaSize" runat="server" Width="60px"></asp:TextBox>平米</td>
            <td align="right">建筑面积</td>
            <td align="left"><asp:TextBox ID="txtGiveAreaSize" runat="server" Width="60px"></asp:TextBox>平米</td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房屋类型</td>
            <td align="left"><asp:DropDownList ID="ddlHouseType" runat="server">
                <asp:ListItem>普通住宅</asp:ListItem><asp:ListItem>公寓</asp:ListItem><asp:ListItem>别墅</asp:ListItem>
                <asp:ListItem>商铺</asp:ListItem><asp:ListItem>写字楼</asp:ListItem></asp:DropDownList></td>
            <td align="right">房屋用途</td>
            <td align="left"><asp:DropDownList ID="ddlHouseUse" runat="server">
                <asp:ListItem>住宅</asp:ListItem><asp:ListItem>商住两用</asp:ListItem><asp:ListItem>商业</asp:ListItem>
                <asp:ListItem>办公</asp:ListItem></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">价格</td>
            <td align="left"><asp:TextBox ID="txtHousePrice" runat="server" Width="60px"></asp:TextBox>
                <asp:DropDownList ID="ddlHousePriceUnit" runat="server"><asp:ListItem>万元</asp:ListItem><asp:ListItem>元/平米</asp:ListItem></asp:DropDownList></td>
            <td align="right">装修程度</td>
            <td align="left"><asp:DropDownList ID="ddlRepairDegree" runat="server">
                <asp:ListItem>毛坯</asp:ListItem><asp:ListItem>简单装修</asp:ListItem><asp:ListItem>中等装修</asp:ListItem>
                <asp:ListItem>精装修</asp:ListItem><asp:ListItem>豪华装修</asp:ListItem></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">户型</td>
            <td align="left" colspan="3"><asp:TextBox ID="txtRoomNum" runat="server" Width="30px"></asp:TextBox>室
                <asp:TextBox ID="txtOfficeNum" runat="server" Width="30px"></asp:TextBox>厅
                <asp:TextBox ID="txtWashNum" runat="server" Width="30px"></asp:TextBox>卫
                <asp:TextBox ID="txtYangTai" runat="server" Width="30px"></asp:TextBox>阳台</td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">楼层</td>
            <td align="left">第<asp:TextBox ID="txtHouseFloorA" runat="server" Width="30px"></asp:TextBox>层
                共<asp:TextBox ID="txtFloorTotol" runat="server" Width="30px"></asp:TextBox>层</td>
            <td align="right">房产权属</td>
            <td align="left"><asp:DropDownList ID="ddlBelong" runat="server">
                <asp:ListItem>商品房</asp:ListItem><asp:ListItem>经济适用房</asp:ListItem><asp:ListItem>房改房</asp:ListItem>
                <asp:ListItem>集资房</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">建筑年代</td>
            <td align="left"><asp:DropDownList ID="ddlBuildingYear" runat="server"></asp:DropDownList></td>
            <td align="right">朝向</td>
            <td align="left"><asp:DropDownList ID="ddlHouseForward" runat="server">
                <asp:ListItem>南北</asp:ListItem><asp:ListItem>东西</asp:ListItem><asp:ListItem>朝南</asp:ListItem>
                <asp:ListItem>朝北</asp:ListItem><asp:ListItem>朝东</asp:ListItem><asp:ListItem>朝西</asp:ListItem></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房源特点</td>
            <td align="left" colspan="3"><asp:TextBox ID="txtHouseFeature" runat="server" TextMode="MultiLine" Width="400px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">配备室内设施</td>
            <td align="left" colspan="3"><asp:CheckBoxList ID="cblInfrastructure" runat="server" RepeatDirection="Horizontal" DataSourceID="SqlDataSource3" DataTextField="IF_Content" DataValueField="IF_Content"></asp:CheckBoxList>
                <asp:SqlDataSource ID="SqlDataSource3" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>" SelectCommand="select IF_Content from yx_sheshi where IF_Type='基础设施'"></asp:SqlDataSource>
                <asp:CustomValidator ID="CustomValidator1" runat="server" ErrorMessage="请选择室内设施" OnServerValidate="CustomValidator1_ServerValidate"></asp:CustomValidator></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">配备房间设施</td>
            <td align="left" colspan="3"><asp:CheckBoxList ID="chblFixingRoom" runat="server" RepeatDirection="Horizontal" DataSourceID="SqlDataSource4" DataTextField="IF_Content" DataValueField="IF_Content"></asp:CheckBoxList>
                <asp:SqlDataSource ID="SqlDataSource4" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>" SelectCommand="select IF_Content from yx_sheshi where IF_Type='室内设施'"></asp:SqlDataSource>
                <asp:CustomValidator ID="CustomValidator2" runat="server" ErrorMessage="请选择房间设施" OnServerValidate="CustomValidator2_ServerValidate"></asp:CustomValidator></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">备注</td>
            <td align="left" colspan="3"><asp:TextBox ID="txtRemarks" runat="server" TextMode="MultiLine" Width="400px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房屋结构</td>
            <td align="left"><asp:DropDownList ID="ddlHouseStruct" runat="server">
                <asp:ListItem>砖混</asp:ListItem><asp:ListItem>框架</asp:ListItem><asp:ListItem>钢混</asp:ListItem><asp:ListItem>砖木</asp:ListItem></asp:DropDownList></td>
            <td align="right">外墙面类型</td>
            <td align="left"><asp:DropDownList ID="ddlHouseWall" runat="server">
                <asp:ListItem>涂料</asp:ListItem><asp:ListItem>瓷砖</asp:ListItem><asp:ListItem>玻璃幕墙</asp:ListItem><asp:ListItem>石材</asp:ListItem></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">车位数量</td>
            <td align="left"><asp:DropDownList ID="ddlParkingNum" runat="server">
                <asp:ListItem>无</asp:ListItem><asp:ListItem>1个</asp:ListItem><asp:ListItem>2个</asp:ListItem><asp:ListItem>3个以上</asp:ListItem></asp:DropDownList></td>
            <td align="right">梯户比例</td>
            <td align="left"><asp:DropDownList ID="ddlTiHu" runat="server">
                <asp:ListItem Value="1">一梯一户</asp:ListItem><asp:ListItem Value="2">一梯两户</asp:ListItem><asp:ListItem Value="3">一梯三户</asp:ListItem>
                <asp:ListItem Value="4">一梯四户</asp:ListItem><asp:ListItem Value="6">一梯六户</asp:ListItem></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">物业费</td>
            <td align="left"><asp:TextBox ID="txtFee" runat="server" Width="60px"></asp:TextBox>
                <asp:DropDownList ID="ddlFeeUnit" runat="server"><asp:ListItem>元/平米·月</asp:ListItem><asp:ListItem>元/月</asp:ListItem></asp:DropDownList></td>
            <td align="right">小区类型</td>
            <td align="left"><asp:DropDownList ID="ddlSmoallArea" runat="server">
                <asp:ListItem>封闭小区</asp:ListItem><asp:ListItem>半封闭小区</asp:ListItem><asp:ListItem>开放小区</asp:ListItem></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">配套设施</td>
            <td align="left" colspan="3">会所<asp:DropDownList ID="ddlClub" runat="server"><asp:ListItem>有</asp:ListItem><asp:ListItem>无</asp:ListItem></asp:DropDownList>
                学校<asp:TextBox ID="txtNearSchool" runat="server" Width="80px"></asp:TextBox>
                公园<asp:TextBox ID="txtNearPark" runat="server" Width="80px"></asp:TextBox>
                广场<asp:TextBox ID="txtNearGround" runat="server" Width="80px"></asp:TextBox><br />
                商业中心<asp:TextBox ID="txtShangYe" runat="server" Width="80px"></asp:TextBox>
                医疗点<asp:TextBox ID="txtYiLiao" runat="server" Width="80px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房产证件号</td>
            <td align="left" colspan="3"><asp:TextBox ID="txtHouseCardID" runat="server"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">有效天数</td>
            <td align="left" colspan="3"><asp:RadioButtonList ID="rbtnDate" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="7">7天</asp:ListItem><asp:ListItem Value="15">15天</asp:ListItem><asp:ListItem Value="30" Selected="True">30天</asp:ListItem>
                <asp:ListItem Value="60">60天</asp:ListItem><asp:ListItem Value="90">90天</asp:ListItem></asp:RadioButtonList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房源图片</td>
            <td align="left" colspan="3">
                <asp:DataList ID="DataList1" runat="server" DataKeyField="TP_ID" RepeatColumns="3" RepeatDirection="Horizontal"
                    OnItemCreated="DataList1_ItemCreated" OnItemCommand="DataList1_ItemCommand" OnDeleteCommand="DataList1_DeleteCommand">
                    <ItemTemplate>
                        <img src='../../Upload/<%# Eval("TP_Name") %>' alt="" style="width: 120px; height: 90px" /><br />
                        <asp:CheckBox ID="CheckBox1" runat="server" />
                    </ItemTemplate>
                </asp:DataList>
                <asp:LinkButton ID="LinkButton2" runat="server" OnClick="LinkButton2_Click" CausesValidation="false">删除选中的图片</asp:LinkButton>
                <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" CausesValidation="false">刷新</asp:LinkButton>
                <asp:Button ID="Button3" runat="server" Text="上传图片" OnClick="Button3_Click" CausesValidation="false" />
                <asp:Panel ID="Panel1" runat="server">
                    <asp:FileUpload ID="FUImage" runat="server" />
                    <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" CausesValidation="false" />
                </asp:Panel></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="4" align="center">修改次数：<asp:Label ID="lblModifyNum" runat="server" Text="0"></asp:Label>
                <asp:Button ID="Button2" runat="server" Text="保存修改" OnClick="Button2_Click" /></td>
        </tr>
    </table>
</asp:Content>
