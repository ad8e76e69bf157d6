<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_DelMaster.aspx.cs" Inherits="Admin_YX_DelMaster" %>
