<%@ Application Codebehind="Global.asax.cs" Inherits="SingleNovel.web.Global" Language="C#" %>
