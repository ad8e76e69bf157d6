<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Rents_a_room_the_verification.aspx.cs" Inherits="Admin_Rents_a_room_the_verification" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>已审核求租信息</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="100%" border="0" cellpadding="3" cellspacing="1">
            <tr><td bgcolor="#8CBAE7"><b>已审核求租信息</b></td></tr>
            <tr><td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%">
                    <Columns>
                    <asp:BoundField DataField="TE_BianHao" HeaderText="编号" />
                    <asp:BoundField DataField="TE_Type" HeaderText="类型" />
                    <asp:BoundField DataField="U_Name" HeaderText="发布人" />
                    <asp:BoundField DataField="TE_SmallArea" HeaderText="小区" />
                    <asp:BoundField DataField="TE_HireMin" HeaderText="最低租金" />
                    <asp:BoundField DataField="TE_HireMax" HeaderText="最高租金" />
                    <asp:BoundField DataField="TE_Validity" HeaderText="有效天数" />
                    <asp:BoundField DataField="TE_PublishDate" HeaderText="发布时间" />
                    </Columns>
                </asp:GridView>
            </td></tr>
        </table>
    </form>
</body>
</html>
