<%@ Page Language="C#" AutoEventWireup="true" CodeFile="editshenhe.aspx.cs" Inherits="Member_Member_User_editshenhe" %>
