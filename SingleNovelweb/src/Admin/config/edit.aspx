<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" CodeBehind="edit.aspx.cs" Inherits="SingleNovel.web.Admin.config.edit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contain" runat="server">
<form id="form1" runat="server">
<p>小说名称：<asp:TextBox ID="txtBookName" runat="server" /></p>
<p>小说标签：<asp:TextBox ID="txtBookSubject" runat="server" /></p>
<p>小说作者：<asp:TextBox ID="txtBookAuthor" runat="server" /></p>
<p>关键词：<asp:TextBox ID="txtBookKeywords" runat="server" /></p>
<p>小说描述：<asp:TextBox ID="txtBookDescription" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></p>
<p>小说状态：<asp:TextBox ID="txtBookStatus" runat="server" /></p>
<p><asp:CheckBox ID="chkIsEnableVolume" runat="server" Text="开启分卷" /></p>
<p><asp:CheckBox ID="chkIsEnableComment" runat="server" Text="开启评论" /></p>
<p><asp:Button ID="btnEdit" runat="server" Text="保存" OnClick="btnEdit_Click" /></p>
</form>
</asp:Content>
