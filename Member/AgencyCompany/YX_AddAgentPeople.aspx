<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AddAgentPeople.aspx.cs" Inherits="Member_AgencyCompany_YX_AddAgentPeople" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>添加经纪人</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>添加经纪人</b> <a href="YX_ManagerAgentPeople.aspx">管理经纪人</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="150" align="right">用户名：</td>
            <td><asp:TextBox ID="TextBox1" runat="server" MaxLength="30"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">密码：</td>
            <td><asp:TextBox ID="TextBox2" runat="server" TextMode="Password"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">性别：</td>
            <td><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Selected="True">男</asp:ListItem>
                <asp:ListItem>女</asp:ListItem>
            </asp:RadioButtonList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">真实姓名：</td>
            <td><asp:TextBox ID="TextBox4" runat="server" MaxLength="30"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">电话：</td>
            <td><asp:TextBox ID="TextBox5" runat="server" MaxLength="11"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">电子邮件：</td>
            <td><asp:TextBox ID="TextBox6" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">所属店铺：</td>
            <td><asp:DropDownList ID="shopList" runat="server"></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">所在区域：</td>
            <td><asp:DropDownList ID="area" runat="server"></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">照片：</td>
            <td><asp:FileUpload ID="fileUpload1" runat="server" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2" align="center"><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/images/reg.gif" AlternateText="添加" OnClick="ImageButton1_Click" /></td>
        </tr>
    </table>
    </form>
</body>
</html>
