<%@ Page Language="C#" AutoEventWireup="true" Src="Image.aspx.cs" Inherits="Include_Image" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
