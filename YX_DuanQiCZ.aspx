<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_DuanQiCZ.aspx.cs" Inherits="YX_DuanQiCZ" %>
