<%@ Page Language="C#" AutoEventWireup="true" CodeFile="jishijiting.aspx.cs" Inherits="jishijiting" %>
