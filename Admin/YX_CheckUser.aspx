<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_CheckUser.aspx.cs" Inherits="Admin_YX_CheckUser" %>
