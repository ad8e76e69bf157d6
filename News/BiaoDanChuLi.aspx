<%@ Page Language="C#" AutoEventWireup="true" CodeFile="BiaoDanChuLi.aspx.cs" Inherits="News_BiaoDanChuLi" %>
