<%@ Page Language="C#" AutoEventWireup="true" CodeFile="DetailQiuZu.aspx.cs" Inherits="DetailQiuZu" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>求租信息详细</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td valign="top">
                <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse: collapse">
                    <tr>
                        <td colspan="4"><b>房屋求租信息</b> 编号：<asp:Label ID="lblNumber" runat="server"></asp:Label>
                            <asp:Label ID="lblType" runat="server"></asp:Label> 发布日期：<asp:Label ID="lblPublishDate" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>区域：</td>
                        <td><asp:Label ID="Label2" runat="server"></asp:Label></td>
                        <td>小区名称：</td>
                        <td><asp:Label ID="txtSmoallArea" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>房屋类型：</td>
                        <td><asp:Label ID="ddlHouseType" runat="server"></asp:Label></td>
                        <td>户型：</td>
                        <td><asp:Label ID="Label3" runat="server"></asp:Label>室<asp:Label ID="Label5" runat="server"></asp:Label>厅 至
                            <asp:Label ID="Label6" runat="server"></asp:Label>室<asp:Label ID="Label7" runat="server"></asp:Label>厅</td>
                    </tr>
                    <tr>
                        <td>面积：</td>
                        <td><asp:Label ID="txtHouseSizeMin" runat="server"></asp:Label>-<asp:Label ID="txtHouseSizeMax" runat="server"></asp:Label>平米</td>
                        <td>楼层：</td>
                        <td><asp:Label ID="txtHouseFloorMin" runat="server"></asp:Label>-<asp:Label ID="txtHouseFloorMax" runat="server"></asp:Label>层</td>
                    </tr>
                    <tr>
                        <td>房屋用途：</td>
                        <td><asp:Label ID="ddlHouseUse" runat="server"></asp:Label></td>
                        <td>朝向：</td>
                        <td><asp:Label ID="ddlHouseForward" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>装修程度：</td>
                        <td><asp:Label ID="ddlHouseRepaieDegree" runat="server"></asp:Label></td>
                        <td>租金：</td>
                        <td><asp:Label ID="txtHireMin" runat="server"></asp:Label>-<asp:Label ID="txtHireMax" runat="server"></asp:Label>元/月</td>
                    </tr>
                    <tr>
                        <td>基础设施：</td>
                        <td><asp:Label ID="cblInfrastructure" runat="server"></asp:Label></td>
                        <td>房屋配套：</td>
                        <td><asp:Label ID="cblHouseInfrastructure" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>最短租期：</td>
                        <td><asp:Label ID="ddlHireNum" runat="server"></asp:Label></td>
                        <td>付款方式：</td>
                        <td><asp:Label ID="Label1" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>是否合租：</td>
                        <td colspan="3"><asp:RadioButtonList ID="RadioButtonList2" runat="server" RepeatDirection="Horizontal" Enabled="false">
                            <asp:ListItem>不合租</asp:ListItem><asp:ListItem>合租有房</asp:ListItem><asp:ListItem>合租没房</asp:ListItem></asp:RadioButtonList></td>
                    </tr>
                    <tr>
                        <td>附近学校：</td>
                        <td><asp:Label ID="txtSchool" runat="server"></asp:Label></td>
                        <td>附近公园：</td>
                        <td><asp:Label ID="txtPark" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>附近商场：</td>
                        <td><asp:Label ID="txtGround" runat="server"></asp:Label></td>
                        <td>公交线路：</td>
                        <td><asp:Label ID="txtBus" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>街道：</td>
                        <td colspan="3"><asp:Label ID="txtStreet" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td colspan="4"><b>联系方式</b></td>
                    </tr>
                    <tr>
                        <td>联系人：</td>
                        <td><asp:Label ID="lblName" runat="server"></asp:Label></td>
                        <td>联系电话：</td>
                        <td><asp:Label ID="lblPhone" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>电子邮件：</td>
                        <td><asp:Label ID="lblEmail" runat="server"></asp:Label></td>
                        <td><asp:Label ID="Label4" runat="server" Text="所属公司："></asp:Label></td>
                        <td><asp:Label ID="lblCompanyName" runat="server"></asp:Label></td>
                    </tr>
                </table>
                <br />
                <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse: collapse">
                    <tr>
                        <td colspan="2"><b>联系求租人</b> <asp:Label ID="lblYuYue" runat="server" ForeColor="Red"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>姓名：</td>
                        <td><asp:TextBox ID="txtName" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请填写姓名"></asp:RequiredFieldValidator></td>
                    </tr>
                    <tr>
                        <td>电话：</td>
                        <td><asp:TextBox ID="txtPhone" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPhone" ErrorMessage="请填写电话"></asp:RequiredFieldValidator></td>
                    </tr>
                    <tr>
                        <td>Email：</td>
                        <td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox></td>
                    </tr>
                    <tr>
                        <td>QQ：</td>
                        <td><asp:TextBox ID="txtQQ" runat="server"></asp:TextBox></td>
                    </tr>
                    <tr>
                        <td>留言：</td>
                        <td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="4" Columns="50"></asp:TextBox></td>
                    </tr>
                    <tr>
                        <td colspan="2" align="center">
                            <asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click1" />
                            <asp:Button ID="Button2" runat="server" Text="重填" OnClick="Button2_Click" CausesValidation="false" />
                        </td>
                    </tr>
                </table>
            </td>
            <td valign="top" width="300">
                <b>该用户的出租信息</b>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%" OnRowDataBound="GridView1_RowDataBound1">
                    <Columns>
                        <asp:HyperLinkField HeaderText="小区名称" DataTextField="HR_XiaoQuDZ" DataNavigateUrlFields="HR_BianHao" DataNavigateUrlFormatString="DetailChuZu.aspx?HR_BianHao={0}" />
                        <asp:BoundField HeaderText="租金" DataField="HR_HouseHirePrice" />
                    </Columns>
                </asp:GridView>
                <asp:Label ID="Label10" runat="server"></asp:Label>
                <br />
                <b>该用户的求租信息</b>
                <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="False" Width="100%">
                    <Columns>
                        <asp:HyperLinkField HeaderText="求租小区" DataTextField="TE_SmallArea" DataNavigateUrlFields="TE_BianHao" DataNavigateUrlFormatString="DetailQiuZu.aspx?TE_BianHao={0}" />
                        <asp:BoundField HeaderText="最短租期" DataField="TE_HireMinNum" />
                    </Columns>
                </asp:GridView>
                <asp:Label ID="Label9" runat="server"></asp:Label>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
