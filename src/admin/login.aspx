<%@ Page Language="C#" Inherits="SyriTia.admin.login" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title><asp:Literal ID="litTitle" runat="server" /></title></head>
<body><form id="form1" runat="server">
<p>用户名：<asp:TextBox ID="txtAdmin" runat="server" /></p>
<p>密　码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></p>
<p><asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" /> <asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
</form></body></html>
