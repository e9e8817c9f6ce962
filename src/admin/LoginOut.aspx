<%@ Page Language="C#" Inherits="SyriTia.admin.LoginOut" %>
