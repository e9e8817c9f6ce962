<%@ Page Language="C#" Inherits="SyriTia.product.index" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title><asp:Literal ID="litTitle" runat="server" /></title></head>
<body><form id="form1" runat="server">
<uc:header ID="header" runat="server" />
<uc:prodLeft ID="plId" runat="server" />
<div id="main"><asp:Repeater ID="rptProduct" runat="server"><ItemTemplate>
<div class="product"><a href="/item/<%# Eval("id") %>.htm"><img src="<%# SyriTia.Global.imgPath + Eval("pic") %>" /><br /><%# Eval("pname") %></a></div>
</ItemTemplate></asp:Repeater><asp:Label ID="lblMsg" runat="server" /></div>
<uc:footer ID="footer1" runat="server" />
</form></body></html>
