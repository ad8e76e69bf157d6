<%@ Page Language="C#" AutoEventWireup="true" CodeFile="~/PingDao/YX_DetailNew.aspx.cs" Inherits="PingDao_YX_DetailNew" %>
