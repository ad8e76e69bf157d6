<%@ Page Language="C#" AutoEventWireup="true" Src="ManagerHouseComments.aspx.cs" Inherits="Admin_Admin_House_ManagerHouseComments" %>
<%@ Register Src="~/Admin/Admin_Btm.ascx" TagName="Admin_Btm" TagPrefix="uc1" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>楼盘管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="100%" border="0" cellpadding="3" cellspacing="1">
            <tr><td bgcolor="#8CBAE7"><b>楼盘审核、推荐管理</b></td></tr>
            <tr><td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="BU_ID" DataSourceID="SqlDataSource1" Width="100%" OnRowDataBound="GridView1_RowDataBound">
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
                    <asp:TemplateField HeaderText="审核"><ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# "LouPanIsShenHe.aspx?id=" + Eval("BU_ID") + "&shehe=" + Eval("BU_IsChecked") %>' Text='<%# Eval("BU_IsChecked") %>'></asp:HyperLink></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="推荐"><ItemTemplate><asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl='<%# "LouPanIsTuiJian.aspx?id=" + Eval("BU_ID") + "&tuijian=" + Eval("BU_isRecommendation") %>' Text='<%# Eval("BU_isRecommendation") %>'></asp:HyperLink></ItemTemplate></asp:TemplateField>
                    </Columns>
                </asp:GridView>
                <asp:Label ID="Label1" runat="server"></asp:Label>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="select * from YX_Building order by BU_ID desc"></asp:SqlDataSource>
            </td></tr>
        </table>
        <uc1:Admin_Btm ID="cylaRexBottom" runat="server" />
    </form>
</body>
</html>
