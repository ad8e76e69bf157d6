<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ShopPingDao.aspx.cs" Inherits="PingDao_ShopPingDao" %>
