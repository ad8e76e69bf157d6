<%@ Page Language="C#" AutoEventWireup="true" CodeFile="LouPanBaoMing.aspx.cs" Inherits="Member_Member_SellFlats_LouPanBaoMing" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>楼盘报名</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="760" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td height="30" bgcolor="#E6F1FB"><b>楼盘报名</b>&nbsp;&nbsp;<a href="left.aspx">返回</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%"
                    BackColor="White" BorderColor="#4A93CC" BorderStyle="Solid" BorderWidth="1px" CellPadding="3" DataKeyNames="Reg_ID">
                    <Columns>
                        <asp:BoundField DataField="Reg_Name" HeaderText="姓名" />
                        <asp:BoundField DataField="Reg_Sex" HeaderText="性别" />
                        <asp:BoundField DataField="Reg_Age" HeaderText="年龄" />
                        <asp:BoundField DataField="Reg_Handset" HeaderText="手机" />
                        <asp:BoundField DataField="Reg_Officetele" HeaderText="办公电话" />
                        <asp:BoundField DataField="Reg_Householdtele" HeaderText="家庭电话" />
                        <asp:BoundField DataField="Reg_Zip" HeaderText="邮编" />
                        <asp:BoundField DataField="Reg_Email" HeaderText="电子邮件" />
                        <asp:BoundField DataField="Reg_Adress" HeaderText="联系地址" />
                        <asp:BoundField DataField="Reg_Type1" HeaderText="报名方式" />
                        <asp:HyperLinkField DataNavigateUrlFields="Reg_ID" DataNavigateUrlFormatString="LouPanBaoMing.aspx?flag=del&a={0}"
                            Text="删除" HeaderText="操作" />
                    </Columns>
                    <RowStyle Height="25px" HorizontalAlign="Center" />
                    <HeaderStyle BackColor="#f1f2f5" />
                    <EmptyDataTemplate>
                        没有任何报名记录
                    </EmptyDataTemplate>
                </asp:GridView>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
