<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Close.aspx.cs" Inherits="Close" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title><%=Title %></title>
    <meta name="keywords" content="<%=KeyWord %>" />
</head>
<body>
    <table width="760" align="center" border="0" cellpadding="0" cellspacing="0">
        <tr>
            <td align="center"><%=ShowWeb() %></td>
        </tr>
    </table>
</body>
</html>
