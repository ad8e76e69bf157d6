<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_DetailNew.aspx.cs" Inherits="PingDao_YX_DetailNew" %>
