<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_GeRenCS.aspx.cs" Inherits="YX_GeRenCS" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>个人出售</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><b>个人出售</b></td>
        </tr>
        <tr>
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataSourceID="SqlDataSource1" AllowPaging="True" PageSize="20" Width="100%"
                    EmptyDataText="该类别下暂时没有房源信息">
                    <PagerSettings FirstPageText="首页" LastPageText="末页" NextPageText="下一页" PreviousPageText="上一页" Mode="NextPreviousFirstLast" />
                    <Columns>
                        <asp:BoundField HeaderText="区域" DataField="Area_Name" />
                        <asp:HyperLinkField HeaderText="小区名称" DataTextField="House_Addrinfo" DataNavigateUrlFields="House_BianHao" DataNavigateUrlFormatString="DetailChuShou.aspx?House_BianHao={0}" />
                        <asp:TemplateField HeaderText="户型">
                            <ItemTemplate><%# Eval("House_RoomNum") %>室<%# Eval("House_OfficeNum") %>厅</ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField HeaderText="面积(平米)" DataField="House_Size1" />
                        <asp:BoundField HeaderText="售价(万元)" DataField="House_InputPrice" />
                        <asp:BoundField HeaderText="发布日期" DataField="House_PublishDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
                    </Columns>
                </asp:GridView>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="SELECT A.House_ID, A.House_BianHao, A.House_Addrinfo, A.House_RoomNum, A.House_OfficeNum, A.House_Size1, A.House_InputPrice, A.House_PublishDate, B.Area_Name FROM YX_ChuShou AS A INNER JOIN YX_QuYu AS B ON A.Area_ID=B.Area_ID WHERE A.House_IsCheck=1 AND A.House_ReleaseDay>0 AND A.House_Type=N'个人出售' ORDER BY A.House_ID DESC">
                </asp:SqlDataSource>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
