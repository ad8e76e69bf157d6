<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_Setstat.aspx.cs" Inherits="Admin_YX_Setstat" %>
