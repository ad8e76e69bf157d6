<%@ Page Language="C#" AutoEventWireup="true" CodeFile="delete.aspx.cs" Inherits="Member_AgencyCompany_ShowShop_delete" %>
