<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_Upfile5.aspx.cs" Inherits="Admin_Ad_YX_Upfile5" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>上传图片</title>
</head>
<body style="margin: 0">
    <form id="form1" runat="server">
        <asp:FileUpload ID="FileUpload1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" />
    </form>
</body>
</html>
