<%@ Page Language="C#" AutoEventWireup="true" CodeFile="DetailQiuGou.aspx.cs" Inherits="DetailQiuGou" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>房屋求购详细</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="1" cellpadding="4" cellspacing="0" style="border-collapse: collapse">
        <tr>
            <td colspan="4"><b>房屋求购信息</b> 编号：<asp:Label ID="lblBianHao" runat="server"></asp:Label>
                &nbsp;<asp:Label ID="lblType" runat="server"></asp:Label>
                &nbsp;发布时间：<asp:Label ID="lblPublishDate" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td>区域：</td>
            <td><asp:Label ID="ddlArea" runat="server"></asp:Label></td>
            <td>房屋类型：</td>
            <td><asp:Label ID="ddlHouseType" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td>面积：</td>
            <td><asp:Label ID="txtSizeMin" runat="server"></asp:Label>-<asp:Label ID="txtSizeMax" runat="server"></asp:Label>平米</td>
            <td>价格：</td>
            <td><asp:Label ID="txtPriceMin" runat="server"></asp:Label>-<asp:Label ID="txtPriceMax" runat="server"></asp:Label>万元</td>
        </tr>
        <tr>
            <td>户型：</td>
            <td><asp:Label ID="ddlHouseHoldA" runat="server"></asp:Label>室<asp:Label ID="ddlHouseOfficeA" runat="server"></asp:Label>厅
                至 <asp:Label ID="ddlHouseHoldB" runat="server"></asp:Label>室<asp:Label ID="ddlHouseOfficeB" runat="server"></asp:Label>厅</td>
            <td>楼层：</td>
            <td><asp:Label ID="txtFloorMin" runat="server"></asp:Label>-<asp:Label ID="txtFloorMax" runat="server"></asp:Label>层</td>
        </tr>
        <tr>
            <td>房屋用途：</td>
            <td><asp:Label ID="ddlHouseUse" runat="server"></asp:Label></td>
            <td>朝向：</td>
            <td><asp:Label ID="ddlForward" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td>装修程度：</td>
            <td><asp:Label ID="ddlRepairDegree" runat="server"></asp:Label></td>
            <td>产权：</td>
            <td><asp:Label ID="ddlRight" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td>建筑年代：</td>
            <td><asp:Label ID="ddlBuildingYear" runat="server"></asp:Label></td>
            <td>附近学校：</td>
            <td><asp:Label ID="txtNearSchool" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td>附近公园：</td>
            <td><asp:Label ID="txtNearPark" runat="server"></asp:Label></td>
            <td>附近广场：</td>
            <td><asp:Label ID="txtNearGround" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td>附近街道：</td>
            <td><asp:Label ID="txtNearStreet" runat="server"></asp:Label></td>
            <td>其他要求：</td>
            <td><asp:Label ID="txtOther" runat="server"></asp:Label></td>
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
        <tr>
            <td colspan="4"><b>该用户的其他求购信息</b> <asp:Label ID="Label1" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td colspan="4">
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%" OnRowDataBound="GridView1_RowDataBound">
                    <Columns>
                        <asp:HyperLinkField HeaderText="小区" DataTextField="CS_XiaoQuDZ" DataNavigateUrlFields="CS_BianHao" DataNavigateUrlFormatString="DetailQiuGou.aspx?CS_BianHao={0}" />
                        <asp:BoundField HeaderText="面积(平米)" DataField="CS_SizeMax" />
                        <asp:BoundField HeaderText="价格(万元)" DataField="CS_PriceMax" />
                        <asp:BoundField HeaderText="发布时间" DataField="CS_PublishDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
                    </Columns>
                </asp:GridView>
            </td>
        </tr>
        <tr>
            <td colspan="4"><b>该用户的出售信息</b> <asp:Label ID="Label2" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td colspan="4">
                <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="False" Width="100%">
                    <Columns>
                        <asp:HyperLinkField HeaderText="小区" DataTextField="House_Addrinfo" DataNavigateUrlFields="House_BianHao" DataNavigateUrlFormatString="DetailChuShou.aspx?House_BianHao={0}" />
                        <asp:BoundField HeaderText="面积(平米)" DataField="House_Size1" />
                        <asp:BoundField HeaderText="售价(万元)" DataField="House_InputPrice" />
                        <asp:BoundField HeaderText="发布时间" DataField="House_PublishDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
                    </Columns>
                </asp:GridView>
            </td>
        </tr>
        <tr>
            <td colspan="4"><b>预约</b> <asp:Label ID="lblYuYue" runat="server" ForeColor="Red"></asp:Label></td>
        </tr>
        <tr>
            <td>姓名：</td>
            <td><asp:TextBox ID="txtName" runat="server"></asp:TextBox></td>
            <td>电话：</td>
            <td><asp:TextBox ID="txtPhone" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td>Email：</td>
            <td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox></td>
            <td>QQ：</td>
            <td><asp:TextBox ID="txtQQ" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td>留言：</td>
            <td colspan="3"><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="4" Columns="60"></asp:TextBox></td>
        </tr>
        <tr>
            <td colspan="4" align="center">
                <asp:Button ID="Button1" runat="server" Text="预约" OnClick="Button1_Click1" />
                <asp:Button ID="Button2" runat="server" Text="重填" OnClick="Button2_Click" />
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
