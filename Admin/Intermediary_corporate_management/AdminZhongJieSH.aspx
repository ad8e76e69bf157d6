<%@ Page Language="C#" MasterPageFile="~/Admin/Admin_House/Admin.master" AutoEventWireup="true" CodeFile="AdminZhongJieSH.aspx.cs" Inherits="Admin_Intermediary_corporate_management_AdminZhongJieSH" Title="中介公司注册信息审核" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table width="100%" border="0" cellpadding="3" cellspacing="1">
        <tr>
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="AC_ACID" DataSourceID="SqlDataSource1" Width="100%">
                    <Columns>
                        <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="AC_UserName" HeaderText="用户名" />
                        <asp:BoundField DataField="AC_ShopName" HeaderText="公司名称" />
                        <asp:BoundField DataField="AC_LinkMan" HeaderText="联系人" />
                        <asp:BoundField DataField="AC_Phone" HeaderText="电话" />
                        <asp:BoundField DataField="AC_Type" HeaderText="会员类型" />
                        <asp:BoundField DataField="AC_RegTime" HeaderText="注册时间" />
                    </Columns>
                </asp:GridView>
                <asp:Label ID="Label1" runat="server"></asp:Label>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="select AC_ACID, AC_UserName, AC_ShopName, AC_LinkMan, AC_Phone, AC_Type, AC_RegTime from YX_AgencyCompanyRegInfo where AC_CheckFlag=0 order by AC_ACID desc"></asp:SqlDataSource>
            </td>
        </tr>
        <tr>
            <td>
                <asp:CheckBox ID="CheckBox2" runat="server" AutoPostBack="True" OnCheckedChanged="CheckBox2_CheckedChanged" Text="全选/反选" />
                <asp:Button ID="Button1" runat="server" Text="审核通过" OnClick="Button1_Click" />
                <asp:Button ID="Button3" runat="server" Text="删除" OnClick="Button3_Click" OnClientClick="return confirm('确定要删除吗?')" />
            </td>
        </tr>
    </table>
</asp:Content>
