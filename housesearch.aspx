<%@ Page Language="C#" AutoEventWireup="true" CodeFile="housesearch.aspx.cs" Inherits="housesearch" %>
