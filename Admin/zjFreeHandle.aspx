<%@ Page Language="C#" AutoEventWireup="true" CodeFile="zjFreeHandle.aspx.cs" Inherits="Admin_zjFreeHandle" %>
