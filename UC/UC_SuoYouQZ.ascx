<%@ Control Language="C#" AutoEventWireup="true" CodeFile="UC_SuoYouQZ.ascx.cs" Inherits="UC_UC_SuoYouQZ" %>
<table width="100%" border="0" cellpadding="4" cellspacing="0">
    <tr>
        <td><asp:Label ID="Label3" runat="server"></asp:Label></td>
    </tr>
    <tr>
        <td>
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" Width="100%"
                OnRowDataBound="GridView1_RowDataBound" OnPageIndexChanging="GridView1_PageIndexChanging" OnPageIndexChanged="GridView1_PageIndexChanged">
                <PagerSettings Visible="False" />
                <Columns>
                        <asp:BoundField HeaderText="区域" DataField="Area_Name" />
                        <asp:HyperLinkField HeaderText="求租小区" DataTextField="TE_SmallArea" DataNavigateUrlFields="TE_BianHao" DataNavigateUrlFormatString="~/DetailQiuZu.aspx?TE_BianHao={0}" />
                        <asp:TemplateField HeaderText="户型">
                            <ItemTemplate><%# Eval("TE_HouseHoldA") %>室<%# Eval("TE_HouseOfficeA") %>厅</ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="租金(元/月)">
                            <ItemTemplate><%# Eval("TE_HireMin") %>-<%# Eval("TE_HireMax") %></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField HeaderText="最短租期" DataField="TE_HireMinNum" />
                        <asp:BoundField HeaderText="发布日期" DataField="TE_PublishDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
                </Columns>
            </asp:GridView>
        </td>
    </tr>
    <tr>
            <td align="center">
                本页<asp:Label ID="lb_total" runat="server"></asp:Label>条
                <asp:LinkButton ID="LinkButton1" runat="server" CommandName="FIR" OnCommand="LinkButton_Command">首页</asp:LinkButton>
                <asp:LinkButton ID="LinkButton2" runat="server" CommandName="PRE" OnCommand="LinkButton_Command">上一页</asp:LinkButton>
                <asp:LinkButton ID="LinkButton3" runat="server" CommandName="NEXT" OnCommand="LinkButton_Command">下一页</asp:LinkButton>
                <asp:LinkButton ID="LinkButton4" runat="server" CommandName="LAST" OnCommand="LinkButton_Command">末页</asp:LinkButton>
                转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="True" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged"></asp:DropDownList>页
            </td>
    </tr>
</table>
