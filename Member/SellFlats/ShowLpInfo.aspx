<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ShowLpInfo.aspx.cs" Inherits="Member_SellFlats_ShowLpInfo" %>
