<%@ Page Title="" Language="C#" MasterPageFile="~/Member/Member_User/MasterPage.master" AutoEventWireup="true" CodeFile="AddContacts.aspx.cs" Inherits="Member_Member_User_AddContacts" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table align="center" width="100%" border="0" cellpadding="2" cellspacing="1" bgcolor="#0D80C4">
        <tr bgcolor="#FFFFFF">
            <td align="right" width="100">姓名</td>
            <td align="left"><asp:TextBox ID="txtName" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请输入姓名"></asp:RequiredFieldValidator></td>
            <td align="right" width="100">性别</td>
            <td align="left"><asp:RadioButtonList ID="rbtnlSex" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Selected="True">男</asp:ListItem><asp:ListItem>女</asp:ListItem></asp:RadioButtonList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">身份证号</td>
            <td align="left"><asp:TextBox ID="txtSFZH" runat="server"></asp:TextBox></td>
            <td align="right">所在城市</td>
            <td align="left"><asp:TextBox ID="txtCityName" runat="server"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">工作单位</td>
            <td align="left"><asp:TextBox ID="txtCompanyName" runat="server"></asp:TextBox></td>
            <td align="right">部门</td>
            <td align="left"><asp:TextBox ID="txtCompanyPart" runat="server"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">职务</td>
            <td align="left"><asp:TextBox ID="txtUserDuty" runat="server"></asp:TextBox></td>
            <td align="right">类别</td>
            <td align="left"><asp:RadioButtonList ID="rbtnlType" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Selected="True">客户</asp:ListItem><asp:ListItem>朋友</asp:ListItem><asp:ListItem>同事</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:RadioButtonList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">手机</td>
            <td align="left"><asp:TextBox ID="txtMphone" runat="server" MaxLength="13"></asp:TextBox></td>
            <td align="right">办公电话</td>
            <td align="left"><asp:TextBox ID="txtWPhone" runat="server" MaxLength="13"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">家庭电话</td>
            <td align="left"><asp:TextBox ID="txtHPhone" runat="server" MaxLength="13"></asp:TextBox></td>
            <td align="right">传真</td>
            <td align="left"><asp:TextBox ID="txtFax" runat="server" MaxLength="13"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">电子邮件</td>
            <td align="left"><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox></td>
            <td align="right">QQ</td>
            <td align="left"><asp:TextBox ID="txtQQ" runat="server" MaxLength="10"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">MSN</td>
            <td align="left"><asp:TextBox ID="txtMSN" runat="server"></asp:TextBox></td>
            <td align="right">个人主页</td>
            <td align="left"><asp:TextBox ID="txtURL" runat="server"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">联系地址</td>
            <td align="left" colspan="3"><asp:TextBox ID="txtAddress" runat="server" Width="300px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">备注</td>
            <td align="left" colspan="3"><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Width="400px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">排序</td>
            <td align="left" colspan="3"><asp:TextBox ID="txtOrderBy" runat="server" Width="40px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="4" align="center"><asp:Button ID="btnSure" runat="server" Text="添加联系人" OnClick="btnSure_Click" /></td>
        </tr>
    </table>
</asp:Content>
