<%@ Page Language="C#" AutoEventWireup="true" CodeFile="XiangXiLoiPanBaoMing.aspx.cs" Inherits="Member_SellFlats_XiangXiLoiPanBaoMing" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title><%=Title %></title>
    <meta name="keywords" content="<%=keyWord %>" />
    <meta name="description" content="<%=Desc %>" />
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="0" cellpadding="3" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr bgcolor="#FFFFFF">
            <td width="80" align="right">报名方式：</td>
            <td>
                <asp:CheckBox ID="CheckBox1" runat="server" Text="优惠报名" AutoPostBack="true" OnCheckedChanged="CheckBox1_CheckedChanged" />
                <asp:CheckBox ID="CheckBox2" runat="server" Text="看房报名" AutoPostBack="true" OnCheckedChanged="CheckBox2_CheckedChanged" />
                <asp:CheckBox ID="CheckBox3" runat="server" Text="楼盘信息订阅" />
                <br />
                <asp:Image ID="Image1" runat="server" ImageUrl="~/images/reg.gif" Visible="false" />
                <asp:Label ID="Label1" runat="server" Text="报名后开发商将为您提供购房优惠" Visible="false"></asp:Label>
                <asp:Image ID="Image2" runat="server" ImageUrl="~/images/reg.gif" Visible="false" />
                <asp:Label ID="Label2" runat="server" Text="报名后开发商将通知您看房时间" Visible="false"></asp:Label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">姓名：</td>
            <td><asp:TextBox ID="TextBox1" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">性别：</td>
            <td>
                <asp:DropDownList ID="DropDownList1" runat="server">
                    <asp:ListItem>男</asp:ListItem>
                    <asp:ListItem>女</asp:ListItem>
                </asp:DropDownList>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">年龄：</td>
            <td>
                <asp:TextBox ID="TextBox2" runat="server" Width="40"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">手机：</td>
            <td><asp:TextBox ID="TextBox3" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">办公电话：</td>
            <td><asp:TextBox ID="TextBox4" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">家庭电话：</td>
            <td><asp:TextBox ID="TextBox5" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">邮编：</td>
            <td><asp:TextBox ID="TextBox6" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">电子邮件：</td>
            <td><asp:TextBox ID="TextBox7" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">联系地址：</td>
            <td><asp:TextBox ID="TextBox8" runat="server" MaxLength="50" Width="250"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td></td>
            <td><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/images/reg.gif" AlternateText="提交报名" OnClick="ImageButton1_Click" /></td>
        </tr>
    </table>
    </form>
</body>
</html>
