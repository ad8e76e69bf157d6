<%@ Page Language="C#" AutoEventWireup="true" CodeFile="NewLouPan.aspx.cs" Inherits="Member_SellFlats_NewLouPan" %>
