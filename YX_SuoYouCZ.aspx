<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_SuoYouCZ.aspx.cs" Inherits="YX_SuoYouCZ" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>全部出租</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><b>全部出租</b></td>
        </tr>
        <tr>
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" Width="100%" DataSourceID="SqlDataSource1"
                    EmptyDataText="该类别下暂时没有房源信息">
                    <Columns>
                        <asp:BoundField HeaderText="区域" DataField="Area_Name" />
                        <asp:HyperLinkField HeaderText="小区名称" DataTextField="HR_XiaoQuDZ" DataNavigateUrlFields="HR_BianHao" DataNavigateUrlFormatString="DetailChuZu.aspx?HR_BianHao={0}" />
                        <asp:TemplateField HeaderText="户型">
                            <ItemTemplate><%# Eval("HR_Household") %>室<%# Eval("HR_HouseOffice") %>厅</ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField HeaderText="面积(平米)" DataField="HR_HouseSize" />
                        <asp:TemplateField HeaderText="租金">
                            <ItemTemplate><%# Eval("HR_HouseHirePrice") %><%# Eval("HR_HouseHirePriceUnit") %></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField HeaderText="发布日期" DataField="HR_PublishDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
                    </Columns>
                </asp:GridView>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="SELECT A.*, B.Area_Name FROM YX_ChuZu AS A INNER JOIN YX_QuYu AS B ON A.Area_ID = B.Area_ID WHERE A.HR_IsCheck = 1 AND A.HR_PublishPeriod > 0 ORDER BY A.HR_ID DESC"></asp:SqlDataSource>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
