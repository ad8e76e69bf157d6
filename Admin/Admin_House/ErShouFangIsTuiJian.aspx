<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ErShouFangIsTuiJian.aspx.cs" Inherits="Admin_Admin_House_ErShouFangIsTuiJian" %>
