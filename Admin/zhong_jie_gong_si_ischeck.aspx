<%@ Page Language="C#" AutoEventWireup="true" CodeFile="zhong_jie_gong_si_ischeck.aspx.cs" Inherits="Admin_zhong_jie_gong_si_ischeck" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>已审核中介公司</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td height="25"><b>已审核中介公司</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%">
                        <Columns>
                            <asp:BoundField DataField="AC_ACID" HeaderText="编号" />
                            <asp:BoundField DataField="AC_UserName" HeaderText="用户名" />
                            <asp:BoundField DataField="AC_ShopName" HeaderText="公司名称" />
                            <asp:BoundField DataField="AC_Type" HeaderText="会员类型" />
                            <asp:BoundField DataField="AC_CheckedTime" HeaderText="审核时间" />
                        </Columns>
                    </asp:GridView>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
