<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_PinLun.aspx.cs" Inherits="Member_AgencyCompany_ShowShop_YX_PinLun" %>
