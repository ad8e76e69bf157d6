<%@ Page Language="C#" AutoEventWireup="true" CodeFile="WeekDiary.aspx.cs" Inherits="Member_SellFlats_WeekDiary" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>楼盘日志</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="760" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>楼盘日志</b>&nbsp;&nbsp;<a href="../Member_SellFlats/left.aspx">返回</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2">
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%" DataKeyNames="Diary_ID"
                    BackColor="White" BorderColor="#4A93CC" BorderStyle="Solid" BorderWidth="1px" CellPadding="3">
                    <Columns>
                        <asp:HyperLinkField DataNavigateUrlFields="Diary_ID" DataNavigateUrlFormatString="CalendarView.aspx?id={0}"
                            DataTextField="Diary_Title" HeaderText="标题" />
                        <asp:BoundField DataField="Diary_Address" HeaderText="地点" />
                        <asp:BoundField DataField="Diary_Startdate" HeaderText="日期" />
                        <asp:BoundField DataField="Diary_Startstime" HeaderText="时间" />
                        <asp:HyperLinkField DataNavigateUrlFields="Diary_ID" DataNavigateUrlFormatString="UpdateCalendar.aspx?id={0}"
                            Text="修改" HeaderText="操作" />
                    </Columns>
                    <RowStyle Height="25px" HorizontalAlign="Center" />
                    <HeaderStyle BackColor="#f1f2f5" />
                    <EmptyDataTemplate>
                        还没有日志
                    </EmptyDataTemplate>
                </asp:GridView>
            </td>
        </tr>
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>添加日志</b></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="100" align="right">标题：</td>
            <td>
                <asp:TextBox ID="biaoti" runat="server" Width="300"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="biaoti" ErrorMessage="请输入标题" Display="Dynamic"></asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">地点：</td>
            <td><asp:TextBox ID="adress" runat="server" Width="300"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">工程进度：</td>
            <td><asp:TextBox ID="jindu" runat="server" Width="300"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">开始日期：</td>
            <td>
                <asp:TextBox ID="rq" runat="server" Width="120"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="rq" ErrorMessage="请输入日期" Display="Dynamic"></asp:RequiredFieldValidator>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="rq" Operator="DataTypeCheck" Type="Date" ErrorMessage="日期格式不正确" Display="Dynamic"></asp:CompareValidator>
                结束日期：<asp:TextBox ID="jsrq" runat="server" Width="120"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">开始时间：</td>
            <td>
                <asp:TextBox ID="sj" runat="server" Width="120"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="sj" ErrorMessage="请输入时间" Display="Dynamic"></asp:RequiredFieldValidator>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="sj" ValidationExpression="\d{1,2}:\d{2}" ErrorMessage="时间格式为 时:分" Display="Dynamic"></asp:RegularExpressionValidator>
                结束时间：<asp:TextBox ID="jssj" runat="server" Width="120"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right" valign="top">内容：</td>
            <td><asp:TextBox ID="neirong" runat="server" TextMode="MultiLine" Rows="8" Width="400"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td></td>
            <td><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></td>
        </tr>
    </table>
    </form>
</body>
</html>
