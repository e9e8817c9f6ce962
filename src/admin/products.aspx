<%@ Page Language="C#" Inherits="SyriTia.admin.products" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title>产品管理</title><script src="admin.js"></script></head>
<body><form id="form1" runat="server">
<p><asp:TextBox ID="txtSearch" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /> <asp:Label ID="lblErr" runat="server" ForeColor="Red" /></p>
<asp:GridView ID="gvProduct" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="gvProduct_Sorting" OnRowDataBound="gvProduct_OnRowDataBound" EmptyDataText="暂无产品">
<Columns>
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkbSelect" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="id" HeaderText="编号" SortExpression="id" />
<asp:BoundField DataField="pname" HeaderText="名称" SortExpression="pname" />
<asp:BoundField DataField="psize" HeaderText="规格" SortExpression="psize" />
<asp:BoundField DataField="price1" HeaderText="价格" SortExpression="price1" />
<asp:ImageField DataImageUrlField="pic" DataImageUrlFormatString="/upload/product/{0}" HeaderText="图片" />
<asp:BoundField DataField="viewnum" HeaderText="浏览" SortExpression="viewnum" />
<asp:BoundField DataField="adddate" HeaderText="日期" SortExpression="adddate" />
<asp:BoundField DataField="detail" HeaderText="详细" HtmlEncode="false" />
</Columns></asp:GridView>
<p><asp:CheckBox ID="chkbAll" runat="server" Text="全选" onclick="checkAll()" /> <asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" /></p>
<asp:Panel ID="pagerId" runat="server">
<asp:HyperLink ID="lnkfirst" runat="server" Text="首页" /> <asp:HyperLink ID="lnkprev" runat="server" Text="上一页" />
<asp:HyperLink ID="Lnknext" runat="server" Text="下一页" /> <asp:HyperLink ID="lnklast" runat="server" Text="尾页" />
第<asp:Label ID="lblCurPage" runat="server" />页/共<asp:Label ID="lblTotalPage" runat="server" />页 <asp:DropDownList ID="ddlPage" runat="server" />
</asp:Panel>
</form></body></html>
