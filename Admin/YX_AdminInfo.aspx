<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_AdminInfo.aspx.cs" Inherits="Admin_YX_AdminInfo" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>服务器信息</title>
</head>
<body>
    <form id="form1" runat="server">
        <table width="100%" border="0" cellpadding="4" cellspacing="1" style="border: solid 1px #4A93CC">
            <tr>
                <td colspan="2" height="25" bgcolor="#8CBAE7"><b>服务器信息</b></td>
            </tr>
            <tr>
                <td width="200" align="right">服务器名称：</td>
                <td><asp:Label ID="SERVER_NAME" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">服务器计算机名：</td>
                <td><asp:Label ID="MachineName" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">服务器IP地址：</td>
                <td><asp:Label ID="LOCAL_ADDR" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">服务器端口：</td>
                <td><asp:Label ID="SERVER_PORT" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">服务器时间：</td>
                <td><asp:Label ID="ServerDateTime" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">服务器软件：</td>
                <td><asp:Label ID="SERVER_SOFTWARE" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">脚本超时时间(秒)：</td>
                <td><asp:Label ID="ScriptTimeout" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">站点物理路径：</td>
                <td><asp:Label ID="APPL_PHYSICAL_PATH" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">客户端运行环境：</td>
                <td><asp:Label ID="runtime" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">客户端操作系统：</td>
                <td><asp:Label ID="OS" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">客户端浏览器：</td>
                <td><asp:Label ID="ServerView" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">.NET 版本：</td>
                <td><asp:Label ID="netV" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">会话(Session)数：</td>
                <td><asp:Label ID="sessioncount" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">应用程序(Application)变量数：</td>
                <td><asp:Label ID="appcount" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">页面执行时间(毫秒)：</td>
                <td><asp:Label ID="fast" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td colspan="2" height="25" bgcolor="#8CBAE7"><b>组件支持情况</b></td>
            </tr>
            <tr>
                <td width="200" align="right">数据库(ADODB.RecordSet)：</td>
                <td><asp:Label ID="access" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">文件系统(Scripting.FileSystemObject)：</td>
                <td><asp:Label ID="fso" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">邮件(CDONTS.NewMail)：</td>
                <td><asp:Label ID="sendmail" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">JMail(JMail.SMTPMail)：</td>
                <td><asp:Label ID="jmail" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">LyfUpload(LyfUpload.UploadFile)：</td>
                <td><asp:Label ID="lyupload" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">ASPUpload(Persits.Upload)：</td>
                <td><asp:Label ID="aspupload" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">ASPEmail(Persits.MailSender)：</td>
                <td><asp:Label ID="aspemail" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td width="200" align="right">ASPCN上传(aspcn.Upload)：</td>
                <td><asp:Label ID="aspcn" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td align="right">其他组件：</td>
                <td><asp:TextBox ID="other" runat="server"></asp:TextBox>
                    <asp:Button ID="submit" runat="server" Text="检测" OnClick="submit_Click" />
                    <asp:Label ID="checkok" runat="server"></asp:Label></td>
            </tr>
        </table>
    </form>
</body>
</html>
