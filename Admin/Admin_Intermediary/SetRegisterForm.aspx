<%@ Page Language="C#" AutoEventWireup="true" CodeFile="SetRegisterForm.aspx.cs" Inherits="Admin_Admin_Intermediary_SetRegisterForm" %>
