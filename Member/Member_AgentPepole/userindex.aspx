<%@ Page Language="C#" AutoEventWireup="true" CodeFile="userindex.aspx.cs" Inherits="Member_Member_AgentPepole_userindex" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>会员中心</title>
</head>
<body>
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td height="30"><b>欢迎进入会员管理中心！</b></td>
        </tr>
        <tr>
            <td>请从左侧菜单选择您要进行的操作：查看会员服务信息、修改个人资料和密码、发布和管理房源信息。</td>
        </tr>
        <tr>
            <td><a href="index.aspx">查看我的会员服务信息</a></td>
        </tr>
    </table>
</body>
</html>
