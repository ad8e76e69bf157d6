<%@ Page Language="C#" AutoEventWireup="true" CodeFile="HeZuoDaiLi.aspx.cs" Inherits="HeZuoDaiLi" %>
