<%@ Page Language="C#" AutoEventWireup="true" CodeFile="GradeManage.aspx.cs" Inherits="Admin_Admin_Intermediary_GradeManage" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>会员等级管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td height="25"><b>会员等级管理</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    <asp:GridView ID="gv" runat="server" AutoGenerateColumns="False" DataKeyNames="id" Width="100%"
                        OnRowDeleting="GridView1_RowDeleting" OnSelectedIndexChanged="gv_SelectedIndexChanged">
                        <Columns>
                            <asp:BoundField DataField="gradename" HeaderText="等级名称" />
                            <asp:BoundField DataField="gradeType" HeaderText="会员类型" />
                            <asp:TemplateField HeaderText="注册表单">
                                <ItemTemplate>
                                    <a href='SetRegisterForm.aspx?id=<%# Eval("id") %>&amp;isReg=<%# Convert.ToBoolean(Eval("isReg")) ? "Y" : "X" %>'><%# Convert.ToBoolean(Eval("isReg")) ? "设置注册表单" : "X"%></a>
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="注册需审核">
                                <ItemTemplate>
                                    <%# Convert.ToBoolean(Eval("isCheck")) ? "√" : "X"%>
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="操作">
                                <ItemTemplate>
                                    <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" Text="删除" OnClientClick="return confirm('确定删除吗？');"></asp:LinkButton>
                                </ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </asp:GridView>
                </td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    等级名称：<input type="text" name="AddName" maxlength="50" />
                    会员类型：<select name="gradeid">
                        <option value="1">个人会员</option>
                        <option value="2">中介公司</option>
                        <option value="3">楼盘</option>
                    </select>
                    <asp:CheckBox ID="chkForm" runat="server" Text="使用注册表单" />
                    <asp:CheckBox ID="chkReg" runat="server" Text="注册需审核" />
                    <asp:Button ID="btnAdd" runat="server" Text="添加等级" OnClick="btnAdd_Click" />
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
