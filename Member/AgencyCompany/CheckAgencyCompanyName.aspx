<%@ Page Language="C#" AutoEventWireup="true" CodeFile="CheckAgencyCompanyName.aspx.cs" Inherits="Member_AgencyCompany_CheckAgencyCompanyName" %>
