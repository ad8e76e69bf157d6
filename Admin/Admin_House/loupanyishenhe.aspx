<%@ Page Language="C#" AutoEventWireup="true" CodeFile="loupanyishenhe.aspx.cs" Inherits="Admin_Admin_House_loupanyishenhe" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>已审核楼盘</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="100%" border="0" cellpadding="3" cellspacing="1">
            <tr><td bgcolor="#8CBAE7"><b>已审核楼盘</b></td></tr>
            <tr><td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="BU_ID" DataSourceID="SqlDataSource1" Width="100%">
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
                    <asp:HyperLinkField HeaderText="推荐" DataTextField="BU_isRecommendation" DataTextFormatString="{0}" DataNavigateUrlFields="BU_ID,BU_isRecommendation" DataNavigateUrlFormatString="LouPanIsTuiJian.aspx?id={0}&amp;tuijian={1}" />
                    </Columns>
                </asp:GridView>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="select * from YX_Building where BU_IsChecked=1 order by BU_ID desc"></asp:SqlDataSource>
            </td></tr>
        </table>
    </form>
</body>
</html>
