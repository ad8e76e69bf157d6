<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Personal_member_delete.aspx.cs" Inherits="Admin_Personal_member_controls_Personal_member_delete" %>
