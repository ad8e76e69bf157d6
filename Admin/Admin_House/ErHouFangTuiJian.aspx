<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ErHouFangTuiJian.aspx.cs" Inherits="Admin_Admin_House_ErHouFangTuiJian" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>二手房推荐</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="100%" border="0" cellpadding="3" cellspacing="1">
            <tr><td bgcolor="#8CBAE7"><b>二手房推荐管理</b></td></tr>
            <tr><td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="House_ID" DataSourceID="SqlDataSource1" Width="100%" OnRowDataBound="GridView1_RowDataBound1">
                    <Columns>
                    <asp:BoundField DataField="House_BianHao" HeaderText="编号" />
                    <asp:BoundField DataField="House_Type" HeaderText="类型" />
                    <asp:BoundField DataField="U_Name" HeaderText="发布人" />
                    <asp:BoundField DataField="House_Addrinfo" HeaderText="地址" />
                    <asp:BoundField DataField="House_InputPrice" HeaderText="价格(万元)" />
                    <asp:BoundField DataField="House_PublishDate" HeaderText="发布时间" />
                    <asp:TemplateField HeaderText="推荐"><ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# "ErShouFangIsTuiJian.aspx?id=" + Eval("House_ID") + "&tuijian=" + Eval("House_IsCommend") %>' Text='<%# Eval("House_IsCommend") %>'></asp:HyperLink></ItemTemplate></asp:TemplateField>
                    </Columns>
                </asp:GridView>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="select House_ID, House_BianHao, House_Type, U_Name, House_Addrinfo, House_InputPrice, House_PublishDate, House_IsCommend from YX_ChuShou where House_IsCheck=1 order by House_ID desc"></asp:SqlDataSource>
            </td></tr>
        </table>
    </form>
</body>
</html>
