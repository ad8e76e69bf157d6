<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_DiChanZX.aspx.cs" Inherits="YX_DiChanZX" %>
