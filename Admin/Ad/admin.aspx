<%@ Page Language="C#" MasterPageFile="~/admin.master" AutoEventWireup="true" CodeFile="admin.aspx.cs" Inherits="ad_admin" Title="广告信息管理" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="98%" align="center" border="0" cellpadding="3" cellspacing="1" bgcolor="#8CBAE7">
        <tr bgcolor="#FFFFFF">
            <td>
                <asp:DataList ID="DataList1" runat="server" Width="100%" OnEditCommand="DataList1_EditCommand" OnDeleteCommand="DataList1_DeleteCommand"
                    OnCancelCommand="DataList1_CancelCommand" OnUpdateCommand="DataList1_UpdateCommand">
                    <HeaderTemplate>
                        <table width="100%" border="0" cellpadding="2" cellspacing="0">
                            <tr>
                                <td width="25%">图片地址</td>
                                <td width="20%">链接地址</td>
                                <td width="15%">说明文字</td>
                                <td width="10%">关键字</td>
                                <td width="10%">权重</td>
                                <td>操作</td>
                            </tr>
                        </table>
                    </HeaderTemplate>
                    <ItemTemplate>
                        <table width="100%" border="0" cellpadding="2" cellspacing="0">
                            <tr>
                                <td width="25%"><%# Eval("ImageUrl") %></td>
                                <td width="20%"><%# Eval("NavigateUrl") %></td>
                                <td width="15%"><%# Eval("AlternataText") %></td>
                                <td width="10%"><%# Eval("Keyword") %></td>
                                <td width="10%"><%# Eval("Impressions") %></td>
                                <td>
                                    <asp:LinkButton ID="editbtn" runat="server" CommandName="Edit" Text="编辑"></asp:LinkButton>
                                    <asp:LinkButton ID="delbtn" runat="server" CommandName="Delete" Text="删除" OnClientClick="return confirm('确定删除吗？');"></asp:LinkButton>
                                </td>
                            </tr>
                        </table>
                    </ItemTemplate>
                    <EditItemTemplate>
                        <table width="100%" border="0" cellpadding="2" cellspacing="0">
                            <tr>
                                <td width="25%"><asp:TextBox ID="tadadr" runat="server" Text='<%# Eval("ImageUrl") %>'></asp:TextBox></td>
                                <td width="20%"><asp:TextBox ID="tadurl" runat="server" Text='<%# Eval("NavigateUrl") %>'></asp:TextBox></td>
                                <td width="15%"><asp:TextBox ID="tadname" runat="server" Text='<%# Eval("AlternataText") %>'></asp:TextBox></td>
                                <td width="10%"><asp:TextBox ID="tadkey" runat="server" Width="60px" Text='<%# Eval("Keyword") %>'></asp:TextBox></td>
                                <td width="10%"><asp:TextBox ID="tadqz" runat="server" Width="40px" Text='<%# Eval("Impressions") %>'></asp:TextBox></td>
                                <td>
                                    <asp:LinkButton ID="updatebtn" runat="server" CommandName="Update" Text="更新"></asp:LinkButton>
                                    <asp:LinkButton ID="cancelbtn" runat="server" CommandName="Cancel" Text="取消"></asp:LinkButton>
                                </td>
                            </tr>
                        </table>
                    </EditItemTemplate>
                </asp:DataList>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>
                <asp:Button ID="addbtn" runat="server" Text="添加广告" OnClick="addbtn_Click1" />
                <a href="YX_CreateJS.aspx">生成广告JS</a>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td>
                <asp:Panel ID="Panel1" runat="server" Visible="False">
                    <table border="0" cellpadding="3" cellspacing="0">
                        <tr>
                            <td align="right">图片地址：</td>
                            <td>
                                <asp:TextBox ID="padadr" runat="server" Width="300px"></asp:TextBox>
                                <asp:LinkButton ID="uplink" runat="server" Text="上传图片" OnClick="uplink_Click"></asp:LinkButton>
                                <div id="div2" runat="server" visible="false">
                                    <asp:FileUpload ID="FileUpload1" runat="server" />
                                    <asp:Button ID="upimg" runat="server" Text="上传" OnClick="upimg_Click" />
                                    <asp:Image ID="Image1" runat="server" />
                                </div>
                            </td>
                        </tr>
                        <tr>
                            <td align="right">链接地址：</td>
                            <td><asp:TextBox ID="padurl" runat="server" Width="300px"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td align="right">说明文字：</td>
                            <td><asp:TextBox ID="padname" runat="server" Width="300px"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td align="right">关键字：</td>
                            <td><asp:TextBox ID="padkey" runat="server"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td align="right">权重：</td>
                            <td><asp:TextBox ID="padqz" runat="server" Width="40px"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td></td>
                            <td>
                                <asp:Button ID="addad" runat="server" Text="添加" OnClick="addad_Click" />
                                <asp:Button ID="Button1" runat="server" Text="取消" OnClick="Button1_Click" />
                            </td>
                        </tr>
                    </table>
                </asp:Panel>
            </td>
        </tr>
    </table>
</asp:Content>
