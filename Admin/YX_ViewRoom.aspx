<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_ViewRoom.aspx.cs" Inherits="Admin_YX_ViewRoom" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>空间占用</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="100%" border="0" cellpadding="4" cellspacing="0">
            <tr>
                <td height="25" bgcolor="#8CBAE7"><b>空间占用</b></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblPrint" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td>
                    <asp:GridView ID="gridView1" runat="server" Width="100%" AllowSorting="True" OnSorting="gridView1_Sorting"
                        BorderColor="#4A93CC" BorderStyle="Solid" BorderWidth="1px" CellPadding="3">
                        <RowStyle Height="22px" HorizontalAlign="Center" />
                        <HeaderStyle BackColor="#f1f2f5" ForeColor="Blue" />
                    </asp:GridView>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
