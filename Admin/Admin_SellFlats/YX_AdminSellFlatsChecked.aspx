<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AdminSellFlatsChecked.aspx.cs" Inherits="Admin_Admin_SellFlats_YX_AdminSellFlatsChecked" %>
