<%@ Page Language="C#" AutoEventWireup="true" Src="YX_SystemInfo.aspx.cs" Inherits="Admin_SystemInfo_YX_SystemInfo" %>
<%@ Register Src="~/Admin/Admin_Btm.ascx" TagName="Admin_Btm" TagPrefix="uc1" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>网站信息设置</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td colspan="2" height="25" bgcolor="#8CBAE7"><b>网站信息设置</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td width="20%" align="right">网站名称：</td>
                <td>
                    <asp:TextBox ID="sys_name" runat="server" Width="300px" MaxLength="50"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="sys_name" ErrorMessage="请输入网站名称"></asp:RequiredFieldValidator>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">网站地址：</td>
                <td>
                    <asp:TextBox ID="sys_url" runat="server" Width="300px" MaxLength="50"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="sys_url" ErrorMessage="请输入网站地址"></asp:RequiredFieldValidator>
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="sys_url" ErrorMessage="网址格式不正确，如：http://www.abc.com/" ValidationExpression="http(s)?://([\w-]+\.)*[\w-]+(:\d+)?(/[\w- ./?%&amp;=]*)?"></asp:RegularExpressionValidator>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">关键字：</td>
                <td><asp:TextBox ID="sys_keywords" runat="server" Width="300px" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">网站描述：</td>
                <td><asp:TextBox ID="sys_des" runat="server" Width="300px" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">电子邮件：</td>
                <td>
                    <asp:TextBox ID="sys_email" runat="server" Width="300px" MaxLength="50"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="sys_email" ErrorMessage="请输入电子邮件"></asp:RequiredFieldValidator>
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="sys_email" ErrorMessage="邮件格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*(\.\w+)*"></asp:RegularExpressionValidator>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">联系地址：</td>
                <td><asp:TextBox ID="sys_addr" runat="server" Width="300px" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">联系电话：</td>
                <td><asp:TextBox ID="sys_tel" runat="server" MaxLength="30"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">传真：</td>
                <td><asp:TextBox ID="sys_fax" runat="server" MaxLength="30"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">手机：</td>
                <td><asp:TextBox ID="sys_mobile" runat="server" MaxLength="30"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">邮编：</td>
                <td><asp:TextBox ID="sys_post" runat="server" MaxLength="30"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">版权信息：</td>
                <td><asp:TextBox ID="sys_copyright" runat="server" Width="300px" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">是否发送邮件：</td>
                <td>
                    <asp:RadioButtonList ID="sys_issendemail" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="0">否</asp:ListItem>
                        <asp:ListItem Value="1">是</asp:ListItem>
                    </asp:RadioButtonList>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">网站状态：</td>
                <td>
                    <asp:RadioButtonList ID="sys_isclose" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="0">关闭网站</asp:ListItem>
                        <asp:ListItem Value="1">开放网站</asp:ListItem>
                        <asp:ListItem Value="2">开放并显示维护说明</asp:ListItem>
                    </asp:RadioButtonList>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">关闭说明：</td>
                <td><asp:TextBox ID="sys_isclosedes" runat="server" TextMode="MultiLine" Rows="4" Width="400px"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">网站公告：</td>
                <td><asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" Rows="4" Width="400px"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">允许个人会员注册：</td>
                <td>
                    <asp:RadioButtonList ID="sys_ispersonreg" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="0">否</asp:ListItem>
                        <asp:ListItem Value="1">是</asp:ListItem>
                    </asp:RadioButtonList>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">允许中介公司注册：</td>
                <td>
                    <asp:RadioButtonList ID="sys_iscentercomreg" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="0">否</asp:ListItem>
                        <asp:ListItem Value="1">是</asp:ListItem>
                    </asp:RadioButtonList>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">允许楼盘注册：</td>
                <td>
                    <asp:RadioButtonList ID="sys_ishousesalereg" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="0">否</asp:ListItem>
                        <asp:ListItem Value="1">是</asp:ListItem>
                    </asp:RadioButtonList>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">系统设置：</td>
                <td>
                    <asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="0">否</asp:ListItem>
                        <asp:ListItem Value="1">是</asp:ListItem>
                    </asp:RadioButtonList>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td></td>
                <td><asp:Button ID="modibtn" runat="server" Text="修改" OnClick="modibtn_Click" /></td>
            </tr>
        </table>
        <uc1:Admin_Btm ID="dfdsaf" runat="server" />
    </form>
</body>
</html>
