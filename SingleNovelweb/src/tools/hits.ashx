<%@ WebHandler Language="C#" CodeBehind="hits.ashx.cs" Class="SingleNovel.web.tools.hits" %>
