<%@ Control Language="C#" AutoEventWireup="true" CodeFile="UC_SuoYouQG.ascx.cs" Inherits="UC_UC_SuoYouQG" %>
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
                    <asp:HyperLinkField HeaderText="小区名称" DataTextField="CS_XiaoQuDZ" DataNavigateUrlFields="CS_BianHao" DataNavigateUrlFormatString="~/DetailQiuGou.aspx?CS_BianHao={0}" />
                    <asp:TemplateField HeaderText="面积(平米)">
                        <ItemTemplate><%# Eval("CS_SizeMin") %>-<%# Eval("CS_SizeMax") %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="价格(万元)">
                        <ItemTemplate><%# Eval("CS_PriceMin") %>-<%# Eval("CS_PriceMax") %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="其他要求">
                        <ItemTemplate><%# Server.HtmlEncode(SubStr(Eval("CS_Other").ToString(), 15)) %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField HeaderText="类别" DataField="CS_Type" />
                    <asp:BoundField HeaderText="发布日期" DataField="CS_PublishDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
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
