<%@ Control Language="C#" AutoEventWireup="true" CodeFile="WebBottom.ascx.cs" Inherits="Controls_cylaRex_WebBottom" %>
<table width="100%" border="0" cellpadding="0" cellspacing="0">
    <tr>
        <td><%= ShouYeYouQingLianjie(34) %></td>
    </tr>
</table>
