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
                <div class="subItem">&nbsp;&nbsp;<a href="SystemInfo/YX_SystemInfo.aspx" target="mainFrame">网站信息设置</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="admin_backDB.aspx" target="mainFrame">数据库备份</a></div>
                <div class="subItem">&nbsp;&nbsp;频道&nbsp;&nbsp;<a href="channel/YX_AdminChannel.aspx" target="mainFrame">管理</a>&nbsp;|&nbsp;<a href="channel/YX_AddChannel.aspx" target="mainFrame">添加</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="YX_SitModel/YX_Tempalte.aspx?Flag=Admin" target="mainFrame">模版方案</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="YX_SystemHtml.aspx" target="mainFrame">生成首页</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="YX_Logout.aspx" target="mainFrame">退出登录</a></div>
            </div>
        </div>
    </div>
    <div class="mainDiv">
        <div class="topItem">房源管理</div>
        <div class="dropMenu">
            <div class="subMenu" style="display: inline;">
                <div class="subItem">&nbsp;&nbsp;出售&nbsp;&nbsp;<a href="Admin_House/AdminChuShou.aspx" target="mainFrame">审核</a>&nbsp;|&nbsp;<a href="Admin_House/ChuShou.aspx" target="mainFrame">管理</a></div>
                <div class="subItem">&nbsp;&nbsp;出租&nbsp;&nbsp;<a href="Admin_House/AdminChuZu.aspx" target="mainFrame">审核</a>&nbsp;|&nbsp;<a href="Admin_House/ChuZu.aspx" target="mainFrame">管理</a></div>
                <div class="subItem">&nbsp;&nbsp;求购&nbsp;&nbsp;<a href="Admin_House/AdminQiuGou.aspx" target="mainFrame">审核</a>&nbsp;|&nbsp;<a href="Admin_House/QiuGou.aspx" target="mainFrame">管理</a></div>
                <div class="subItem">&nbsp;&nbsp;求租&nbsp;&nbsp;<a href="Admin_House/AdminQiuZu.aspx" target="mainFrame">审核</a>&nbsp;|&nbsp;<a href="Admin_House/QiuZu.aspx" target="mainFrame">管理</a></div>
                <div class="subItem">&nbsp;&nbsp;求租验证&nbsp;&nbsp;<a href="Rents_a_room_the_verification.aspx" target="mainFrame">已验证</a>&nbsp;|&nbsp;<a href="Rents_a_room_has_not_verified.aspx" target="mainFrame">未验证</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="Two_verifications.aspx" target="mainFrame">二次审核</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="Admin_House/ErHouFangTuiJian.aspx" target="mainFrame">二手房推荐</a></div>
                <div class="subItem">&nbsp;&nbsp;评论&nbsp;&nbsp;<a href="Admin_House/ChuShouComment.aspx" target="mainFrame">出售</a>&nbsp;|&nbsp;<a href="Admin_House/ChuZuComment.aspx" target="mainFrame">出租</a></div>
            </div>
        </div>
    </div>
    <div class="mainDiv">
        <div class="topItem">楼盘管理</div>
        <div class="dropMenu">
            <div class="subMenu" style="display: inline;">
                <div class="subItem">&nbsp;&nbsp;楼盘审核&nbsp;&nbsp;<a href="Admin_SellFlats/YX_LouPanChecked.aspx" target="mainFrame">未审核</a>&nbsp;|&nbsp;<a href="Admin_SellFlats/YX_SellFlatsAdmin.aspx" target="mainFrame">全部</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="Building_verification.aspx" target="mainFrame">楼盘认证</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="Admin_House/ManagerHouseComments.aspx" target="mainFrame">楼盘推荐</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="Admin_House/loupanyishenhe.aspx" target="mainFrame">已审核楼盘</a></div>
            </div>
        </div>
    </div>
    <div class="mainDiv">
        <div class="topItem">网站内容</div>
        <div class="dropMenu">
            <div class="subMenu" style="display: inline;">
                <div class="subItem">&nbsp;&nbsp;公告&nbsp;&nbsp;<a href="Admin_Announcement/admin_manageAnnouncement.aspx" target="mainFrame">管理</a>&nbsp;|&nbsp;<a href="Admin_Announcement/admin_publishAnnouncement.aspx" target="mainFrame">发布</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="Admin_FriendLink/admin_friendLink.aspx" target="mainFrame">友情链接</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="YX_Link.aspx" target="mainFrame">底部链接</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="Link/Inves.aspx" target="mainFrame">Inves</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="Admin_Tag/Admin_Tag.aspx" target="mainFrame">标签</a></div>
            </div>
        </div>
    </div>
    <div class="mainDiv">
        <div class="topItem">网站设置</div>
        <div class="dropMenu">
            <div class="subMenu" style="display: inline;">
                <div class="subItem">&nbsp;&nbsp;<a href="Area_City/YX_Area.aspx" target="mainFrame">城市区域</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="YX_Area/System_Area.aspx" target="mainFrame">当前城市</a></div>
                <div class="subItem">&nbsp;&nbsp;广告&nbsp;&nbsp;<a href="Ad/admin.aspx" target="mainFrame">管理</a>&nbsp;|&nbsp;<a href="Ad/YX_CreateJS.aspx" target="mainFrame">生成JS</a></div>
                <div class="subItem">&nbsp;&nbsp;<a href="ManageImage.aspx" target="mainFrame">图片文件</a></div>
            </div>
        </div>
    </div>
    <%=MenList %>
    <% string subMenuLeavel = ""; Response.Write(ReturnSubMenu(ref subMenuLeavel)); %>
</body>
</html>
