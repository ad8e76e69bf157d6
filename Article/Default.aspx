<%@ Page Language="C#" AutoEventWireup="true" CodeFile="~/PingDao/WenZhangPingDao.aspx.cs" Inherits="PingDao_WenZhangPingDao" %>
