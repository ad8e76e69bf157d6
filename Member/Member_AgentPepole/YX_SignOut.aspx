<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_SignOut.aspx.cs" Inherits="Member_Member_AgentPepole_YX_SignOut" %>
