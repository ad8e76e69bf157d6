<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AddAgencyCompany.aspx.cs" Inherits="Member_AgencyCompany_YX_AddAgencyCompany" %>
