<%@ Control Language="C#" Inherits="SyriTia.privates.pubitem.prodLeft" %>
<div id="left"><ul><asp:Literal ID="litClass" runat="server" /></ul>
<asp:TextBox ID="txtSearch" runat="server" /><asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></div>
