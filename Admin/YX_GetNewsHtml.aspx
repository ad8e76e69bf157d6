<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_GetNewsHtml.aspx.cs" Inherits="Admin_YX_GetNewsHtml" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>生成内容页</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="500" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
            <tr>
                <td colspan="2" height="25" bgcolor="#8CBAE7"><b>生成内容页</b></td>
            </tr>
            <tr>
                <td width="120" align="right">按ID生成：</td>
                <td>从 <asp:TextBox ID="TextBox1" runat="server" Width="60"></asp:TextBox> 到 <asp:TextBox ID="TextBox2" runat="server" Width="60"></asp:TextBox> <asp:Button ID="Button1" runat="server" Text="生成" OnClick="Button1_Click" /></td>
            </tr>
            <tr>
                <td align="right">按日期生成：</td>
                <td>从 <input name="TextBox3" type="text" size="10" /> 到 <input name="TextBox4" type="text" size="10" /> <asp:Button ID="Button3" runat="server" Text="生成" OnClick="Button3_Click" /></td>
            </tr>
            <tr>
                <td align="right">全部生成：</td>
                <td><asp:Button ID="Button2" runat="server" Text="生成本频道全部内容页" OnClick="Button2_Click" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
