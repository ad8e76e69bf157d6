<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_ManagerAgentPeople.aspx.cs" Inherits="Member_AgencyCompany_YX_ManagerAgentPeople" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>管理经纪人</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="650" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td height="30" bgcolor="#E6F1FB"><b>管理经纪人</b> <a href="YX_AddAgentPeople.aspx">添加经纪人</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="U_ID" Width="100%" EmptyDataText="还没有经纪人" OnRowDeleting="GridView1_RowDeleting" OnSelectedIndexChanged="GridView1_SelectedIndexChanged">
                    <Columns>
                        <asp:BoundField DataField="U_Name" HeaderText="用户名" />
                        <asp:BoundField DataField="U_TureName" HeaderText="真实姓名" />
                        <asp:BoundField DataField="U_Telephone" HeaderText="电话" />
                        <asp:BoundField DataField="ACS_SHOPNAME" HeaderText="所属店铺" />
                        <asp:BoundField DataField="Area_Name" HeaderText="区域" />
                        <asp:CommandField ShowDeleteButton="True" HeaderText="删除" />
                    </Columns>
                </asp:GridView>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
