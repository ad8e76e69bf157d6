<%@ Page Language="C#" AutoEventWireup="true" CodeFile="LouPanIsTuiJian.aspx.cs" Inherits="Admin_Admin_House_LouPanIsTuiJian" %>
