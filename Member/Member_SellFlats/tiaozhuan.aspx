<%@ Page Language="C#" AutoEventWireup="true" CodeFile="tiaozhuan.aspx.cs" Inherits="Member_Member_SellFlats_tiaozhuan" %>
