<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" CodeBehind="edit.aspx.cs" Inherits="SingleNovel.web.Admin.volume.edit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contain" runat="server">
<form id="form1" runat="server">
<p>分卷名称：<asp:TextBox ID="txtVName" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" /></p>
</form>
</asp:Content>
