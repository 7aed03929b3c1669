<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" CodeBehind="changepassword.aspx.cs" Inherits="SingleNovel.web.Admin.user.changepassword" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contain" runat="server">
<form id="Form1" runat="server">
<p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
<p>新密码：<asp:TextBox ID="txtPassWord" runat="server" TextMode="Password" /></p>
<p>确认密码：<asp:TextBox ID="txtConfirmPassWord" runat="server" TextMode="Password" /></p>
<p><asp:Button ID="btnEdit" runat="server" Text="修改" OnClick="btnEdit_Click" /></p>
</form>
</asp:Content>
