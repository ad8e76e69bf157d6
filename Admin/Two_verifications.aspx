<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Two_verifications.aspx.cs" Inherits="Admin_Two_verifications" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>已审核出售信息</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="100%" border="0" cellpadding="3" cellspacing="1">
            <tr><td bgcolor="#8CBAE7"><b>已审核出售信息</b></td></tr>
            <tr><td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%">
                    <Columns>
                    <asp:BoundField DataField="House_BianHao" HeaderText="编号" />
                    <asp:BoundField DataField="House_Type" HeaderText="类型" />
                    <asp:BoundField DataField="U_Name" HeaderText="发布人" />
                    <asp:BoundField DataField="House_Addrinfo" HeaderText="地址" />
                    <asp:BoundField DataField="House_InputPrice" HeaderText="价格(万元)" />
                    <asp:BoundField DataField="House_ReleaseDay" HeaderText="发布天数" />
                    <asp:BoundField DataField="House_PublishDate" HeaderText="发布时间" />
                    </Columns>
                </asp:GridView>
            </td></tr>
        </table>
    </form>
</body>
</html>
