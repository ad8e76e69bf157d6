<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_GeRenQZ.aspx.cs" Inherits="YX_GeRenQZ" %>
<%@ Register Src="~/UC/UC_SuoYouQZ.ascx" TagPrefix="uc1" TagName="UC_SuoYouQZ" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>个人求租</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><b>个人求租</b></td>
        </tr>
        <tr>
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" Width="100%" DataSourceID="SqlDataSource1"
                    EmptyDataText="该类别下暂时没有房源信息">
                    <Columns>
                        <asp:BoundField HeaderText="区域" DataField="Area_Name" />
                        <asp:HyperLinkField HeaderText="求租小区" DataTextField="TE_SmallArea" DataNavigateUrlFields="TE_BianHao" DataNavigateUrlFormatString="DetailQiuZu.aspx?TE_BianHao={0}" />
                        <asp:TemplateField HeaderText="户型">
                            <ItemTemplate><%# Eval("TE_HouseHoldA") %>室<%# Eval("TE_HouseOfficeA") %>厅</ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="租金(元/月)">
                            <ItemTemplate><%# Eval("TE_HireMin") %>-<%# Eval("TE_HireMax") %></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField HeaderText="最短租期" DataField="TE_HireMinNum" />
                        <asp:BoundField HeaderText="发布日期" DataField="TE_PublishDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
                    </Columns>
                </asp:GridView>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="SELECT A.*, B.Area_Name FROM YX_QiuZu AS A INNER JOIN YX_QuYu AS B ON A.Area_ID = B.Area_ID WHERE A.TE_Check = 1 AND A.TE_Validity > 0 AND A.TE_Type = '个人求租' ORDER BY A.TE_ID DESC"></asp:SqlDataSource>
                <br />
                <b>全部求租</b>
                <uc1:UC_SuoYouQZ ID="UC_SuoYouQZ1" runat="server" />
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
