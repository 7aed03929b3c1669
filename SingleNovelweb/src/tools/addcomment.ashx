<%@ WebHandler Language="C#" CodeBehind="addcomment.ashx.cs" Class="SingleNovel.web.tools.addcomment" %>
