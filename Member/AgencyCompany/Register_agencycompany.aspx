<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Register_agencycompany.aspx.cs" Inherits="Member_AgencyCompany_Register_agencycompany" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>中介公司注册</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="600" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0" style="font-size:12px">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>中介公司注册</b>（<asp:Label ID="Label1" runat="server"></asp:Label>） <a href="Protocol_agencyCompany.aspx" target="_blank">中介公司注册协议</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="150" align="right">用户名：</td>
            <td><input type="text" id="txtUserName" name="txtUserName" maxlength="60" onblur="checkName(this.value)" /> <span id="nameInfo"></span></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">密码：</td>
            <td><input type="password" name="txtPassword" maxlength="30" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">会员类型：</td>
            <td><asp:RadioButtonList ID="list" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"></asp:RadioButtonList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">所在区域：</td>
            <td><asp:DropDownList ID="ddlArea" runat="server"></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">公司名称：</td>
            <td><input type="text" name="txtCompanyName" maxlength="20" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">公司全称：</td>
            <td><input type="text" name="txtDescription" maxlength="30" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">公司地址：</td>
            <td><input type="text" name="txtAddress" maxlength="30" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">联系人：</td>
            <td><input type="text" name="txtLinkMan" maxlength="20" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">手机：</td>
            <td><input type="text" name="txtMobile" maxlength="12" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">电话：</td>
            <td><input type="text" name="txtPhone" maxlength="11" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">总机：</td>
            <td><input type="text" name="txtPhoneZongJi" maxlength="13" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">电子邮件：</td>
            <td><input type="text" name="txtEmail" maxlength="50" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">门店数量：</td>
            <td><input type="text" name="txtShopCount" maxlength="5" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">成立时间：</td>
            <td><input type="text" name="txtBuildDate" maxlength="10" /></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2" align="center"><asp:ImageButton ID="dd" runat="server" ImageUrl="~/images/reg.gif" AlternateText="注册" OnClick="dd_Click" /></td>
        </tr>
    </table>
    </form>
    <script type="text/javascript">
    function checkName(name) {
        if (name == "" || !window.Member_AgencyCompany_Register_agencycompany) return;
        Member_AgencyCompany_Register_agencycompany.IsValidate_userNmae(name, function (res) { document.getElementById("nameInfo").innerHTML = res.value; });
    }
    </script>
</body>
</html>
