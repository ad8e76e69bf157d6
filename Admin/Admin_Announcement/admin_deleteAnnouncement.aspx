<%@ Page Language="C#" AutoEventWireup="true" CodeFile="admin_deleteAnnouncement.aspx.cs" Inherits="admin_deleteAnnouncement" %>
