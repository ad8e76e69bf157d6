<%@ Page Title="" Language="C#" MasterPageFile="~/Member/Member_User/MasterPage.master" AutoEventWireup="true" CodeFile="YX_UpdateBrothel.aspx.cs" Inherits="Member_Member_User_YX_RegCustomerSouce" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table align="center" width="100%" border="0" cellpadding="2" cellspacing="1" bgcolor="#0D80C4">
        <tr bgcolor="#FFFFFF">
            <td align="right" width="100">标题</td>
            <td align="left" colspan="2"><asp:TextBox ID="tbTitle" runat="server" Width="300px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">租房方式</td>
            <td align="left" colspan="2"><asp:RadioButtonList ID="RadioButtonList2" runat="server" RepeatDirection="Horizontal" AutoPostBack="True" OnSelectedIndexChanged="RadioButtonList2_SelectedIndexChanged">
                <asp:ListItem Selected="True">不合租</asp:ListItem><asp:ListItem>合租有房</asp:ListItem><asp:ListItem>合租没房</asp:ListItem></asp:RadioButtonList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">小区名称</td>
            <td align="left"><asp:TextBox ID="txtSmoallArea" runat="server"></asp:TextBox>
                <asp:DropDownList ID="ddlSmoallArea" runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddlSmoallArea_SelectedIndexChanged"
                    DataSourceID="SqlDataSource3" DataTextField="SA_Name" DataValueField="SA_DetailAddress" AppendDataBoundItems="True">
                    <asp:ListItem Value="">选择小区</asp:ListItem></asp:DropDownList>
                <asp:SqlDataSource ID="SqlDataSource3" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>" SelectCommand="select SA_Name, SA_DetailAddress from YX_XiaoQu"></asp:SqlDataSource></td>
            <td align="left" width="60"><asp:CheckBox ID="CheckBox3" runat="server" Text="必须" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">区域</td>
            <td align="left"><asp:DropDownList ID="ddlArea" runat="server" DataSourceID="SqlDataSource4" DataTextField="Area_Name" DataValueField="Area_ID"></asp:DropDownList>
                <asp:SqlDataSource ID="SqlDataSource4" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>" SelectCommand="select Area_ID, Area_Name from YX_QuYu"></asp:SqlDataSource></td>
            <td align="left"><asp:CheckBox ID="CheckBox4" runat="server" Text="必须" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房屋类型</td>
            <td align="left"><asp:DropDownList ID="ddlHouseType" runat="server">
                <asp:ListItem>普通住宅</asp:ListItem><asp:ListItem>公寓</asp:ListItem><asp:ListItem>别墅</asp:ListItem>
                <asp:ListItem>写字间</asp:ListItem><asp:ListItem>商住两用</asp:ListItem></asp:DropDownList></td>
            <td align="left"><asp:CheckBox ID="CheckBox9" runat="server" Text="必须" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">户型</td>
            <td align="left">
                <asp:DropDownList ID="ddlHouseHoldA" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem></asp:DropDownList>室
                <asp:DropDownList ID="ddlHouseOfficeA" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem></asp:DropDownList>厅
                <asp:DropDownList ID="ddGuard" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem></asp:DropDownList>卫
                <asp:DropDownList ID="ddTerrace" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem></asp:DropDownList>阳台 至
                <asp:DropDownList ID="ddlHouseHoldB" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem></asp:DropDownList>室
                <asp:DropDownList ID="ddlHouseOfficeB" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem></asp:DropDownList>厅
                <asp:DropDownList ID="ddGuardB" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem></asp:DropDownList>卫
                <asp:DropDownList ID="ddTerraceB" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem></asp:DropDownList>阳台</td>
            <td align="left"><asp:CheckBox ID="CheckBox5" runat="server" Text="必须" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">面积</td>
            <td align="left"><asp:TextBox ID="txtHouseSizeMin" runat="server" Width="50px"></asp:TextBox>至<asp:TextBox ID="txtHouseSizeMax" runat="server" Width="50px"></asp:TextBox>平米</td>
            <td align="left"><asp:CheckBox ID="CheckBox6" runat="server" Text="必须" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">楼层</td>
            <td align="left"><asp:TextBox ID="txtHouseFloorMin" runat="server" Width="50px"></asp:TextBox>至<asp:TextBox ID="txtHouseFloorMax" runat="server" Width="50px"></asp:TextBox>层</td>
            <td align="left"><asp:CheckBox ID="CheckBox7" runat="server" Text="必须" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">朝向</td>
            <td align="left"><asp:DropDownList ID="ddlHouseForward" runat="server">
                <asp:ListItem>南北</asp:ListItem><asp:ListItem>东西</asp:ListItem><asp:ListItem>朝南</asp:ListItem>
                <asp:ListItem>朝北</asp:ListItem><asp:ListItem>朝东</asp:ListItem><asp:ListItem>朝西</asp:ListItem></asp:DropDownList></td>
            <td align="left"><asp:CheckBox ID="CheckBox12" runat="server" Text="必须" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">装修程度</td>
            <td align="left"><asp:DropDownList ID="ddlHouseRepaieDegree" runat="server">
                <asp:ListItem>毛坯</asp:ListItem><asp:ListItem>简单装修</asp:ListItem><asp:ListItem>中等装修</asp:ListItem>
                <asp:ListItem>精装修</asp:ListItem><asp:ListItem>豪华装修</asp:ListItem></asp:DropDownList></td>
            <td align="left"><asp:CheckBox ID="CheckBox11" runat="server" Text="必须" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">基础设施</td>
            <td align="left"><asp:CheckBoxList ID="cblInfrastructure" runat="server" RepeatDirection="Horizontal"></asp:CheckBoxList></td>
            <td align="left"><asp:CheckBox ID="CheckBox1" runat="server" Text="必须" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">室内设施</td>
            <td align="left"><asp:CheckBoxList ID="cblHouseInfrastructure" runat="server" RepeatDirection="Horizontal"></asp:CheckBoxList></td>
            <td align="left"><asp:CheckBox ID="CheckBox2" runat="server" Text="必须" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">租金</td>
            <td align="left"><asp:TextBox ID="txtHireMin" runat="server" Width="60px"></asp:TextBox>元/月以内
                最短租期<asp:DropDownList ID="ddlHireNum" runat="server">
                <asp:ListItem>1个月</asp:ListItem><asp:ListItem>2个月</asp:ListItem><asp:ListItem>3个月</asp:ListItem>
                <asp:ListItem>半年</asp:ListItem><asp:ListItem>1年</asp:ListItem></asp:DropDownList></td>
            <td align="left"><asp:CheckBox ID="CheckBox13" runat="server" Text="必须" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">付款方式</td>
            <td align="left" colspan="2"><asp:RadioButtonList ID="RadioButtonList3" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Selected="True">月付</asp:ListItem><asp:ListItem>季付</asp:ListItem><asp:ListItem>半年付</asp:ListItem><asp:ListItem>年付</asp:ListItem></asp:RadioButtonList>
                <asp:RadioButtonList ID="RadioButtonList4" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Selected="True">可议价</asp:ListItem><asp:ListItem>不议价</asp:ListItem></asp:RadioButtonList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">有效天数</td>
            <td align="left" colspan="2"><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="7">7天</asp:ListItem><asp:ListItem Value="15">15天</asp:ListItem><asp:ListItem Value="30" Selected="True">30天</asp:ListItem>
                <asp:ListItem Value="60">60天</asp:ListItem><asp:ListItem Value="90">90天</asp:ListItem></asp:RadioButtonList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">补充说明</td>
            <td align="left" colspan="2"><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Width="400px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">周边条件</td>
            <td align="left" colspan="2">学校<asp:TextBox ID="txtSchool" runat="server" Width="80px"></asp:TextBox>
                公园<asp:TextBox ID="txtPark" runat="server" Width="80px"></asp:TextBox>
                广场<asp:TextBox ID="txtGround" runat="server" Width="80px"></asp:TextBox><br />
                公交<asp:TextBox ID="txtBus" runat="server" Width="80px"></asp:TextBox>
                街道<asp:TextBox ID="txtStreet" runat="server" Width="80px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="3" align="left">
                <asp:Panel ID="Panel3" runat="server">
                    <asp:Panel ID="Panel2" runat="server">
                        <asp:DataList ID="DataList1" runat="server" DataKeyField="TP_ID" RepeatColumns="3" RepeatDirection="Horizontal">
                            <ItemTemplate>
                                <img src='../../Upload/<%# Eval("TP_Name") %>' alt="" style="width: 120px; height: 90px" /><br />
                                <asp:CheckBox ID="CheckBox14" runat="server" />
                            </ItemTemplate>
                        </asp:DataList>
                        <asp:LinkButton ID="LinkButton2" runat="server" OnClick="LinkButton2_Click">删除选中的图片</asp:LinkButton>
                    </asp:Panel>
                    <asp:Button ID="Button3" runat="server" Text="上传图片" OnClick="Button3_Click" />
                    <asp:Panel ID="Panel1" runat="server">
                        <asp:FileUpload ID="FUImage" runat="server" />
                        <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" />
                    </asp:Panel>
                </asp:Panel></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="3" align="center">已修改<asp:Label ID="lblModifyNum" runat="server">0</asp:Label>次
                <asp:Button ID="btnAdd" runat="server" Text="修改求租信息" OnClick="btnAdd_Click" />
                <asp:Button ID="btnReWrite" runat="server" Text="返回" OnClick="btnReWrite_Click" /></td>
        </tr>
    </table>
</asp:Content>
