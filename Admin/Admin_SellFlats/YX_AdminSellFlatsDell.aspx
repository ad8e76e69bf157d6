<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AdminSellFlatsDell.aspx.cs" Inherits="Admin_Admin_SellFlats_YX_AdminSellFlatsDell" %>
