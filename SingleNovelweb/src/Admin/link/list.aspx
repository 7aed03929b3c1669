<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" CodeBehind="list.aspx.cs" Inherits="SingleNovel.web.Admin.link.list" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contain" runat="server">
<p><a href="edit.aspx?Action=Add">添加友情链接</a></p>
<table>
<tr><th>ID</th><th>网站名称</th><th>网站地址</th><th>排序</th><th>联系方式</th><th>操作</th></tr>
<% foreach (var l in new SingleNovel.bll.LinkBll().GetAll()) { %>
<tr><td><%= l.ID %></td><td><%: l.SiteName %></td><td><%: l.SiteUrl %></td><td><%= l.Sort %></td><td><%: l.Contact %></td><td><a href="edit.aspx?Action=Edit&amp;id=<%= l.ID %>">编辑</a> <a href="edit.aspx?Action=Delete&amp;id=<%= l.ID %>">删除</a></td></tr>
<% } %>
</table>
</asp:Content>
