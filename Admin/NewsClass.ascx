<%@ Control Language="C#" AutoEventWireup="true" CodeFile="NewsClass.ascx.cs" Inherits="Admin_NewsClass" %>
<%= ss() %>
