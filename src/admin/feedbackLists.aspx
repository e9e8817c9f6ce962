<%@ Page Language="C#" Inherits="SyriTia.admin.feedbackLists" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title>留言管理</title><script src="admin.js"></script></head>
<body><form id="form1" runat="server">
<p><asp:TextBox ID="txtSearch" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /> <asp:Label ID="lblErr" runat="server" ForeColor="Red" /></p>
<asp:GridView ID="gvFeedback" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="gvFeedback_Sorting" OnRowDataBound="gvFeedback_OnRowDataBound" EmptyDataText="暂无留言">
<Columns>
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkbSelect" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="id" HeaderText="编号" SortExpression="id" />
<asp:BoundField DataField="bname" HeaderText="姓名" SortExpression="bname" />
<asp:BoundField DataField="tel" HeaderText="电话" SortExpression="tel" />
<asp:BoundField DataField="email" HeaderText="邮箱" SortExpression="email" />
<asp:BoundField DataField="ip" HeaderText="IP" SortExpression="ip" />
<asp:BoundField DataField="bdate" HeaderText="日期" SortExpression="bdate" />
<asp:BoundField DataField="content" HeaderText="内容" SortExpression="content" />
<asp:HyperLinkField DataNavigateUrlFields="id" DataNavigateUrlFormatString="reply.aspx?id={0}" Text="回复" />
</Columns></asp:GridView>
<p><asp:CheckBox ID="chkbAll" runat="server" Text="全选" onclick="checkAll()" /> <asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" /></p>
<asp:Panel ID="pagerId" runat="server">
<asp:HyperLink ID="lnkfirst" runat="server" Text="首页" /> <asp:HyperLink ID="lnkprev" runat="server" Text="上一页" />
<asp:HyperLink ID="Lnknext" runat="server" Text="下一页" /> <asp:HyperLink ID="lnklast" runat="server" Text="尾页" />
第<asp:Label ID="lblCurPage" runat="server" />页/共<asp:Label ID="lblTotalPage" runat="server" />页 <asp:DropDownList ID="ddlPage" runat="server" />
</asp:Panel>
</form></body></html>
