<%@ Page Language="C#" AutoEventWireup="true" CodeFile="DetailChuZu.aspx.cs" Inherits="DetailChuZu" %>
