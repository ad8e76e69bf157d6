<%@ Page Language="C#" AutoEventWireup="true" Src="DetailChuShou.aspx.cs" Inherits="DetailChuShou" %>
<%@ Register Src="~/UC/UC_ZuiXinCS.ascx" TagPrefix="uc1" TagName="UC_ZuiXinCS" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>出售信息详细</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td valign="top">
                <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse: collapse">
                    <tr>
                        <td colspan="4"><b>房屋出售信息</b> 编号：<asp:Label ID="lblNumber" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td colspan="2" rowspan="6" align="center"><asp:Image ID="imgUrl" runat="server" Width="300px" Height="220px" /></td>
                        <td>区域：</td>
                        <td><asp:Label ID="ddlArea" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>售价：</td>
                        <td><asp:Label ID="txtHousePrice" runat="server"></asp:Label>&nbsp;<asp:Label ID="ddlHousePriceUnit" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>建筑面积：</td>
                        <td><asp:Label ID="txtAreaSize" runat="server"></asp:Label>平米</td>
                    </tr>
                    <tr>
                        <td>户型：</td>
                        <td><asp:Label ID="txtRoomNum" runat="server"></asp:Label>室<asp:Label ID="txtOfficeNum" runat="server"></asp:Label>厅<asp:Label ID="txtWashNum" runat="server"></asp:Label>卫</td>
                    </tr>
                    <tr>
                        <td>赠送面积：</td>
                        <td><asp:Label ID="txtGiveAreaSize" runat="server"></asp:Label>平米</td>
                    </tr>
                    <tr>
                        <td>楼层：</td>
                        <td><asp:Label ID="txtHouseFloorB" runat="server"></asp:Label>/<asp:Label ID="txtFloorTotol" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>产权：</td>
                        <td><asp:Label ID="ddlBelong" runat="server"></asp:Label></td>
                        <td>建筑年代：</td>
                        <td><asp:Label ID="ddlBuildingYear" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>房屋类型：</td>
                        <td><asp:Label ID="ddlHouseType" runat="server"></asp:Label></td>
                        <td>装修程度：</td>
                        <td><asp:Label ID="ddlRepairDegree" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>建筑结构：</td>
                        <td><asp:Label ID="ddlHouseStruct" runat="server"></asp:Label></td>
                        <td>外墙材料：</td>
                        <td><asp:Label ID="ddlHouseWall" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>梯户比例：</td>
                        <td><asp:Label ID="lblTiHu" runat="server"></asp:Label></td>
                        <td>房屋用途：</td>
                        <td><asp:Label ID="ddlHouseUse" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>物业费：</td>
                        <td><asp:Label ID="txtFee" runat="server"></asp:Label>&nbsp;<asp:Label ID="ddlFeeUnit" runat="server"></asp:Label></td>
                        <td>车位数：</td>
                        <td><asp:Label ID="ddlParkingNum" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>会所：</td>
                        <td><asp:Label ID="ddlClub" runat="server"></asp:Label></td>
                        <td>产证面积：</td>
                        <td><asp:Label ID="ddlSmoallArea" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>设施装备：</td>
                        <td><asp:Label ID="cblInfrastructure" runat="server"></asp:Label></td>
                        <td>房间配备：</td>
                        <td><asp:Label ID="chblFixingRoom" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>附近学校：</td>
                        <td><asp:Label ID="txtNearSchool" runat="server"></asp:Label></td>
                        <td>附近公园：</td>
                        <td><asp:Label ID="txtNearPark" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>医疗设施：</td>
                        <td><asp:Label ID="txtYiLiao" runat="server"></asp:Label></td>
                        <td>商业设施：</td>
                        <td><asp:Label ID="txtShangYe" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>备注说明：</td>
                        <td colspan="3"><asp:Label ID="txtRemarks" runat="server"></asp:Label></td>
                    </tr>
                    <tr>
                        <td colspan="4"><b>房屋图片</b></td>
                    </tr>
                    <tr>
                        <td colspan="4" align="center">
                            <asp:Image ID="Image1" runat="server" Width="450px" Height="256px" /><br />
                            <asp:DataList ID="DataList1" runat="server" RepeatColumns="4" RepeatDirection="Horizontal">
                                <ItemTemplate>
                                    <asp:Image ID="imgPic" runat="server" ImageUrl='<%# "~/Upload/" + Eval("TP_Name") %>' Width="200px" Height="100px" />
                                </ItemTemplate>
                            </asp:DataList>
                        </td>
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
                        <td colspan="2"><b>预约看房</b> <asp:Label ID="lblYuYue" runat="server" ForeColor="Red"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>姓名：</td>
                        <td><asp:TextBox ID="txtName" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请填写姓名" ValidationGroup="YuYue"></asp:RequiredFieldValidator></td>
                    </tr>
                    <tr>
                        <td>电话：</td>
                        <td><asp:TextBox ID="txtPhone" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPhone" ErrorMessage="请填写电话" ValidationGroup="YuYue"></asp:RequiredFieldValidator></td>
                    </tr>
                    <tr>
                        <td>Email：</td>
                        <td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox>
                            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ErrorMessage="Email格式不正确"
                                ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ValidationGroup="YuYue"></asp:RegularExpressionValidator></td>
                    </tr>
                    <tr>
                        <td>QQ：</td>
                        <td><asp:TextBox ID="txtQQ" runat="server"></asp:TextBox></td>
                    </tr>
                    <tr>
                        <td>留言：</td>
                        <td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="4" Columns="50"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtContent" ErrorMessage="请填写留言" ValidationGroup="YuYue"></asp:RequiredFieldValidator></td>
                    </tr>
                    <tr>
                        <td colspan="2" align="center">
                            <asp:Button ID="Button3" runat="server" Text="预约" OnClick="Button1_Click1" ValidationGroup="YuYue" />
                            <asp:Button ID="Button2" runat="server" Text="重填" OnClick="Button2_Click" CausesValidation="false" />
                        </td>
                    </tr>
                </table>
                <br />
                <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse: collapse">
                    <tr>
                        <td><b>网友点评</b> <asp:Label ID="Label1" runat="server" ForeColor="Red"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>
                            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%">
                                <Columns>
                                    <asp:BoundField DataField="PL_JiaoTong" HeaderText="交通" />
                                    <asp:BoundField DataField="PL_WuYe" HeaderText="物业" />
                                    <asp:BoundField DataField="PL_DiDuan" HeaderText="地段" />
                                    <asp:BoundField DataField="PL_HuanJing" HeaderText="环境" />
                                    <asp:BoundField DataField="PL_PeiTao" HeaderText="配套" />
                                    <asp:BoundField DataField="PL_ShouJia" HeaderText="售价" />
                                    <asp:BoundField DataField="PL_Content" HeaderText="点评内容" HtmlEncode="false" />
                                    <asp:BoundField DataField="PL_PublishDate" HeaderText="点评时间" />
                                </Columns>
                            </asp:GridView>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            交通：<asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem>好</asp:ListItem><asp:ListItem>一般</asp:ListItem><asp:ListItem>差</asp:ListItem></asp:DropDownList>
                            物业：<asp:DropDownList ID="DropDownList2" runat="server"><asp:ListItem>好</asp:ListItem><asp:ListItem>一般</asp:ListItem><asp:ListItem>差</asp:ListItem></asp:DropDownList>
                            地段：<asp:DropDownList ID="DropDownList3" runat="server"><asp:ListItem>好</asp:ListItem><asp:ListItem>一般</asp:ListItem><asp:ListItem>差</asp:ListItem></asp:DropDownList>
                            环境：<asp:DropDownList ID="DropDownList4" runat="server"><asp:ListItem>好</asp:ListItem><asp:ListItem>一般</asp:ListItem><asp:ListItem>差</asp:ListItem></asp:DropDownList>
                            配套：<asp:DropDownList ID="DropDownList5" runat="server"><asp:ListItem>好</asp:ListItem><asp:ListItem>一般</asp:ListItem><asp:ListItem>差</asp:ListItem></asp:DropDownList>
                            售价：<asp:DropDownList ID="DropDownList6" runat="server"><asp:ListItem>合理</asp:ListItem><asp:ListItem>偏高</asp:ListItem><asp:ListItem>偏低</asp:ListItem></asp:DropDownList>
                        </td>
                    </tr>
                    <tr>
                        <td><asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" Rows="4" Columns="60"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBox1" ErrorMessage="请填写点评内容" ValidationGroup="PingLun"></asp:RequiredFieldValidator></td>
                    </tr>
                    <tr>
                        <td align="center"><asp:Button ID="Button1" runat="server" Text="发表点评" OnClick="Button1_Click" ValidationGroup="PingLun" /></td>
                    </tr>
                </table>
            </td>
            <td valign="top" width="240">
                <b>最新出售</b>
                <uc1:UC_ZuiXinCS ID="UC_ZuiXinCS1" runat="server" />
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
