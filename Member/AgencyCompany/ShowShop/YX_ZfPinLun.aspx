<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_ZfPinLun.aspx.cs" Inherits="Member_AgencyCompany_ShowShop_YX_ZfPinLun" %>
