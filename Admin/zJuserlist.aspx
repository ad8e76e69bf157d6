<%@ Page Language="C#" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>中介公司管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
            <tr>
                <td height="25"><b>中介公司管理</b></td>
            </tr>
            <tr bgcolor="#FFFFFF">
                <td>
                    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="AC_ACID" DataSourceID="SqlDataSource1" Width="100%" EmptyDataText="对不起，暂时没有相关信息！">
                        <Columns>
                            <asp:BoundField DataField="AC_UserName" HeaderText="用户名" />
                            <asp:BoundField DataField="AC_ShopName" HeaderText="公司名称" />
                            <asp:BoundField DataField="AC_Type" HeaderText="会员类型" />
                            <asp:TemplateField HeaderText="审核">
                                <ItemTemplate><%# (bool)Eval("isCheck") ? "<a href='zjValidate.aspx?id=" + Eval("AC_ACID") + "' onclick='return confirm(\"确定要审核吗?\")'>" + ((bool)Eval("AC_CheckFlag") ? "<font color='red'>√</font>己审核" : "<font color='red'>×</font>未审核") + "</a>" : "【不用审核】" %></ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="付费">
                                <ItemTemplate><%# (bool)Eval("isFees") ? "<a href='zjFreeHandle.aspx?id=" + Eval("AC_ACID") + "&pay=true'>" + ((bool)Eval("AC_IsFees") ? "<font color='red'>√</font>己付费" : "<font color='red'>×</font>未付费") + "</a>" : "【免费】" %></ItemTemplate>
                            </asp:TemplateField>
                            <asp:BoundField DataField="AC_RegTime" HeaderText="注册时间" />
                            <asp:BoundField DataField="AC_StopSerTime" HeaderText="服务到期" />
                            <asp:HyperLinkField DataNavigateUrlFields="AC_ACID" DataNavigateUrlFormatString="zjuserDetailInfo1.aspx?id={0}" Text="详细" HeaderText="详细" />
                        </Columns>
                    </asp:GridView>
                    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
                        SelectCommand="select * from YX_AgencyCompanyRegInfo inner join PerGradeManage on YX_AgencyCompanyRegInfo.AC_Type=PerGradeManage.gradename where PerGradeManage.isFees=case @Flag when 'Indiv' then 1 else 0 end order by AC_ACID desc">
                        <SelectParameters>
                            <asp:QueryStringParameter Name="Flag" QueryStringField="Flag" Type="String" DefaultValue="Indiv" />
                        </SelectParameters>
                    </asp:SqlDataSource>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
