<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_Handle.aspx.cs" Inherits="Member_AgencyCompany_ShowShop_YX_Handle" %>
