<%@ Page Language="C#" AutoEventWireup="true" CodeFile="zjValidate.aspx.cs" Inherits="Admin_zjValidate" %>
