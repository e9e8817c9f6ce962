<%@ Control Language="C#" Inherits="SyriTia.admin.left" %>
<ul>
<li><a href="products.aspx" target="main">产品管理</a></li>
<li><a href="feedbackLists.aspx" target="main">留言管理</a></li>
<li><a href="newsLists.aspx" target="main">新闻管理</a></li>
<li><a href="newsAdd.aspx" target="main">添加新闻</a></li>
<li><a href="adminor.aspx" target="main">管理员</a></li>
<li><a href="modifyPwd.aspx" target="main">修改密码</a></li>
<li><a href="LoginOut.aspx" target="_top">退出</a></li>
</ul>
