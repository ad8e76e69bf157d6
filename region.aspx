<%@ Page Language="C#" AutoEventWireup="true" CodeFile="region.aspx.cs" Inherits="region" %><%=jieshu() %>
