<%@ Page Language="C#" MasterPageFile="~/Admin/Admin_House/Admin.master" AutoEventWireup="true" CodeFile="AdminQiuZu.aspx.cs" Inherits="Admin_Admin_House_AdminQiuZu" Title="房屋求租信息管理" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table width="100%" border="0" cellpadding="3" cellspacing="1">
        <tr>
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="TE_ID" DataSourceID="SqlDataSource1" Width="100%">
                    <Columns>
                <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="cbi" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="TE_BianHao" HeaderText="编号" />
                <asp:BoundField DataField="TE_Type" HeaderText="类型" />
                <asp:BoundField DataField="U_Name" HeaderText="发布人" />
                <asp:BoundField DataField="TE_Validity" HeaderText="有效天数" />
                <asp:BoundField DataField="TE_Check" HeaderText="审核" />
                <asp:TemplateField HeaderText="设置天数"><ItemTemplate><asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem>选择</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>60</asp:ListItem><asp:ListItem>90</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
                    </Columns>
                </asp:GridView>
                <asp:Label ID="Label1" runat="server"></asp:Label>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="select TE_ID, TE_BianHao, TE_Type, U_Name, TE_Validity, TE_Check from YX_QiuZu where TE_Check=0 order by TE_ID desc"></asp:SqlDataSource>
            </td>
        </tr>
        <tr>
            <td>
                <asp:CheckBox ID="cba" runat="server" AutoPostBack="True" OnCheckedChanged="cba_CheckedChanged1" Text="全选/反选" />
                <asp:Button ID="Button1" runat="server" Text="删除" OnClick="Button1_Click" />
                <asp:Button ID="Button2" runat="server" Text="审核" OnClick="Button2_Click" />
                <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">保存天数</asp:LinkButton>
            </td>
        </tr>
    </table>
</asp:Content>
