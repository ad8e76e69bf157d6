<%@ Page Language="C#" AutoEventWireup="true" CodeFile="left.aspx.cs" Inherits="Member_Member_SellFlats_left" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>楼盘管理中心</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="180" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td height="30" bgcolor="#E6F1FB" align="center"><b>楼盘管理中心</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>欢迎您：<%= Server.HtmlEncode(Convert.ToString(Session["admin"])) %></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td><a href="UpdateBuild.aspx">修改楼盘信息</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td><a href="UploadPic.aspx">上传楼盘图片</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td><a href="../SellFlats/WeekDiary.aspx">楼盘日志</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td><a href="LouPanBaoMing.aspx">楼盘报名</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td><a href="XiuGaiPWD.aspx">修改密码</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td><a href="../SellFlats/ShowLpInfo.aspx?BU_ID=<%= Server.UrlEncode(Convert.ToString(Session["adminid"])) %>" target="_blank">查看楼盘页面</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td><a href="tiaozhuan.aspx">安全退出</a></td>
        </tr>
    </table>
    </form>
</body>
</html>
