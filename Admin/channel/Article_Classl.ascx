<%@ Control Language="C#" AutoEventWireup="true" CodeFile="Article_Classl.ascx.cs" Inherits="Admin_channel_Article_Classl" %>
<%= ss() %>
