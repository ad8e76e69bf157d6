<%@ Page Title="" Language="C#" MasterPageFile="~/Member/Member_User/MasterPage.master" AutoEventWireup="true" CodeFile="YX_ManagerHouse.aspx.cs" Inherits="Member_Member_User_YX_ManagerHouse" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="House_ID" DataSourceID="SqlDataSource1"
        Width="100%" CellPadding="3" BackColor="White" BorderColor="#0D80C4">
        <Columns>
            <asp:TemplateField HeaderText="选择">
                <ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:HyperLinkField HeaderText="编号" DataTextField="House_BianHao" DataNavigateUrlFields="House_BianHao" DataNavigateUrlFormatString="YX_UpdateHouse.aspx?House_BianHao={0}" />
            <asp:BoundField HeaderText="小区名称" DataField="House_Addrinfo" />
            <asp:BoundField HeaderText="面积(平米)" DataField="House_Size1" />
            <asp:BoundField HeaderText="价格" DataField="House_InputPrice" />
            <asp:BoundField HeaderText="已审核" DataField="House_IsCheck" />
            <asp:BoundField HeaderText="发布日期" DataField="House_PublishDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
            <asp:BoundField HeaderText="有效天数" DataField="House_ReleaseDay" />
            <asp:TemplateField HeaderText="设置天数">
                <ItemTemplate>
                    <asp:DropDownList ID="DropDownList1" runat="server">
                        <asp:ListItem>选择</asp:ListItem><asp:ListItem Value="7">7天</asp:ListItem><asp:ListItem Value="15">15天</asp:ListItem>
                        <asp:ListItem Value="30">30天</asp:ListItem><asp:ListItem Value="60">60天</asp:ListItem><asp:ListItem Value="90">90天</asp:ListItem>
                    </asp:DropDownList>
                </ItemTemplate>
            </asp:TemplateField>
            <asp:HyperLinkField Text="修改" DataNavigateUrlFields="House_BianHao" DataNavigateUrlFormatString="YX_UpdateHouse.aspx?House_BianHao={0}" />
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
        SelectCommand="select House_ID, House_BianHao, House_Addrinfo, House_Size1, House_InputPrice, House_IsCheck, House_PublishDate, House_ReleaseDay from YX_ChuShou where U_ID=@U_ID order by House_ID desc">
        <SelectParameters><asp:ProfileParameter Name="U_ID" PropertyName="U_ID" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:Label ID="Label3" runat="server"></asp:Label>
    <asp:CheckBox ID="CheckBox2" runat="server" Text="全选" AutoPostBack="true" OnCheckedChanged="CheckBox2_CheckedChanged" />
    <asp:Button ID="Button1" runat="server" Text="删除" OnClick="Button1_Click" OnClientClick="return confirm('确定删除选中的房源吗？');" />
    <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">保存有效天数</asp:LinkButton>
    <a href="YX_AddHouse.aspx">发布出售信息</a>
</asp:Content>
