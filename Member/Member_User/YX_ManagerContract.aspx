<%@ Page Title="" Language="C#" MasterPageFile="~/Member/Member_User/MasterPage.master" AutoEventWireup="true" CodeFile="YX_ManagerContract.aspx.cs" Inherits="Member_Member_User_YX_ManagerContract" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:cylaRexConnectionString2 %>"
        SelectCommand="select [LA_ID], [LA_CityName] as [S_AreaName],[LA_Name], [LA_Address] as [LA_PresentAddress], [LA_Duty] as [LA_Position], [LA_CompanyName], [LA_WorkPhone] as [LA_Tel], [LA_MobilePhone] as [LA_Mobile], [LA_Content] as [LA_Memo] from YX_TongXunLu where [U_ID]=@U_ID">
        <SelectParameters><asp:ProfileParameter Name="U_ID" PropertyName="U_ID" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <table width="660" align="center" border="0" cellpadding="0" cellspacing="0">
        <tr>
            <td height="25">
                <asp:Label ID="Label2" runat="server" ForeColor="Red"></asp:Label>
            </td>
        </tr>
        <tr>
            <td valign="top">
                <asp:GridView ID="GridView1" CssClass="CT" runat="server" AutoGenerateColumns="False"
                    AllowPaging="True" AllowSorting="True" Width="100%" PageSize="13" BackColor="White"
                    BorderColor="#4A93CC" BorderStyle="Solid" BorderWidth="1px" CellPadding="3" CellSpacing="2"
                    DataSourceID="SqlDataSource1" DataKeyNames="LA_ID">
                    <PagerSettings FirstPageText="首页" LastPageText="末页" NextPageText="下一页" PreviousPageText="上一页" />
                    <Columns>
                        <asp:TemplateField>
                            <HeaderTemplate>
                                选择
                            </HeaderTemplate>
                            <ItemTemplate>
                                &nbsp;&nbsp;<asp:CheckBox ID="CheckBox1" runat="server" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:HyperLinkField DataNavigateUrlFields="LA_ID" DataNavigateUrlFormatString="YX_UpdateContract.aspx?LA_ID={0}"
                            DataTextField="LA_Name" HeaderText="姓名" >
                            <ItemStyle HorizontalAlign="Center" Width="80px" />
                        </asp:HyperLinkField>
                        <asp:BoundField DataField="S_AreaName" HeaderText="片区名称" SortExpression="S_AreaName">
                            <ItemStyle Width="80px" HorizontalAlign="Center" />
                            <HeaderStyle Width="150px" />
                        </asp:BoundField>
                        <asp:BoundField DataField="LA_PresentAddress" HeaderText="现住址" SortExpression="LA_PresentAddress">
                            <ItemStyle Width="80px" HorizontalAlign="Center" />
                            <HeaderStyle Width="100px" />
                        </asp:BoundField>
                        <asp:BoundField DataField="LA_Position" HeaderText="职务" SortExpression="LA_Position">
                            <ItemStyle Width="100px" HorizontalAlign="Center" />
                            <HeaderStyle Width="100px" />
                        </asp:BoundField>
                        <asp:BoundField DataField="LA_CompanyName" HeaderText="工作单位" SortExpression="LA_CompanyName">
                            <ItemStyle Width="100px" HorizontalAlign="Center" />
                            <HeaderStyle Width="80px" />
                        </asp:BoundField>
                        <asp:BoundField DataField="LA_Tel" HeaderText="办公电话" SortExpression="LA_Tel">
                            <ItemStyle Width="80px" HorizontalAlign="Center" />
                            <HeaderStyle Width="100px" />
                        </asp:BoundField>
                        <asp:BoundField DataField="LA_Mobile" HeaderText="手机" SortExpression="LA_Mobile">
                            <ItemStyle Width="100px" HorizontalAlign="Center" />
                            <HeaderStyle Width="100px" />
                        </asp:BoundField>
                        <asp:BoundField DataField="LA_Memo" HeaderText="备注" SortExpression="LA_Memo">
                            <ItemStyle Width="100px" HorizontalAlign="Center" />
                            <HeaderStyle Width="80px" />
                        </asp:BoundField>
                    </Columns>
                    <RowStyle Height="25px" HorizontalAlign="Center" />
                    <FooterStyle BackColor="#0066FF" />
                    <HeaderStyle Height="10" BackColor="#f1f2f5" BorderStyle="Solid" BorderWidth="1" BorderColor="#666666" ForeColor="Blue" />
                    <EmptyDataTemplate>
                        没有任何记录
                    </EmptyDataTemplate>
                    <PagerStyle Height="25px" HorizontalAlign="Center" ForeColor="#0066FF" />
                </asp:GridView>
                <table width="658">
                    <tr>
                        <td width="46" align="center">
                            <input id="Checkbox2" type="checkbox" onclick="CheckBox2_CheckedChanged()" />
                        </td>
                        <td width="908">
                            <div align="left">
                                全选
                                <asp:Button ID="Button1" runat="server" OnClick="Button1_Click" Text="删除" />
                            </div>
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
    </table>
    <script type="text/javascript">
  function CheckBox2_CheckedChanged() 
   {
   eval("this.form"+"."+
   "<%=GridView1.UniqueID %>"+"_"+'ctl00_CheckBox1').checked="checked";
   

var GridView1=window.document.getElementById("<%=GridView1.ClientID %>"); 
for(var i=1;i<GridView1.rows.length;i++)
{
 obj=GridView1.rows[i].cells[0].getElementsByTagName("input")[0];
 if (obj.tagName=="INPUT"&&obj.type=="checkbox"){ 
   if (!obj.disabled){
       if (window.document.forms[0].Checkbox2.checked) 
      {  
    obj.checked=true;
 }
     else{
    obj.checked=false;
    } 
          } 
                
       } 
  
    
    
  } 
   } 
  
    </script>
</asp:Content>
