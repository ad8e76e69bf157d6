<%@ Page Language="C#" AutoEventWireup="true" CodeFile="admin_backDB.aspx.cs" Inherits="Admin_admin_backDB" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>数据库备份</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
            SelectCommand="select DB_ID, DB_Path, DB_Name from YX_ShuJuKuBF order by DB_ID desc">
        </asp:SqlDataSource>
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td colspan="2" height="25"><b>数据库备份</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td width="20%" align="right">第一步，创建备份文件：</td>
                <td>
                    <asp:TextBox ID="TextBox1" runat="server" MaxLength="40"></asp:TextBox>.dat
                    <asp:Button ID="Button1" runat="server" Text="创建备份文件" OnClick="Button1_Click" />
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">第二步，选择备份文件：</td>
                <td>
                    <asp:FileUpload ID="FileUpload2" runat="server" />
                    <asp:Button ID="Button2" runat="server" Text="备份数据库" OnClick="Button2_Click" />
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td colspan="2">
                    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataSourceID="SqlDataSource1" DataKeyNames="DB_ID"
                        Width="100%" OnSelectedIndexChanged="GridView1_SelectedIndexChanged">
                        <Columns>
                            <asp:BoundField DataField="DB_Name" HeaderText="备份文件" />
                            <asp:BoundField DataField="DB_Path" HeaderText="路径" />
                        </Columns>
                    </asp:GridView>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
