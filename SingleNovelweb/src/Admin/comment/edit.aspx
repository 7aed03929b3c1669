<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" CodeBehind="edit.aspx.cs" Inherits="SingleNovel.web.Admin.comment.edit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contain" runat="server">
<form id="Form1" runat="server">
<p>评论者：<asp:TextBox ID="txtCUserName" runat="server" /></p>
<p>内容：<asp:TextBox ID="txtCContent" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></p>
<p><asp:Button ID="btnButton" runat="server" Text="提交" OnClick="btnButton_Click" /></p>
</form>
</asp:Content>
