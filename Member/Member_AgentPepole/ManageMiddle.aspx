<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ManageMiddle.aspx.cs" Inherits="Member_Member_AgentPepole_ManageMiddle" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>会员中心</title>
    <script type="text/javascript">
    function switchLeft() {
        var set = parent.document.getElementsByTagName("frameset")[1];
        set.cols = set.cols == "0,10,*" ? "170,10,*" : "0,10,*";
    }
    </script>
</head>
<body style="margin:0" bgcolor="#E6F1FB">
    <table width="10" height="100%" border="0" cellpadding="0" cellspacing="0">
        <tr>
            <td valign="middle"><a href="javascript:switchLeft()" title="隐藏/显示菜单">&lt;</a></td>
        </tr>
    </table>
</body>
</html>
