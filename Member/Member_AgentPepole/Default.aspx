<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="Member_Member_AgentPepole_Default" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>会员中心</title>
</head>
<frameset rows="60,*" frameborder="0" border="0">
    <frame name="topFrame" src="ManageHead.aspx" scrolling="no" noresize="noresize" />
    <frameset cols="170,10,*" frameborder="0" border="0">
        <frame name="leftFrame" src="ManageLeft.aspx" scrolling="auto" noresize="noresize" />
        <frame name="middleFrame" src="ManageMiddle.aspx" scrolling="no" noresize="noresize" />
        <frame name="mainFrame" src="userindex.aspx" scrolling="auto" />
    </frameset>
</frameset>
</html>
