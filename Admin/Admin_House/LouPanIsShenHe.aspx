<%@ Page Language="C#" AutoEventWireup="true" CodeFile="LouPanIsShenHe.aspx.cs" Inherits="Admin_Admin_House_LouPanIsShenHe" %>
