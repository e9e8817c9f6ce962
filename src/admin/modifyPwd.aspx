<%@ Page Language="C#" Inherits="SyriTia.admin.modifyPwd" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title>修改密码</title></head>
<body><form id="form1" runat="server">
<asp:Panel ID="paMsg" runat="server" Visible="false">您没有权限修改该管理员！</asp:Panel>
<dl id="dlAdmin" runat="server">
<dt>管理员：</dt><dd><asp:Label ID="lblName" runat="server" /></dd>
<dt id="dtOldPwd" runat="server" visible="false">旧密码：</dt><dd id="ddOldPwd" runat="server" visible="false"><asp:TextBox ID="txtOldPwd" runat="server" TextMode="Password" /></dd>
<dt>新密码：</dt><dd><asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></dd>
<dt id="dtRank" runat="server" visible="false">级别：</dt><dd id="ddRank" runat="server" visible="false"><asp:DropDownList ID="ddlRank" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem></asp:DropDownList></dd>
<dd><asp:Button ID="btnModifyPwd" runat="server" Text="修改" OnClick="btnModifyPwd_Click" /> <asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></dd>
</dl>
<asp:Label ID="lblAdmin" runat="server" Visible="false" /><asp:Label ID="lblRank" runat="server" Visible="false" />
</form></body></html>
