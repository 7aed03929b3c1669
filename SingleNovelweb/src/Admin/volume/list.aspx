<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" CodeBehind="list.aspx.cs" Inherits="SingleNovel.web.Admin.volume.list" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contain" runat="server">
<p><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="edit.aspx?Action=Add">添加分卷</asp:HyperLink></p>
<table>
<tr><th>ID</th><th>分卷名称</th><th>操作</th></tr>
<% if (VolumeList != null) foreach (var v in VolumeList) { %>
<tr><td><%= v.VID %></td><td><%: v.VName %></td><td><a href="edit.aspx?Action=Edit&amp;vid=<%= v.VID %>">编辑</a> <a href="edit.aspx?Action=Delete&amp;vid=<%= v.VID %>">删除</a></td></tr>
<% } %>
</table>
</asp:Content>
