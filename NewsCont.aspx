<%@ Page Language="C#" AutoEventWireup="true" CodeFile="NewsCont.aspx.cs" Inherits="NewsCont" %>
