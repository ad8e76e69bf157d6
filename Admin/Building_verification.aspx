<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Building_verification.aspx.cs" Inherits="Admin_Building_verification" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>已审核楼盘</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="100%" border="0" cellpadding="3" cellspacing="1">
            <tr><td bgcolor="#8CBAE7"><b>已审核楼盘</b></td></tr>
            <tr><td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%" OnRowCreated="GridView1_RowCreated">
                    <Columns>
                    <asp:BoundField DataField="BU_ID" HeaderText="编号" />
                    <asp:BoundField DataField="BU_Name" HeaderText="楼盘名称" />
                    <asp:BoundField DataField="BU_Region" HeaderText="区域" />
                    <asp:BoundField DataField="BU_Developer" HeaderText="开发商" />
                    <asp:BoundField DataField="BU_Projectaddress" HeaderText="项目地址" />
                    <asp:BoundField DataField="BU_Propertytype" HeaderText="物业类型" />
                    <asp:BoundField DataField="BU_Avgprice" HeaderText="均价" />
                    <asp:BoundField DataField="BU_Salescondition" HeaderText="销售状态" />
                    <asp:BoundField DataField="BU_Hotline" HeaderText="热线" />
                    <asp:BoundField DataField="BU_PublishDate" HeaderText="发布时间" />
                    </Columns>
                </asp:GridView>
            </td></tr>
        </table>
    </form>
</body>
</html>
