<%@ Page Language="C#" AutoEventWireup="true" CodeFile="zjuserDetailInfo.aspx.cs" Inherits="Admin_zjuserDetailInfo" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>中介公司详细信息</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td height="25" colspan="2"><b>中介公司详细信息</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td width="20%" align="right">用户名:</td>
                <td><asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">新密码:</td>
                <td><asp:TextBox ID="TextBox2" runat="server" TextMode="Password"></asp:TextBox> (不修改请留空)</td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">会员类型:</td>
                <td><asp:TextBox ID="TextBox3" runat="server"></asp:TextBox>
                    <select id="selType" onchange="if(this.selectedIndex>0)document.getElementById('TextBox3').value=this.value;"><option>请选择</option></select></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">公司名称:</td>
                <td><asp:TextBox ID="TextBox12" runat="server"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">审核:</td>
                <td><asp:CheckBox ID="CheckBox3" runat="server" Enabled="False" Text="不用审核" /> <asp:CheckBox ID="CheckBox1" runat="server" Text="审核通过" /></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">付费:</td>
                <td><asp:CheckBox ID="CheckBox4" runat="server" Enabled="False" Text="不用付费" /> <asp:CheckBox ID="CheckBox2" runat="server" Text="付费" />
                    <asp:Label ID="Label5" runat="server"></asp:Label><asp:TextBox ID="TextBox11" runat="server" ReadOnly="True" Width="60px"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">注册时间:</td>
                <td><asp:Label ID="Label1" runat="server"></asp:Label></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">审核时间:</td>
                <td><asp:Label ID="Label2" runat="server"></asp:Label></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">开始服务时间:</td>
                <td><asp:Label ID="Label3" runat="server"></asp:Label></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">服务到期时间:</td>
                <td><asp:Label ID="Label4" runat="server"></asp:Label></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">已发布条数:</td>
                <td>出售<asp:TextBox ID="TextBox5" runat="server" Width="40px"></asp:TextBox>
                    出租<asp:TextBox ID="TextBox6" runat="server" Width="40px"></asp:TextBox>
                    求购<asp:TextBox ID="TextBox7" runat="server" Width="40px"></asp:TextBox>
                    求租<asp:TextBox ID="TextBox8" runat="server" Width="40px"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td align="right">有效期(天):</td>
                <td><asp:TextBox ID="TextBox10" runat="server" ReadOnly="True" Width="60px"></asp:TextBox></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td colspan="2" align="center"><asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /></td>
            </tr>
        </table>
    </form>
    <script type="text/javascript">
        var res = Admin_zjuserDetailInfo.getString();
        if (res.value) {
            var sel = document.getElementById('selType'), names = res.value.split(',');
            for (var i = 0; i < names.length; i++) {
                if (names[i] != '') { sel.options[sel.options.length] = new Option(names[i], names[i]); }
            }
        }
    </script>
</body>
</html>
