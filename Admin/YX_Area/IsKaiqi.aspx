<%@ Page Language="C#" AutoEventWireup="true" CodeFile="IsKaiqi.aspx.cs" Inherits="Admin_YX_Area_IsKaiqi" %>
