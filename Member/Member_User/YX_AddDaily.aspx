<%@ Page Title="" Language="C#" MasterPageFile="~/Member/Member_User/MasterPage.master" AutoEventWireup="true" CodeFile="YX_AddDaily.aspx.cs" Inherits="Member_Member_User_YX_AddDaily" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table align="center" width="100%" border="0" cellpadding="2" cellspacing="1" bgcolor="#0D80C4">
        <tr bgcolor="#FFFFFF">
            <td align="right" width="100">主题</td>
            <td align="left"><asp:TextBox ID="txtTitle" runat="server" Width="300px" MaxLength="100"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTitle" ErrorMessage="请输入主题"></asp:RequiredFieldValidator></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">地点</td>
            <td align="left"><asp:TextBox ID="txtAddress" runat="server" Width="300px" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">开始时间</td>
            <td align="left"><asp:TextBox ID="txtStartTime" runat="server" Width="100px"></asp:TextBox>
                <asp:DropDownList ID="ddlStart" runat="server"></asp:DropDownList>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtStartTime" ErrorMessage="请输入开始日期"></asp:RequiredFieldValidator></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">结束时间</td>
            <td align="left"><asp:TextBox ID="txtEndTime" runat="server" Width="100px"></asp:TextBox>
                <asp:DropDownList ID="ddlEnd" runat="server"></asp:DropDownList>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtEndTime" ErrorMessage="请输入结束日期"></asp:RequiredFieldValidator></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">进度</td>
            <td align="left"><asp:DropDownList ID="ddlJindu" runat="server">
                <asp:ListItem>未开始</asp:ListItem><asp:ListItem>进行中</asp:ListItem><asp:ListItem>已完成</asp:ListItem></asp:DropDownList></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td align="right">内容</td>
            <td align="left"><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Width="400px" Height="80px"></asp:TextBox></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td colspan="2" align="center"><asp:Button ID="btnSure" runat="server" Text="添加日程" OnClick="btnSure_Click" /></td>
        </tr>
    </table>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataSourceID="SqlDataSource1" Width="100%" CellPadding="3" BackColor="White" BorderColor="#0D80C4">
        <Columns>
            <asp:BoundField HeaderText="主题" DataField="PR_Title" />
            <asp:BoundField HeaderText="地点" DataField="PR_Address" />
            <asp:BoundField HeaderText="日期" DataField="PR_StartTime" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
            <asp:BoundField HeaderText="开始" DataField="PR_StartDate" DataFormatString="{0:H:mm}" HtmlEncode="false" />
            <asp:BoundField HeaderText="结束" DataField="PR_EndDate" DataFormatString="{0:H:mm}" HtmlEncode="false" />
            <asp:BoundField HeaderText="进度" DataField="PR_Rate" />
        </Columns>
        <EmptyDataTemplate>还没有日程安排</EmptyDataTemplate>
    </asp:GridView>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRex %>"
        SelectCommand="select PR_Title, PR_Address, PR_StartTime, PR_StartDate, PR_EndDate, PR_Rate from YX_Program where User_ID=@User_ID order by PR_StartTime, PR_StartDate">
        <SelectParameters><asp:ProfileParameter Name="User_ID" PropertyName="U_ID" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
