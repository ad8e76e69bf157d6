<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_ZhongJieQG.aspx.cs" Inherits="YX_ZhongJieQG" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>中介求购</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><b>中介求购</b></td>
        </tr>
        <tr>
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataSourceID="SqlDataSource1" AllowPaging="True" PageSize="20" Width="100%"
                    EmptyDataText="该类别下暂时没有房源信息">
                    <PagerSettings FirstPageText="首页" LastPageText="末页" NextPageText="下一页" PreviousPageText="上一页" Mode="NextPreviousFirstLast" />
                    <Columns>
                        <asp:BoundField HeaderText="区域" DataField="Area_Name" />
                        <asp:HyperLinkField HeaderText="小区名称" DataTextField="CS_XiaoQuDZ" DataNavigateUrlFields="CS_BianHao" DataNavigateUrlFormatString="DetailQiuGou.aspx?CS_BianHao={0}" />
                        <asp:TemplateField HeaderText="面积(平米)">
                            <ItemTemplate><%# Eval("CS_SizeMin") %>-<%# Eval("CS_SizeMax") %></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="价格(万元)">
                            <ItemTemplate><%# Eval("CS_PriceMin") %>-<%# Eval("CS_PriceMax") %></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField HeaderText="发布日期" DataField="CS_PublishDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
                    </Columns>
                </asp:GridView>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="SELECT A.CS_ID, A.CS_BianHao, A.CS_XiaoQuDZ, A.CS_SizeMin, A.CS_SizeMax, A.CS_PriceMin, A.CS_PriceMax, A.CS_PublishDate, B.Area_Name FROM YX_QiuGou AS A INNER JOIN YX_QuYu AS B ON A.Area_ID=B.Area_ID WHERE A.CS_IsCheck=1 AND A.CS_PublishDay>0 AND A.CS_Type=N'中介求购' ORDER BY A.CS_ID DESC">
                </asp:SqlDataSource>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
