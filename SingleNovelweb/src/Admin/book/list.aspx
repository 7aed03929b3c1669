<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" CodeBehind="list.aspx.cs" Inherits="SingleNovel.web.Admin.book.list" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contain" runat="server">
<p><a href="edit.aspx?Action=Add">添加章节</a></p>
<table>
<tr><th>ID</th><th>标题</th><th>分卷</th><th>阅读</th><th>日期</th><th>操作</th></tr>
<% foreach (var b in new SingleNovel.bll.BookBll().GetAllBook()) { %>
<tr><td><%= b.ID %></td><td><%: b.Title %></td><td><%= b.VID %></td><td><%= b.Hits %></td><td><%= b.AddDate %></td><td><a href="edit.aspx?Action=Edit&amp;bookid=<%= b.ID %>">编辑</a></td></tr>
<% } %>
</table>
</asp:Content>
