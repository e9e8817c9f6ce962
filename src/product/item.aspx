<%@ Page Language="C#" Inherits="SyriTia.product.item" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title><asp:Literal ID="litTitle" runat="server" /></title></head>
<body><form id="form1" runat="server">
<uc:header ID="header" runat="server" />
<uc:prodLeft ID="plId" runat="server" />
<div id="main"><h2><asp:Literal ID="litName" runat="server" /></h2>
<p>规格：<asp:Literal ID="litSize" runat="server" /></p>
<p>价格：<asp:Literal ID="litPrice" runat="server" /></p>
<p><asp:Image ID="imgPic" runat="server" /> <asp:Image ID="imgPic1" runat="server" /></p>
<div><asp:Literal ID="litDetail" runat="server" /></div></div>
<uc:footer ID="footer1" runat="server" />
</form></body></html>
