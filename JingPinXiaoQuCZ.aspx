<%@ Page Language="C#" AutoEventWireup="true" CodeFile="JingPinXiaoQuCZ.aspx.cs" Inherits="JingPinXiaoQuCZ" %>
