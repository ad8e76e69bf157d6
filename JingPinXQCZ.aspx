<%@ Page Language="C#" AutoEventWireup="true" CodeFile="JingPinXQCZ.aspx.cs" Inherits="JingPinXQCZ" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>精品小区出租</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><b>精品小区出租</b></td>
        </tr>
        <tr>
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" Width="100%" DataSourceID="SqlDataSource1"
                    EmptyDataText="该类别下暂时没有房源信息">
                    <Columns>
                        <asp:HyperLinkField HeaderText="小区名称" DataTextField="HR_XiaoQuDZ" DataNavigateUrlFields="HR_XiaoQuDZ" DataNavigateUrlFormatString="JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ={0}" />
                        <asp:BoundField HeaderText="出租房源(套)" DataField="Total" />
                    </Columns>
                </asp:GridView>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="SELECT COUNT(*) AS Total, HR_XiaoQuDZ FROM YX_ChuZu WHERE HR_PublishPeriod > 0 AND HR_IsCheck = 1 GROUP BY HR_XiaoQuDZ ORDER BY Total DESC, HR_XiaoQuDZ ASC"></asp:SqlDataSource>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
