<%@ Page Language="C#" Inherits="SyriTia.news.item" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title><asp:Literal ID="litTitle" runat="server" /></title></head>
<body>
<uc:header ID="header" runat="server" />
<div id="main"><h2><asp:Literal ID="litName" runat="server" /></h2>
<p>作者：<asp:Literal ID="litEditor" runat="server" /> 日期：<asp:Literal ID="litDate" runat="server" /></p>
<div><asp:Literal ID="litContent" runat="server" /></div></div>
<uc:footer ID="footer1" runat="server" />
</body></html>
