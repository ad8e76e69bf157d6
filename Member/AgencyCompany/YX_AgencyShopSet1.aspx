<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AgencyShopSet1.aspx.cs" Inherits="Member_AgencyCompany_YX_AgencyShopSet1" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>开设店铺</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
    <input type="hidden" name="shopStyle" id="shopStyle" />
    <table width="650" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>店铺设置</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="150" align="right">店铺名称：</td>
            <td><asp:TextBox ID="TextBox1" runat="server" MaxLength="60"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">所在区域：</td>
            <td><asp:DropDownList ID="DropDownList1" runat="server"></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">店铺LOGO：</td>
            <td><asp:FileUpload ID="file" runat="server" /> <asp:Image ID="img1" runat="server" Width="100" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">店铺位置图：</td>
            <td><asp:FileUpload ID="fileUpload1" runat="server" /> <asp:Image ID="img2" runat="server" Width="100" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">店铺形象图：</td>
            <td><asp:FileUpload ID="fileUpload2" runat="server" /> <asp:Image ID="Image1" runat="server" Width="100" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">店长照片：</td>
            <td><asp:FileUpload ID="shopkeeperPhoto" runat="server" /> <asp:Image ID="Image2" runat="server" Width="100" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">电话：</td>
            <td><input type="text" id="txtName" runat="server" maxlength="11" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">传真：</td>
            <td><input type="text" id="Text1" runat="server" maxlength="11" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">地址：</td>
            <td><input type="text" id="Text2" runat="server" maxlength="80" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">邮编：</td>
            <td><input type="text" id="Text3" runat="server" maxlength="6" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">电子邮件：</td>
            <td><input type="text" id="Text4" runat="server" maxlength="80" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">店铺介绍：</td>
            <td><textarea id="content" runat="server" cols="60" rows="6"></textarea></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">招聘信息：</td>
            <td><asp:TextBox ID="employment" runat="server" TextMode="MultiLine" Columns="60" Rows="4"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">店铺风格：</td>
            <td><iframe src="inc_file.aspx" width="100%" height="200" frameborder="0"></iframe></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2" align="center"><asp:Button ID="Button1" runat="server" Text="开设店铺" OnClick="Button1_Click" /></td>
        </tr>
    </table>
    </form>
</body>
</html>
