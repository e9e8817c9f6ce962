<%@ Control Language="C#" Inherits="SyriTia.privates.pubitem.header" %>
<div id="header"><asp:Image ID="imgLogo" runat="server" /> <h1><asp:Literal ID="litName" runat="server" /></h1>
<a href="/">首页</a> | <a href="/aboutus.htm">关于我们</a> | <a href="/product/index.aspx">产品中心</a> | <a href="/contactus.htm">联系我们</a></div>
