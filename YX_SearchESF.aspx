<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_SearchESF.aspx.cs" Inherits="YX_SearchESF" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>二手房搜索结果</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><b>二手房搜索结果</b> <asp:Label ID="Label3" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" Width="100%"
                    OnRowDataBound="GridView1_RowDataBound" OnPageIndexChanging="GridView1_PageIndexChanging" OnPageIndexChanged="GridView1_PageIndexChanged1">
                    <PagerSettings Visible="False" />
                    <Columns>
                        <asp:TemplateField HeaderText="图片">
                            <ItemTemplate><asp:Image ID="Image1" runat="server" ImageUrl='<%# "~/Upload/" + Eval("tp_name") %>' Width="80px" Height="60px" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField HeaderText="区域" DataField="area_name" />
                        <asp:HyperLinkField HeaderText="小区名称" DataTextField="House_Addrinfo" DataNavigateUrlFields="House_BianHao" DataNavigateUrlFormatString="DetailChuShou.aspx?House_BianHao={0}" />
                        <asp:TemplateField HeaderText="户型">
                            <ItemTemplate><%# Eval("House_RoomNum") %>室<%# Eval("House_OfficeNum") %>厅</ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField HeaderText="面积(平米)" DataField="House_Size1" />
                        <asp:BoundField HeaderText="售价(万元)" DataField="House_InputPrice" />
                        <asp:BoundField HeaderText="发布日期" DataField="House_PublishDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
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
    </form>
</body>
</html>
