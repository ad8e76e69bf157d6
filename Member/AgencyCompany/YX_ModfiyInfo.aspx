<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_ModfiyInfo.aspx.cs" Inherits="Member_AgencyCompany_YX_ModfiyInfo" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>修改公司资料</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>修改公司资料</b> <asp:Label ID="lbInfo" runat="server" ForeColor="Red"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="150" align="right">用户名：</td>
            <td><asp:TextBox ID="tbUserName" runat="server" ReadOnly="True"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">会员类型：</td>
            <td><asp:Label ID="lbTy" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">公司名称：</td>
            <td><asp:TextBox ID="tbCompanyName" runat="server" ReadOnly="True"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">公司地址：</td>
            <td><asp:TextBox ID="tbCompanyAdress" runat="server" MaxLength="30"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">公司总机：</td>
            <td><asp:TextBox ID="tbCompnayTel" runat="server" MaxLength="13"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">成立时间：</td>
            <td><asp:TextBox ID="tbTenableTime" runat="server" ReadOnly="True"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">门店数量：</td>
            <td><asp:TextBox ID="tbShopCount" runat="server" MaxLength="5"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">公司全称：</td>
            <td><asp:TextBox ID="tbTenableBound" runat="server" MaxLength="30"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">手机：</td>
            <td><asp:TextBox ID="tbCombinedSet" runat="server" MaxLength="12"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">联系人：</td>
            <td><asp:TextBox ID="tbLinkman" runat="server" MaxLength="20"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">联系电话：</td>
            <td><asp:TextBox ID="tbContactTel" runat="server" MaxLength="11"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">电子邮件：</td>
            <td><asp:TextBox ID="tbEmail" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2" align="center"><asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /></td>
        </tr>
    </table>
    </form>
</body>
</html>
