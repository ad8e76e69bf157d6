<%@ Control Language="C#" AutoEventWireup="true" CodeFile="UC_ZuiXinCS.ascx.cs" Inherits="UC_UC_ZuiXinCS" %>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataSourceID="SqlDataSource1" ShowHeader="False" GridLines="None" Width="100%">
    <Columns>
        <asp:HyperLinkField DataTextField="House_Addrinfo" DataNavigateUrlFields="House_BianHao" DataNavigateUrlFormatString="~/DetailChuShou.aspx?House_BianHao={0}" />
        <asp:BoundField DataField="House_InputPrice" DataFormatString="{0:0.##}万元" HtmlEncode="false" />
    </Columns>
</asp:GridView>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
    SelectCommand="SELECT TOP 10 House_BianHao, House_Addrinfo, House_InputPrice FROM YX_ChuShou WHERE House_IsCheck=1 AND House_ReleaseDay>0 ORDER BY House_ID DESC">
</asp:SqlDataSource>
