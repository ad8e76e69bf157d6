<%@ Page Language="C#" MasterPageFile="~/Admin/Admin_House/Admin.master" AutoEventWireup="true" CodeFile="ChuShou.aspx.cs" Inherits="Admin_Admin_House_ChuShou" Title="房屋出售信息管理" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table width="100%" border="0" cellpadding="3" cellspacing="1">
        <tr>
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="House_ID" DataSourceID="SqlDataSource1" Width="100%">
                    <Columns>
                <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="House_BianHao" HeaderText="编号" />
                <asp:BoundField DataField="House_Type" HeaderText="类型" />
                <asp:BoundField DataField="U_Name" HeaderText="发布人" />
                <asp:BoundField DataField="House_Addrinfo" HeaderText="地址" />
                <asp:BoundField DataField="House_InputPrice" HeaderText="价格(万元)" />
                <asp:BoundField DataField="House_ReleaseDay" HeaderText="发布天数" />
                <asp:BoundField DataField="House_IsCheck" HeaderText="审核" />
                <asp:TemplateField HeaderText="设置天数"><ItemTemplate><asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem>选择</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>60</asp:ListItem><asp:ListItem>90</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="House_IsCommend" HeaderText="推荐" />
                    </Columns>
                </asp:GridView>
                <asp:Label ID="Label3" runat="server"></asp:Label>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="select House_ID, House_BianHao, House_Type, U_Name, House_Addrinfo, House_InputPrice, House_ReleaseDay, House_IsCheck, House_IsCommend from YX_ChuShou where House_IsCheck=1 order by House_ID desc"></asp:SqlDataSource>
            </td>
        </tr>
        <tr>
            <td>
                <asp:CheckBox ID="CheckBox2" runat="server" AutoPostBack="True" OnCheckedChanged="CheckBox2_CheckedChanged" Text="全选/反选" />
                <asp:Button ID="Button1" runat="server" Text="删除" OnClick="Button1_Click" />
                <asp:Button ID="Button2" runat="server" Text="取消审核" OnClick="Button2_Click" />
                <asp:Button ID="Button3" runat="server" Text="取消推荐" OnClick="Button3_Click" />
                <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">保存天数</asp:LinkButton>
            </td>
        </tr>
    </table>
</asp:Content>
