<%@ Page Language="C#" Inherits="SyriTia.admin.index" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title><asp:Literal ID="litTitle" runat="server" /></title></head>
<body><form id="form1" runat="server">
<table width="100%"><tr><td width="160" valign="top"><uc:left ID="leftId" runat="server" /></td>
<td><iframe name="main" src="feedbackLists.aspx" width="100%" height="600" frameborder="0"></iframe></td></tr></table>
</form></body></html>
