<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="volume.aspx.cs" Inherits="SingleNovel.web.view.volume" %>
