<%@ Page Title="" Language="C#" MasterPageFile="~/Member/Member_User/MasterPage.master" AutoEventWireup="true" CodeFile="YX_UpdateRental.aspx.cs" Inherits="Member_Member_User_YX_AddRental" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table align="center" width="100%" border="0" cellpadding="2" cellspacing="1" bgcolor="#0D80C4">
        <tr bgcolor="#FFFFFF">
            <td align="right" width="100">区域</td>
            <td align="left"><asp:DropDownList ID="ddlArea" runat="server" DataSourceID="SqlDataSource2" DataTextField="Area_Name" DataValueField="Area_ID"></asp:DropDownList>
                <asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>" SelectCommand="select Area_ID, Area_Name from YX_QuYu"></asp:SqlDataSource></td>
            <td align="right" width="100">小区名称</td>
            <td align="left"><asp:TextBox ID="txtSmoallArea" runat="server"></asp:TextBox>
                <asp:DropDownList ID="ddlSmoallArea" runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddlSmoallArea_SelectedIndexChanged"
                    DataSourceID="SqlDataSource3" DataTextField="SA_Name" DataValueField="SA_DetailAddress" AppendDataBoundItems="True">
                    <asp:ListItem Value="">选择小区</asp:ListItem></asp:DropDownList>
                <asp:SqlDataSource ID="SqlDataSource3" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>" SelectCommand="select SA_Name, SA_DetailAddress from YX_XiaoQu"></asp:SqlDataSource></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">详细地址</td>
            <td align="left" colspan="3"><asp:TextBox ID="txtAddress" runat="server" Width="300px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">户型</td>
            <td align="left" colspan="3"><asp:TextBox ID="txtHouseHold" runat="server" Width="30px"></asp:TextBox>室
                <asp:TextBox ID="txtHouseOffice" runat="server" Width="30px"></asp:TextBox>厅
                <asp:TextBox ID="txtHouseWash" runat="server" Width="30px"></asp:TextBox>卫
                <asp:TextBox ID="txtYangTai" runat="server" Width="30px"></asp:TextBox>阳台</td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">面积</td>
            <td align="left"><asp:TextBox ID="txtHouseSize" runat="server" Width="60px"></asp:TextBox>平米</td>
            <td align="right">楼层</td>
            <td align="left">第<asp:TextBox ID="txtHouseFloor" runat="server" Width="30px"></asp:TextBox>层
                共<asp:TextBox ID="txtHouseFloorTotol" runat="server" Width="30px"></asp:TextBox>层</td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">装修程度</td>
            <td align="left"><asp:DropDownList ID="ddlHouseRepairDegree" runat="server">
                <asp:ListItem>毛坯</asp:ListItem><asp:ListItem>简单装修</asp:ListItem><asp:ListItem>中等装修</asp:ListItem>
                <asp:ListItem>精装修</asp:ListItem><asp:ListItem>豪华装修</asp:ListItem></asp:DropDownList></td>
            <td align="right">朝向</td>
            <td align="left"><asp:DropDownList ID="ddlHouseForward" runat="server">
                <asp:ListItem>南北</asp:ListItem><asp:ListItem>东西</asp:ListItem><asp:ListItem>朝南</asp:ListItem>
                <asp:ListItem>朝北</asp:ListItem><asp:ListItem>朝东</asp:ListItem><asp:ListItem>朝西</asp:ListItem></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房屋用途</td>
            <td align="left" colspan="3"><asp:DropDownList ID="DropDownList1" runat="server">
                <asp:ListItem>住宅</asp:ListItem><asp:ListItem>商住两用</asp:ListItem><asp:ListItem>商业</asp:ListItem>
                <asp:ListItem>办公</asp:ListItem></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">基础设施</td>
            <td align="left" colspan="3"><asp:CheckBoxList ID="CheckBoxList1" runat="server" RepeatDirection="Horizontal"
                DataSourceID="SqlDataSource1" DataTextField="IF_Content" DataValueField="IF_Content"></asp:CheckBoxList>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="select IF_Content from yx_sheshi where IF_Type='基础设施'"></asp:SqlDataSource></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">租期</td>
            <td align="left" colspan="3"><asp:RadioButtonList ID="rbtnlHireShort" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem>一个月以内</asp:ListItem><asp:ListItem>三个月</asp:ListItem><asp:ListItem>半年</asp:ListItem>
                <asp:ListItem Selected="True">一年以上</asp:ListItem></asp:RadioButtonList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">租金</td>
            <td align="left"><asp:TextBox ID="txtHirePrice" runat="server" Width="60px"></asp:TextBox>
                <asp:DropDownList ID="ddlHirePrivceUnit" runat="server"><asp:ListItem>元/月</asp:ListItem><asp:ListItem>元/季</asp:ListItem>
                    <asp:ListItem>元/年</asp:ListItem><asp:ListItem>元/天</asp:ListItem></asp:DropDownList></td>
            <td align="right">付款方式</td>
            <td align="left"><asp:DropDownList ID="ddlFeePayWay" runat="server">
                <asp:ListItem>月付</asp:ListItem><asp:ListItem>季付</asp:ListItem><asp:ListItem>半年付</asp:ListItem>
                <asp:ListItem>年付</asp:ListItem></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">入住时间</td>
            <td align="left"><asp:TextBox ID="txtInTime" runat="server"></asp:TextBox></td>
            <td align="right">押金</td>
            <td align="left"><asp:TextBox ID="txtYaJin" runat="server"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房东支付</td>
            <td align="left" colspan="3"><asp:CheckBoxList ID="chblBossPay" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem>物业费</asp:ListItem><asp:ListItem>水费</asp:ListItem><asp:ListItem>电费</asp:ListItem>
                <asp:ListItem>煤气费</asp:ListItem><asp:ListItem>有线电视费</asp:ListItem><asp:ListItem>宽带费</asp:ListItem></asp:CheckBoxList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">物业费</td>
            <td align="left" colspan="3"><asp:TextBox ID="txtWuYeFei" runat="server" Width="60px"></asp:TextBox>
                <asp:DropDownList ID="ddlWuYeFeiUnit" runat="server"><asp:ListItem>元/平米·月</asp:ListItem><asp:ListItem>元/月</asp:ListItem></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">周边配套</td>
            <td align="left" colspan="3">教育<asp:TextBox ID="txtEducation" runat="server" Width="120px"></asp:TextBox>
                交通<asp:TextBox ID="txtTraffic" runat="server" Width="120px"></asp:TextBox><br />
                医疗<asp:TextBox ID="txtMedical" runat="server" Width="120px"></asp:TextBox>
                商业<asp:TextBox ID="txtBusiness" runat="server" Width="120px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房源特色</td>
            <td align="left" colspan="3"><asp:TextBox ID="txtTeShe" runat="server" TextMode="MultiLine" Width="400px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">钥匙</td>
            <td align="left"><asp:RadioButtonList ID="rbtnlHaveKey" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem>有钥匙</asp:ListItem><asp:ListItem>没有钥匙</asp:ListItem></asp:RadioButtonList></td>
            <td align="right">发布期限</td>
            <td align="left"><asp:RadioButtonList ID="rbtnlPubQiXian" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="7">7天</asp:ListItem><asp:ListItem Value="15">15天</asp:ListItem><asp:ListItem Value="30" Selected="True">30天</asp:ListItem>
                <asp:ListItem Value="60">60天</asp:ListItem><asp:ListItem Value="90">90天</asp:ListItem></asp:RadioButtonList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">房源图片</td>
            <td align="left" colspan="3">
                <asp:DataList ID="DataList1" runat="server" DataKeyField="TP_ID" RepeatColumns="3" RepeatDirection="Horizontal">
                    <ItemTemplate>
                        <img src='../../Upload/<%# Eval("TP_Name") %>' alt="" style="width: 120px; height: 90px" /><br />
                        <asp:CheckBox ID="CHB" runat="server" />
                    </ItemTemplate>
                </asp:DataList>
                <asp:LinkButton ID="LinkButton2" runat="server" OnClick="LinkButton2_Click" CausesValidation="false">删除选中的图片</asp:LinkButton>
                <asp:Button ID="Button3" runat="server" Text="上传图片" OnClick="Button3_Click" CausesValidation="false" />
                <asp:Panel ID="Panel1" runat="server">
                    <asp:FileUpload ID="FUImage" runat="server" />
                    <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" CausesValidation="false" />
                </asp:Panel></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="4" align="center">已修改<asp:Label ID="lblModifyNum" runat="server">0</asp:Label>次
                <asp:Button ID="Button2" runat="server" Text="修改出租信息" OnClick="Button2_Click" /></td>
        </tr>
    </table>
</asp:Content>
