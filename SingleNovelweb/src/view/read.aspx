<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="read.aspx.cs" Inherits="SingleNovel.web.view.read" %>
