<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ChengPinYingCai.aspx.cs" Inherits="ChengPinYingCai" %>
