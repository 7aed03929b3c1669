<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" CodeBehind="edit.aspx.cs" Inherits="SingleNovel.web.Admin.book.edit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contain" runat="server">
<form id="Form1" runat="server">
<p><asp:DropDownList ID="DropDownListVolume" runat="server" /></p>
<p>标题：<asp:TextBox ID="txtTitle" runat="server" /></p>
<p>内容：<asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="20" Columns="80" /></p>
<p><asp:Button ID="btnButton" runat="server" Text="提交" OnClick="btnButton_Click" /></p>
</form>
</asp:Content>
