<%@ Page Language="C#" AutoEventWireup="true" CodeFile="JinTaiHtml.aspx.cs" Inherits="Member_SellFlats_JinTaiHtml" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title><%=Title %></title>
    <meta name="keywords" content="<%=keyWord %>" />
    <meta name="description" content="<%=Desc %>" />
</head>
<body>
    <form id="form1" runat="server">
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
        SelectCommand="select CityZxID, CityZxTitle, CityZxCount from YX_Building_CityZx where CityZxID=@CityZxID">
        <SelectParameters>
            <asp:QueryStringParameter Name="CityZxID" QueryStringField="CityZxID" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <table width="760" align="center" border="0" cellpadding="0" cellspacing="0">
        <asp:Repeater ID="Repeater1" runat="server" DataSourceID="SqlDataSource1">
            <ItemTemplate>
                <tr>
                    <td align="center" height="30"><strong><%# Server.HtmlEncode(Convert.ToString(Eval("CityZxTitle"))) %></strong></td>
                </tr>
                <tr>
                    <td align="left"><%# Eval("CityZxCount") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
