<%@ Page Language="C#" AutoEventWireup="true" Src="Move_Class.aspx.cs" Inherits="Admin_channel_Move_Class" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>移动分类</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <asp:Panel ID="Panel1" runat="server">
            <table width="600" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
                <tr>
                    <td height="25" bgcolor="#8CBAE7"><b>移动的分类</b></td>
                    <td height="25" bgcolor="#8CBAE7"><b>移动到</b></td>
                </tr>
                <tr>
                    <td><%= ss() %></td>
                    <td><%= ss1() %></td>
                </tr>
                <tr>
                    <td colspan="2" align="center"><asp:Button ID="Button1" runat="server" Text="移动" OnClick="Button1_Click" /></td>
                </tr>
            </table>
        </asp:Panel>
    </form>
</body>
</html>
