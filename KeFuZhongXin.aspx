<%@ Page Language="C#" AutoEventWireup="true" CodeFile="KeFuZhongXin.aspx.cs" Inherits="KeFuZhongXin" %>
