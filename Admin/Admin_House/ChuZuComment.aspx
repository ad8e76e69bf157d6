<%@ Page Language="C#" MasterPageFile="~/Admin/Admin_House/Admin.master" AutoEventWireup="true" CodeFile="ChuZuComment.aspx.cs" Inherits="Admin_Admin_House_ChuZuComment" Title="房屋出租评论管理" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table width="100%" border="0" cellpadding="3" cellspacing="1">
        <tr>
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="PL_ID" DataSourceID="SqlDataSource1" Width="100%">
                    <Columns>
                <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="PL_BianHao" HeaderText="房源编号" />
                <asp:BoundField DataField="PL_Content" HeaderText="评论内容" />
                <asp:BoundField DataField="PL_PublishDate" HeaderText="时间" />
                <asp:BoundField DataField="PL_ISCHECK" HeaderText="审核" />
                    </Columns>
                </asp:GridView>
                <asp:Label ID="Label1" runat="server"></asp:Label>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="select PL_ID, PL_BianHao, PL_Content, PL_PublishDate, PL_ISCHECK from YX_PingLun where PL_Type=N'房屋出租' and PL_ISCHECK=0 order by PL_ID desc"></asp:SqlDataSource>
            </td>
        </tr>
        <tr>
            <td>
                <asp:CheckBox ID="CheckBox2" runat="server" AutoPostBack="True" OnCheckedChanged="CheckBox2_CheckedChanged" Text="全选/反选" />
                <asp:Button ID="Button1" runat="server" Text="删除" OnClick="Button1_Click" />
                <asp:Button ID="Button2" runat="server" Text="审核" OnClick="Button2_Click" />
            </td>
        </tr>
    </table>
</asp:Content>
