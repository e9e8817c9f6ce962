<%@ Control Language="C#" Inherits="SyriTia.privates.pubitem.footer" %>
<div id="footer">Copyright &copy; <asp:Literal ID="litName" runat="server" /></div>
