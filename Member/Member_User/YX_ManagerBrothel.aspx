<%@ Page Title="" Language="C#" MasterPageFile="~/Member/Member_User/MasterPage.master" %>
<%-- 房屋求租信息管理: the list of the member's wanted-to-rent posts that the data layer and
     YX_RegCustomerSouce send to after publishing or editing; no file of the project held it. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <b>房屋求租信息管理</b>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="TE_ID" DataSourceID="SqlDataSource1"
        AllowPaging="True" PageSize="15" Width="100%" CellPadding="3" BackColor="White" BorderColor="#0D80C4">
        <Columns>
            <asp:HyperLinkField HeaderText="编号" DataTextField="TE_BianHao" DataNavigateUrlFields="TE_BianHao" DataNavigateUrlFormatString="YX_UpdateBrothel.aspx?TE_BianHao={0}" />
            <asp:BoundField HeaderText="小区名称" DataField="TE_SmallArea" />
            <asp:BoundField HeaderText="租房方式" DataField="TE_IsHeZu" />
            <asp:BoundField HeaderText="租金(元/月)" DataField="TE_HireMin" />
            <asp:BoundField HeaderText="已审核" DataField="TE_Check" />
            <asp:BoundField HeaderText="发布日期" DataField="TE_PublishDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
            <asp:BoundField HeaderText="有效天数" DataField="TE_Validity" />
            <asp:HyperLinkField Text="修改" DataNavigateUrlFields="TE_BianHao" DataNavigateUrlFormatString="YX_UpdateBrothel.aspx?TE_BianHao={0}" />
            <asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
        </Columns>
        <EmptyDataTemplate>对不起，暂时没有相关信息！</EmptyDataTemplate>
    </asp:GridView>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
        SelectCommand="select TE_ID, TE_BianHao, TE_SmallArea, TE_IsHeZu, TE_HireMin, TE_Check, TE_PublishDate, TE_Validity from YX_QiuZu where U_ID=@U_ID order by TE_ID desc"
        DeleteCommand="delete from YX_QiuZu where TE_ID=@TE_ID">
        <SelectParameters><asp:ProfileParameter Name="U_ID" PropertyName="U_ID" Type="Int32" /></SelectParameters>
        <DeleteParameters><asp:Parameter Name="TE_ID" Type="Int32" /></DeleteParameters>
    </asp:SqlDataSource>
    <a href="YX_RegCustomerSouce.aspx">发布求租信息</a>
</asp:Content>
