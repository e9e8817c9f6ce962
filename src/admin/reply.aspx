<%@ Page Language="C#" Inherits="SyriTia.admin.reply" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title>回复留言</title></head>
<body><form id="form1" runat="server">
<p>姓名：<asp:Label ID="lblName" runat="server" /> 电话：<asp:Label ID="lblTel" runat="server" /> 日期：<asp:Label ID="lblDate" runat="server" /></p>
<p>IP：<asp:Label ID="lblIpAddr" runat="server" /> 邮箱：<asp:Label ID="lblEmail" runat="server" /></p>
<p>内容：<asp:Label ID="lblContent" runat="server" /></p>
<p>回复：<asp:TextBox ID="txtReply" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></p>
<p><asp:Button ID="btnReply" runat="server" Text="回复" OnClick="btnReply_Click" /> <asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
</form></body></html>
