<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_CreateJS.aspx.cs" Inherits="Admin_Ad_YX_CreateJS" %>
