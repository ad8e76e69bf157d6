<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AddChannel.aspx.cs" Inherits="Admin_Channel_YX_AddChannel" %>
<%@ Reference Control="~/Admin/YX_CheckLogin.ascx" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>添加频道</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="500" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
            <tr>
                <td colspan="2" height="25" bgcolor="#8CBAE7"><b>添加频道</b>&nbsp;&nbsp;<a href="YX_AdminChannel.aspx">频道管理</a></td>
            </tr>
            <tr>
                <td width="100" align="right">频道名称：</td>
                <td><asp:TextBox ID="Channelname" runat="server" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr>
                <td align="right">频道说明：</td>
                <td><input id="exc" type="text" runat="server" maxlength="100" /></td>
            </tr>
            <tr>
                <td align="right">频道类型：</td>
                <td><input type="radio" name="cmstype" value="1" checked="checked" />内部频道 <input type="radio" name="cmstype" value="0" />外部频道</td>
            </tr>
            <tr>
                <td align="right">频道模型：</td>
                <td><asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="1">文章频道</asp:ListItem></asp:DropDownList></td>
            </tr>
            <tr>
                <td align="right">频道目录：</td>
                <td><input id="dir" type="text" runat="server" maxlength="10" /></td>
            </tr>
            <tr>
                <td align="right">链接地址：</td>
                <td><input id="url" type="text" runat="server" maxlength="50" /></td>
            </tr>
            <tr>
                <td align="right">状态：</td>
                <td><asp:RadioButton ID="RadioButton8" runat="server" GroupName="stat" Text="开启" Checked="true" /><asp:RadioButton ID="RadioButton7" runat="server" GroupName="stat" Text="关闭" /></td>
            </tr>
            <tr>
                <td></td>
                <td><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
