<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_Logout.aspx.cs" Inherits="YX_Logout" %>
