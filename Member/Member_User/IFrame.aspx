<%@ Page Title="" Language="C#" MasterPageFile="~/Member/Member_User/MasterPage.master" AutoEventWireup="true" CodeFile="IFrame.aspx.cs" Inherits="Member_Member_User_IFrame" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%" border="0" cellpadding="0" cellspacing="0">
        <tr>
            <td>
                <iframe name="IFrame" src="../Member_AgentPepole/userindex.aspx" width="100%" height="500" frameborder="0"></iframe>
            </td>
        </tr>
    </table>
</asp:Content>
