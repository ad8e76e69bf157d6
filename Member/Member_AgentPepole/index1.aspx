<%@ Page Language="C#" AutoEventWireup="true" CodeFile="index1.aspx.cs" Inherits="Member_Member_AgentPepole_index1" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>会员服务信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>会员 <%=Server.HtmlEncode(userName) %> 的服务信息</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="150" align="right">会员类型：</td>
            <td><asp:Label ID="Label4" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">服务开始日期：</td>
            <td><asp:Label ID="startTime" runat="server"></asp:Label></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">服务截止日期：</td>
            <td><asp:Label ID="endTime" runat="server"></asp:Label> <span id="stopDate"></span></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">已发布出售信息：</td>
            <td><asp:Label ID="oldSell" runat="server"></asp:Label> 条</td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">已发布出租信息：</td>
            <td><asp:Label ID="Label1" runat="server"></asp:Label> 条</td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">已发布求购信息：</td>
            <td><asp:Label ID="Label2" runat="server"></asp:Label> 条</td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">已发布求租信息：</td>
            <td><asp:Label ID="Label3" runat="server"></asp:Label> 条</td>
        </tr>
        <asp:PlaceHolder ID="Free" runat="server" Visible="false">
        <tr bgcolor="#FFFFFF">
            <td colspan="2" align="center">您现在是免费会员，<a href="../AgencyCompany/handleMemberComp.aspx">升级为收费会员</a>可发布更多信息。</td>
        </tr>
        </asp:PlaceHolder>
    </table>
    </form>
    <script type="text/javascript">
    if (window.Member_Member_AgentPepole_index1)
        Member_Member_AgentPepole_index1.ToPage(function (res) { if (res.value) document.getElementById("stopDate").innerHTML = "(到期：" + res.value + ")"; });
    </script>
</body>
</html>
