<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" CodeBehind="edit.aspx.cs" Inherits="SingleNovel.web.Admin.link.edit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contain" runat="server">
<form id="Form1" runat="server">
<p>网站名称：<asp:TextBox ID="txtSiteName" runat="server" /></p>
<p>网站地址：<asp:TextBox ID="txtSiteUrl" runat="server" /></p>
<p>排序：<asp:TextBox ID="txtSort" runat="server" /></p>
<p>联系方式：<asp:TextBox ID="txtContact" runat="server" /></p>
<p><asp:Button ID="btnButton" runat="server" Text="提交" OnClick="btnButton_Click" /></p>
</form>
</asp:Content>
