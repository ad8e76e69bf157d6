<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_Zfdetail.aspx.cs" Inherits="Member_AgencyCompany_ShowShop_YX_Zfdetail" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>出租房详细信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="760" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td colspan="4" height="30" bgcolor="#E6F1FB"><b>出租房详细信息</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td rowspan="5" width="210"><asp:Image ID="imgUrl" runat="server" Width="200" /></td>
            <td>编号：<asp:Label ID="lblNumber" runat="server"></asp:Label></td>
            <td>区域：<asp:Label ID="lblArea" runat="server"></asp:Label></td>
            <td>租金：<asp:Label ID="lblPrice" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>面积：<asp:Label ID="lblMianJI" runat="server"></asp:Label></td>
            <td>使用面积：<asp:Label ID="lblUserMianJi" runat="server"></asp:Label></td>
            <td>朝向：<asp:Label ID="lblDirection" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>户型：<asp:Label ID="lblUniteState" runat="server"></asp:Label></td>
            <td>楼层：<asp:Label ID="lblFloor" runat="server"></asp:Label></td>
            <td>装修：<asp:Label ID="lblZhuJIuLevel" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="3">建筑年代：<asp:Label ID="lblBuildYear" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="3">&nbsp;</td>
        </tr>
        <tr>
            <td colspan="4" bgcolor="#E6F1FB"><b>预约看房</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">姓名：</td>
            <td><asp:TextBox ID="TextBox1" runat="server" MaxLength="50"></asp:TextBox></td>
            <td align="right">电话：</td>
            <td><asp:TextBox ID="TextBox2" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">Email：</td>
            <td colspan="3"><asp:TextBox ID="TextBox3" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">内容：</td>
            <td colspan="3"><asp:TextBox ID="TextBox4" runat="server" TextMode="MultiLine" Columns="60" Rows="4"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="4" align="center"><asp:Button ID="Button1" runat="server" Text="预约" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="重填" OnClick="Button2_Click" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="4"><%=Yueyue() %></td>
        </tr>
    </table>
    </form>
</body>
</html>
