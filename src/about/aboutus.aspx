<%@ Page Language="C#" Inherits="SyriTia.about.aboutus" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title><asp:Literal ID="litTitle" runat="server" /></title></head>
<body><form id="form1" runat="server">
<uc:header ID="header" runat="server" />
<uc:prodLeft ID="plId" runat="server" />
<div id="main"><asp:Literal ID="litDetail" runat="server" /></div>
<uc:footer ID="footer1" runat="server" />
</form></body></html>
