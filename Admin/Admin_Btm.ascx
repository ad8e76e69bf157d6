<%@ Control Language="C#" AutoEventWireup="true" CodeFile="Admin_Btm.ascx.cs" Inherits="Admin_Admin_Btm" %>
<table width="100%" border="0" cellpadding="0" cellspacing="0">
    <tr>
        <td align="center" height="25">Copyright &copy; <%=Websitname %>&nbsp;&nbsp;页面执行时间：<asp:Label ID="Lab_time" runat="server"></asp:Label>毫秒</td>
    </tr>
</table>
