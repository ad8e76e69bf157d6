<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ManageHead.aspx.cs" Inherits="Member_Member_AgentPepole_ManageHead" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>会员中心</title>
</head>
<body style="margin:0">
    <table width="100%" height="58" border="0" cellpadding="0" cellspacing="0" bgcolor="#2A6BB5">
        <tr>
            <td style="color:#FFFFFF; font-size:18px; font-weight:bold">&nbsp;会员管理中心</td>
            <td align="right" style="color:#FFFFFF; font-size:12px">
                <a href="../../Index.aspx" target="_blank" style="color:#FFFFFF">网站首页</a>&nbsp;|&nbsp;
                <a href="userindex.aspx" target="mainFrame" style="color:#FFFFFF">管理首页</a>&nbsp;|&nbsp;
                <a href="YX_SignOut.aspx" target="_top" style="color:#FFFFFF">退出登录</a>&nbsp;&nbsp;
            </td>
        </tr>
    </table>
</body>
</html>
