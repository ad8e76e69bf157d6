<%@ Page Language="C#" AutoEventWireup="true" CodeFile="HandleRegister.aspx.cs" Inherits="Admin_Admin_Intermediary_HandleRegister" %>
