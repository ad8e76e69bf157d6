<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_Area.aspx.cs" Inherits="Admin_Area_City_YX_Area" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>区域管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td colspan="2" height="25"><b>区域管理</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td width="50%" valign="top">
                    市级区域：<br />
                    <asp:ListBox ID="arealist" runat="server" Rows="12" Width="200px" AutoPostBack="True" OnSelectedIndexChanged="arealist_SelectedIndexChanged"></asp:ListBox><br />
                    <asp:ImageButton ID="addareabtn" runat="server" AlternateText="添加市级区域" OnClick="addareabtn_Click" />
                    <asp:ImageButton ID="editareabtn" runat="server" AlternateText="修改市级区域" OnClick="editareabtn_Click" />
                    <asp:ImageButton ID="delareabtn" runat="server" AlternateText="删除市级区域" OnClick="delareabtn_Click" />
                </td>
                <td valign="top">
                    <asp:Label ID="kindname" runat="server"></asp:Label>小区域：<br />
                    <asp:ListBox ID="smalllist" runat="server" Rows="12" Width="200px"></asp:ListBox><br />
                    <asp:ImageButton ID="addsmallbtn" runat="server" AlternateText="添加小区域" OnClick="addsmallbtn_Click" />
                    <asp:ImageButton ID="editsmallbtn" runat="server" AlternateText="修改小区域" OnClick="editsmallbtn_Click" />
                    <asp:ImageButton ID="delsmallbtn" runat="server" AlternateText="删除小区域" OnClick="delsmallbtn_Click" />
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td colspan="2">
                    <asp:Panel ID="areapanel" runat="server" Visible="False">
                        市级区域名称：<asp:TextBox ID="city" runat="server" MaxLength="50"></asp:TextBox>
                        <asp:Button ID="add_city" runat="server" Text="添加" OnClick="add_city_Click" />
                    </asp:Panel>
                    <asp:Panel ID="editareapanel" runat="server" Visible="False">
                        市级区域名称：<asp:TextBox ID="modiareaname" runat="server" MaxLength="50"></asp:TextBox>
                        <asp:Button ID="editarea_btn" runat="server" Text="修改" OnClick="editarea_btn_Click" />
                    </asp:Panel>
                    <asp:Panel ID="smallpanel" runat="server" Visible="False">
                        所属市级区域：<asp:DropDownList ID="areanamelist" runat="server"></asp:DropDownList>
                        小区域名称：<asp:TextBox ID="smallarea" runat="server" MaxLength="50"></asp:TextBox>
                        <asp:Button ID="add_smallarea" runat="server" Text="添加" OnClick="add_smallarea_Click" />
                    </asp:Panel>
                    <asp:Panel ID="small_panel" runat="server" Visible="False">
                        小区域名称：<asp:TextBox ID="modi_small" runat="server" MaxLength="50"></asp:TextBox>
                        <asp:Button ID="modismallbtn" runat="server" Text="修改" OnClick="modismallbtn_Click" />
                    </asp:Panel>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
