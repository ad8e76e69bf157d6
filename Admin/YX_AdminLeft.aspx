<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AdminLeft.aspx.cs" Inherits="Admin_YX_AdminLeft" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>管理菜单</title>
    <style type="text/css">
        body { margin: 0; font-size: 12px; }
        .mainDiv { width: 157px; }
        .topItem { height: 25px; line-height: 25px; background-color: #8CBAE7; color: white; font-weight: bold; cursor: pointer; padding-left: 8px; }
        .subItem { height: 22px; line-height: 22px; }
    </style>
    <script type="text/javascript">
        function over(o) { o.style.cursor = "pointer"; }
        function out(o) { }
        function collapse(id) { var e = document.getElementById(id); e.style.display = e.style.display == "none" ? "" : "none"; }
        window.onload = function () {
            var divs = document.getElementsByTagName("div");
            for (var i = 0; i < divs.length; i++) {
                if (divs[i].className == "topItem") {
                    divs[i].onclick = function () { var m = this.nextElementSibling; m.style.display = m.style.display == "none" ? "" : "none"; };
                }
            }
        };
    </script>
</head>
<body>
    <table width="157" border="0" cellpadding="0" cellspacing="0">
        <tr>
            <td height="30" align="center">管理员：<% echo(); %></td>
        </tr>
    </table>
    <div class="mainDiv">
        <div class="topItem">系统管理</div>
        <div class="dropMenu">
            <div class="subMenu" style="display: inline;">
                <div class="subItem">&nbsp;&nbsp;管理员&nbsp;&nbsp;<a href="YX_SystemMaster.aspx" target="mainFrame">管理</a>&nbsp;|&nbsp;<a href="YX_AddMaster.aspx" target="mainFrame">添加</a></div>
                <div class="subItem">&nbsp;&nbsp;管理员权限&nbsp;&nbsp;<a href="Admin_Member/Admin_Manage.aspx" target="mainFrame">管理</a>&nbsp;|&nbsp;<a href="Admin_Member/YX_AddAdmin.aspx" target="mainFrame">添加</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="YX_AdminInfo.aspx" target="mainFrame">服务器信息</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="YX_ViewRoom.aspx" target="mainFrame">空间占用</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="YX_Logout.aspx" target="mainFrame">退出登录</a></div>
            </div>
        </div>
    </div>
    <%=MenList %>
    <% string subMenuLeavel = ""; Response.Write(ReturnSubMenu(ref subMenuLeavel)); %>
</body>
</html>
