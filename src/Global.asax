<%@ Application Inherits="SyriTia.Global" Language="C#" %>
