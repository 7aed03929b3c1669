<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" CodeBehind="list.aspx.cs" Inherits="SingleNovel.web.Admin.comment.list" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contain" runat="server">
<table>
<tr><th>评论者</th><th>日期</th><th>内容</th><th>操作</th></tr>
<% foreach (var c in GetAllCommentList()) { %>
<tr><td><%= c.CUserName %></td><td><%= c.CAddDate %></td><td><%= c.CContent %></td><td><a href="edit.aspx?Action=Edit&amp;id=<%= c.CID %>">编辑</a> <a href="edit.aspx?Action=Delete&amp;id=<%= c.CID %>">删除</a></td></tr>
<% } %>
</table>
<p><%= pagestring %></p>
</asp:Content>
