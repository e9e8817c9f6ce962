<%@ Page Language="C#" Inherits="SyriTia.admin.adminor" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title>管理员</title></head>
<body><table><tr><th>管理员</th><th>级别</th><th></th></tr>
<asp:Repeater ID="rptAdmin" runat="server"><ItemTemplate>
<tr><td><%# Eval("admin") %></td><td><%# Eval("rank") %></td><td><a href="modifyPwd.aspx?id=<%# Server.UrlEncode(Eval("admin").ToString()) %>">修改</a></td></tr>
</ItemTemplate></asp:Repeater></table>
</body></html>
