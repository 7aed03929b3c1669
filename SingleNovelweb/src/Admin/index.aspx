<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="SingleNovel.web.Admin.index" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contain" runat="server">
<p>欢迎使用后台管理。</p>
</asp:Content>
