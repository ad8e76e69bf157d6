<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_DelAdminUser.aspx.cs" Inherits="Admin_Admin_Member_YX_DelAdminUser" %>
