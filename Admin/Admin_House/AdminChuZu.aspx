<%@ Page Language="C#" MasterPageFile="~/Admin/Admin_House/Admin.master" AutoEventWireup="true" CodeFile="AdminChuZu.aspx.cs" Inherits="Admin_Admin_House_AdminChuZu" Title="房屋出租信息管理" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table width="100%" border="0" cellpadding="3" cellspacing="1">
        <tr>
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="HR_ID" DataSourceID="SqlDataSource1" Width="100%" AllowPaging="True" PageSize="20" OnPageIndexChanging="GridView1_PageIndexChanging">
                    <Columns>
                <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="HR_BianHao" HeaderText="编号" />
                <asp:BoundField DataField="HR_Type" HeaderText="类型" />
                <asp:BoundField DataField="U_Name" HeaderText="发布人" />
                <asp:BoundField DataField="HR_XiaoQuDZ" HeaderText="小区" />
                <asp:BoundField DataField="HR_HouseHirePrice" HeaderText="租金" />
                <asp:BoundField DataField="HR_PublishPeriod" HeaderText="发布天数" />
                <asp:BoundField DataField="HR_IsCheck" HeaderText="审核" />
                <asp:TemplateField HeaderText="设置天数"><ItemTemplate><asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem>选择</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>60</asp:ListItem><asp:ListItem>90</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="HR_IsCommend" HeaderText="推荐" />
                    </Columns>
                </asp:GridView>
                <asp:Label ID="Label5" runat="server"></asp:Label>
                <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                    SelectCommand="select HR_ID, HR_BianHao, HR_Type, U_Name, HR_XiaoQuDZ, HR_HouseHirePrice, HR_PublishPeriod, HR_IsCheck, HR_IsCommend from YX_ChuZu where HR_IsCheck=0 order by HR_ID desc"></asp:SqlDataSource>
            </td>
        </tr>
        <tr>
            <td>
                <asp:CheckBox ID="CheckBox2" runat="server" AutoPostBack="True" OnCheckedChanged="CheckBox2_CheckedChanged" Text="全选/反选" />
                <asp:Button ID="Button1" runat="server" Text="删除" OnClick="Button1_Click" />
                <asp:Button ID="Button2" runat="server" Text="审核" OnClick="Button2_Click" />
                <asp:Button ID="Button3" runat="server" Text="推荐" OnClick="Button3_Click" />
                <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">保存天数</asp:LinkButton>
            </td>
        </tr>
    </table>
</asp:Content>
