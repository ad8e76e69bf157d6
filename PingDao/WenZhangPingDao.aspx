<%@ Page Language="C#" AutoEventWireup="true" CodeFile="WenZhangPingDao.aspx.cs" Inherits="PingDao_WenZhangPingDao" %>
