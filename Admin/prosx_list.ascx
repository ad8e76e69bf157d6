<%@ Control Language="C#" AutoEventWireup="true" CodeFile="prosx_list.ascx.cs" Inherits="Admin_prosx_list" %>
<%= ss() %>
