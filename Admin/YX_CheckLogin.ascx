<%@ Control Language="C#" AutoEventWireup="true" CodeFile="YX_CheckLogin.ascx.cs" Inherits="Admin_YX_CheckLogin" %>
