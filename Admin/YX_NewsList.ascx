<%@ Control Language="C#" AutoEventWireup="true" CodeFile="YX_NewsList.ascx.cs" Inherits="Admin_YX_NewsList" %>
<%= ss() %>
