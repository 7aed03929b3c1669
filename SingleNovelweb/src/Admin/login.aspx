<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="SingleNovel.web.Admin.login" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>管理员登录</title>
</head>
<body>
<form id="Form1" runat="server">
<p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
<p>密码：<asp:TextBox ID="txtPassWord" runat="server" TextMode="Password" /></p>
<p><asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" /></p>
</form>
</body>
</html>
