<%@ Page Language="C#" AutoEventWireup="true" CodeFile="UploadPic.aspx.cs" Inherits="Member_Member_SellFlats_UploadPic" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>上传楼盘图片</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
    <table width="760" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>上传楼盘图片</b>&nbsp;&nbsp;<a href="left.aspx">返回</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">效果图：</td>
            <td>
                <asp:FileUpload ID="FileUpload1" runat="server" />
                <asp:Button ID="btnSubmit" runat="server" Text="上传效果图" OnClick="btnSubmit_Click" />
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2">
                <asp:DataList ID="DataList1" runat="server" DataKeyField="Hou_ID" RepeatColumns="4" RepeatDirection="Horizontal"
                    OnDeleteCommand="DataList1_DeleteCommand">
                    <ItemTemplate>
                        <table border="0" cellpadding="2" cellspacing="0">
                            <tr><td align="center"><img src="../../Upload/<%# Server.UrlPathEncode(Convert.ToString(Eval("Hou_Pic"))) %>_finally.jpg" width="120" height="90" alt="效果图" /></td></tr>
                            <tr><td align="center">
                            <asp:LinkButton ID="LinkButton1" runat="server" CommandName="delete" Text="删除" OnClientClick="return confirm('确定删除吗？');"></asp:LinkButton>
                            </td></tr>
                        </table>
                    </ItemTemplate>
                </asp:DataList>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">位置图：</td>
            <td>
                <asp:FileUpload ID="FileUpload2" runat="server" />
                <asp:Button ID="btnSend" runat="server" Text="上传位置图" OnClick="btnSend_Click" />
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2">
                <asp:DataList ID="DataList2" runat="server" DataKeyField="Hou_ID" RepeatColumns="4" RepeatDirection="Horizontal"
                    OnDeleteCommand="DataList2_DeleteCommand">
                    <ItemTemplate>
                        <table border="0" cellpadding="2" cellspacing="0">
                            <tr><td align="center"><img src="../../Upload/<%# Server.UrlPathEncode(Convert.ToString(Eval("Hou_Pic"))) %>_finally.jpg" width="120" height="90" alt="位置图" /></td></tr>
                            <tr><td align="center">
                            <asp:LinkButton ID="LinkButton1" runat="server" CommandName="delete" Text="删除" OnClientClick="return confirm('确定删除吗？');"></asp:LinkButton>
                            </td></tr>
                        </table>
                    </ItemTemplate>
                </asp:DataList>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">户型图：</td>
            <td>
                户型：
                <asp:DropDownList ID="DropDownList1" runat="server">
                        <asp:ListItem Value="0">请选择</asp:ListItem>
                        <asp:ListItem Value="1">1室</asp:ListItem>
                        <asp:ListItem Value="2">2室</asp:ListItem>
                        <asp:ListItem Value="3">3室</asp:ListItem>
                        <asp:ListItem Value="4">4室</asp:ListItem>
                        <asp:ListItem Value="5">5室</asp:ListItem>
                </asp:DropDownList>
                <asp:DropDownList ID="DropDownList2" runat="server">
                        <asp:ListItem Value="请选择">请选择</asp:ListItem>
                        <asp:ListItem Value="0">0厅</asp:ListItem>
                        <asp:ListItem Value="1">1厅</asp:ListItem>
                        <asp:ListItem Value="2">2厅</asp:ListItem>
                        <asp:ListItem Value="3">3厅</asp:ListItem>
                        <asp:ListItem Value="4">4厅</asp:ListItem>
                        <asp:ListItem Value="5">5厅</asp:ListItem>
                </asp:DropDownList>
                <asp:DropDownList ID="DropDownList3" runat="server">
                        <asp:ListItem Value="请选择">请选择</asp:ListItem>
                        <asp:ListItem Value="0">0卫</asp:ListItem>
                        <asp:ListItem Value="1">1卫</asp:ListItem>
                        <asp:ListItem Value="2">2卫</asp:ListItem>
                        <asp:ListItem Value="3">3卫</asp:ListItem>
                        <asp:ListItem Value="4">4卫</asp:ListItem>
                        <asp:ListItem Value="5">5卫</asp:ListItem>
                </asp:DropDownList>
                <asp:DropDownList ID="DropDownList4" runat="server">
                        <asp:ListItem Value="请选择">请选择</asp:ListItem>
                        <asp:ListItem Value="0">0厨</asp:ListItem>
                        <asp:ListItem Value="1">1厨</asp:ListItem>
                        <asp:ListItem Value="2">2厨</asp:ListItem>
                        <asp:ListItem Value="3">3厨</asp:ListItem>
                        <asp:ListItem Value="4">4厨</asp:ListItem>
                        <asp:ListItem Value="5">5厨</asp:ListItem>
                </asp:DropDownList>
                <br />
                室面积：<asp:TextBox ID="TextBox2" runat="server" Width="40"></asp:TextBox>平米
                厅面积：<asp:TextBox ID="TextBox5" runat="server" Width="40"></asp:TextBox>平米
                卫生间面积：<asp:TextBox ID="TextBox3" runat="server" Width="40"></asp:TextBox>平米
                厨房面积：<asp:TextBox ID="TextBox4" runat="server" Width="40"></asp:TextBox>平米
                <br />
                <asp:FileUpload ID="FileUpload3" runat="server" />
                <asp:Button ID="btnSubmit1" runat="server" Text="上传户型图" OnClick="btnSubmit1_Click" />
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2">
                <asp:DataList ID="DataList3" runat="server" DataKeyField="Hou_ID" RepeatColumns="4" RepeatDirection="Horizontal"
                    OnDeleteCommand="DataList3_DeleteCommand" OnUpdateCommand="DataList3_UpdateCommand">
                    <ItemTemplate>
                        <table border="0" cellpadding="2" cellspacing="0">
                            <tr><td align="center"><img src="../../Upload/<%# Server.UrlPathEncode(Convert.ToString(Eval("Hou_Pic"))) %>_finally.jpg" width="120" height="90" alt="户型图" /></td></tr>
                            <tr><td align="center"><%# Eval("Hou_Shi") %>室<%# Eval("Hou_Ting") %>厅<%# Eval("Hou_Wei") %>卫<%# Eval("Hou_Chu") %>厨 <%# Eval("Hou_ZongSize") %>平米<%# Convert.ToString(Eval("Hou_IsRecommendation")) == "1" ? " (已推荐)" : "" %></td></tr>
                            <tr><td align="center">
                            <asp:LinkButton ID="LinkButton1" runat="server" CommandName="delete" Text="删除" OnClientClick="return confirm('确定删除吗？');"></asp:LinkButton>
                            <asp:LinkButton ID="LinkButton2" runat="server" CommandName="update" Text="推荐"></asp:LinkButton>
                            </td></tr>
                        </table>
                    </ItemTemplate>
                </asp:DataList>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">展示图：</td>
            <td>
                说明：<asp:TextBox ID="TextBox1" runat="server" Width="300"></asp:TextBox>
                <br />
                <asp:FileUpload ID="FileUpload4" runat="server" />
                <asp:Button ID="btnSubmit2" runat="server" Text="上传展示图" OnClick="btnSubmit2_Click" />
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2">
                <asp:DataList ID="DataList4" runat="server" DataKeyField="Hou_ID" RepeatColumns="4" RepeatDirection="Horizontal"
                    OnDeleteCommand="DataList4_DeleteCommand" OnUpdateCommand="DataList4_UpdateCommand">
                    <ItemTemplate>
                        <table border="0" cellpadding="2" cellspacing="0">
                            <tr><td align="center"><img src="../../Upload/<%# Server.UrlPathEncode(Convert.ToString(Eval("Hou_Pic"))) %>_finally.jpg" width="120" height="90" alt="展示图" /></td></tr>
                            <tr><td align="center"><%# Server.HtmlEncode(Convert.ToString(Eval("Hou_Picinfo"))) %><%# Convert.ToString(Eval("Hou_IsRecommendation")) == "1" ? " (已推荐)" : "" %></td></tr>
                            <tr><td align="center">
                            <asp:LinkButton ID="LinkButton1" runat="server" CommandName="delete" Text="删除" OnClientClick="return confirm('确定删除吗？');"></asp:LinkButton>
                            <asp:LinkButton ID="LinkButton2" runat="server" CommandName="update" Text="推荐"></asp:LinkButton>
                            </td></tr>
                        </table>
                    </ItemTemplate>
                </asp:DataList>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
