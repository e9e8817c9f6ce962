<%@ Page Language="C#" Inherits="SyriTia.about.contactus" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title><asp:Literal ID="litTitle" runat="server" /></title></head>
<body><form id="form1" runat="server">
<uc:header ID="header" runat="server" />
<div id="main">
<p>姓名：<asp:TextBox ID="txtName" runat="server" /></p>
<p>电话：<asp:TextBox ID="txtTel" runat="server" /></p>
<p>邮箱：<asp:TextBox ID="txtEmail" runat="server" /></p>
<p>留言：<asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="6" /></p>
<p><asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" /> <asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
</div>
<uc:footer ID="footer1" runat="server" />
</form></body></html>
