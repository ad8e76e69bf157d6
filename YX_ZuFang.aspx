<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_ZuFang.aspx.cs" Inherits="YX_ZuFang" %>
