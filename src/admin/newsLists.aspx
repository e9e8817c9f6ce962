<%@ Page Language="C#" Inherits="SyriTia.admin.newsLists" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title>新闻管理</title></head>
<body><p><a href="newsAdd.aspx">添加新闻</a></p>
<ul><asp:Repeater ID="rptNews" runat="server"><ItemTemplate>
<li><a href="newsAdd.aspx?id=<%# Eval("newsid") %>"><%# Eval("newsname") %></a> <%# Eval("adddate") %></li>
</ItemTemplate></asp:Repeater></ul>
</body></html>
