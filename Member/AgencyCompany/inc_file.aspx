<%@ Page Language="C#" AutoEventWireup="true" CodeFile="inc_file.aspx.cs" Inherits="Member_AgencyCompany_inc_file" %>
