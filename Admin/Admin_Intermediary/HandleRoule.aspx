<%@ Page Language="C#" AutoEventWireup="true" CodeFile="HandleRoule.aspx.cs" Inherits="Admin_Admin_Intermediary_HandleRoule" %>
