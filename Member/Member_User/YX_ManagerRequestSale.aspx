<%@ Page Title="" Language="C#" MasterPageFile="~/Member/Member_User/MasterPage.master" AutoEventWireup="true" CodeFile="YX_ManagerRequestSale.aspx.cs" Inherits="Member_Member_User_YX_ManagerRequestSale" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="CS_ID" DataSourceID="SqlDataSource1"
        AllowPaging="True" PageSize="15" OnPageIndexChanging="GridView1_PageIndexChanging" Width="100%" CellPadding="3" BackColor="White" BorderColor="#0D80C4">
        <Columns>
            <asp:TemplateField HeaderText="选择">
                <ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="编号">
                <ItemTemplate><a href='AddCustomerSouce.aspx?CS_BianHao=<%# Eval("CS_BianHao") %>'><%# Eval("CS_BianHao") %></a></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField HeaderText="小区名称" DataField="CS_XiaoQuDZ" />
            <asp:BoundField HeaderText="面积(平米)" DataField="CS_SizeMax" />
            <asp:BoundField HeaderText="总价(万元)" DataField="CS_PriceMax" />
            <asp:BoundField HeaderText="发布日期" DataField="CS_PublishDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
            <asp:BoundField HeaderText="有效天数" DataField="CS_PublishDay" />
            <asp:TemplateField HeaderText="设置天数">
                <ItemTemplate>
                    <asp:DropDownList ID="DropDownList1" runat="server">
                        <asp:ListItem>选择</asp:ListItem><asp:ListItem Value="7">7天</asp:ListItem><asp:ListItem Value="15">15天</asp:ListItem>
                        <asp:ListItem Value="30">30天</asp:ListItem><asp:ListItem Value="60">60天</asp:ListItem><asp:ListItem Value="90">90天</asp:ListItem>
                    </asp:DropDownList>
                </ItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
        SelectCommand="select CS_ID, CS_BianHao, CS_XiaoQuDZ, CS_SizeMax, CS_PriceMax, CS_PublishDate, CS_PublishDay from YX_QiuGou where U_ID=@U_ID order by CS_ID desc"
        DeleteCommand="delete from YX_QiuGou where CS_ID=@CS_ID">
        <SelectParameters><asp:ProfileParameter Name="U_ID" PropertyName="U_ID" Type="Int32" /></SelectParameters>
        <DeleteParameters><asp:Parameter Name="CS_ID" Type="Int32" /></DeleteParameters>
    </asp:SqlDataSource>
    <asp:Label ID="Label6" runat="server"></asp:Label>
    <asp:CheckBox ID="CheckBox2" runat="server" Text="全选" AutoPostBack="true" OnCheckedChanged="CheckBox2_CheckedChanged" />
    <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">保存有效天数</asp:LinkButton>
    <a href="YX_AddCustomerSouce.aspx">发布求购信息</a>
</asp:Content>
