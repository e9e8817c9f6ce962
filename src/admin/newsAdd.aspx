<%@ Page Language="C#" Inherits="SyriTia.admin.newsAdd" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title>新闻</title></head>
<body><form id="form1" runat="server">
<p>标题：<asp:TextBox ID="txtTitle" runat="server" Columns="60" /></p>
<p>作者：<asp:TextBox ID="txtEditor" runat="server" /></p>
<p>内容：<asp:TextBox ID="txtIntro" runat="server" TextMode="MultiLine" Rows="12" Columns="60" /></p>
<p><asp:Button ID="btnAddNews" runat="server" Text="保存" OnClick="btnAddNews_Click" /> <asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
</form></body></html>
