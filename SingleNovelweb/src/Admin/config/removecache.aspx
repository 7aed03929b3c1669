<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" CodeBehind="removecache.aspx.cs" Inherits="SingleNovel.web.Admin.config.removecache" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contain" runat="server">
<form id="form1" runat="server">
<p><asp:Button ID="btnClearCache" runat="server" Text="清除缓存" OnClick="btnClearCache_Click" /></p>
<p><asp:TextBox ID="msg" runat="server" TextMode="MultiLine" Rows="10" Columns="60" /></p>
</form>
</asp:Content>
