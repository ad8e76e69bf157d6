<%@ Page Language="C#" AutoEventWireup="true" CodeFile="admin_deleteFriendLink.aspx.cs" Inherits="admin_deleteFriendLink" %>
