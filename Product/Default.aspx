<%@ Page Language="C#" AutoEventWireup="true" CodeFile="~/PingDao/ShopPingDao.aspx.cs" Inherits="PingDao_ShopPingDao" %>
