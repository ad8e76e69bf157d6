<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Determination_verification.aspx.cs" Inherits="Admin_Personal_member_controls_Determination_verification" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>个人会员审核情况</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td height="25"><b>个人会员审核情况</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%" OnRowCreated="GridView1_RowCreated">
                        <Columns>
                            <asp:BoundField DataField="U_ID" HeaderText="编号" />
                            <asp:BoundField DataField="U_Name" HeaderText="用户名" />
                            <asp:BoundField DataField="U_TureName" HeaderText="真实姓名" />
                            <asp:BoundField DataField="U_Type" HeaderText="会员类型" />
                            <asp:CheckBoxField DataField="U_IsCheck" HeaderText="已审核" />
                            <asp:BoundField DataField="U_RegDate" HeaderText="注册时间" />
                        </Columns>
                    </asp:GridView>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
