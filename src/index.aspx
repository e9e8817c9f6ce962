<%@ Page Language="C#" Inherits="SyriTia.index" %>
<%@ OutputCache Duration="600" VaryByParam="none" VaryByCustom="Index_Slide" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title><asp:Literal ID="litTitle" runat="server" /></title></head>
<body>
<uc:header ID="header" runat="server" />
<div id="slide"><asp:Repeater ID="rptSlide" runat="server"><ItemTemplate>
<a href="<%# Eval("url") %>"><img src="<%# SyriTia.Global.logoImgPath + Eval("imagepath") %>" title="<%# Eval("itemname") %>" /></a>
</ItemTemplate></asp:Repeater></div>
<div id="main"><asp:HyperLink ID="hlIndex" runat="server" />
<ul><asp:Repeater ID="rptNews" runat="server"><ItemTemplate>
<li><a href="/news/<%# Eval("newsid") %>.htm"><%# Eval("newsname") %></a></li>
</ItemTemplate></asp:Repeater></ul></div>
<uc:footer ID="footer1" runat="server" />
</body></html>
