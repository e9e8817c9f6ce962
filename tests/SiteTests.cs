/*
 * Drives the running site end to end through Browser and checks the returned HTML, the landing URL
 * and, through Site.Sql, the database rows. As an xUnit class fixture, one Site serves every test
 * in the class, so all tests share one database: some add, edit or delete seeded rows, and some
 * read row counts when they run. Admin logs in a fresh Browser, Boxes counts grid rows by their
 * tick boxes, and Pages builds the pager text expected on page one.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace SyriTia.Tests;

public class SiteTests(Site site) : IClassFixture<Site>
{
    /// <summary>
    /// Sends the login button's name and value so the server runs that button's click; the returned
    /// Browser holds the session cookie, and its Url is index.aspx on success or login.aspx on
    /// refusal.
    /// </summary>
    private Browser Admin(string name = "admin", string pwd = "admin")
    {
        var browser = new Browser(site);
        browser.Get("/admin/login.aspx");
        browser.Post("txtAdmin", name, "txtPwd", pwd, "btnLogin", "登录");
        return browser;
    }

    /// <summary>
    /// Collects the names of the grid rows' tick boxes, e.g. "gvFeedback$ctl02$chkbSelect"; their
    /// count is the number of rows on the page, and posting a name with "on" ticks that row.
    /// </summary>
    private static string[] Boxes(string html) =>
        Regex.Matches(html, "name=\"(gv\\w+\\$ctl\\d+\\$chkbSelect)\"").Select(m => m.Groups[1].Value).ToArray();

    /// <summary>
    /// Total pages round up, e.g. 20 rows at 16 a page gives (20 + 15) / 16 = 2; the current page
    /// is always 1 here.
    /// </summary>
    private static string Pages(int rows, int pageSize) =>
        $"第<span id=\"lblCurPage\">1</span>页/共<span id=\"lblTotalPage\">{(rows + pageSize - 1) / pageSize}</span>页";

    [Fact]
    public void AboutUs_ShowsTheContentAndCategories_AndTheChosenCategorysSorts()
    {
        var browser = new Browser(site);
        string html = browser.Get("/aboutus.htm");
        Assert.Contains("<title>SyriTia</title>", html);
        Assert.Contains("<p>SyriTia 公司简介。</p>", html);
        Assert.Contains("<a href=\"/product/index.aspx?c=2\">水泵</a>", html);
        Assert.DoesNotContain("小型电机", html);
        // Once a category is chosen, its sort links carry both c and s.
        Assert.Contains("<a href=\"/product/index.aspx?c=1&s=2\">大型电机</a>", browser.Get("/aboutus.htm?c=1"));
    }

    [Fact]
    public void MissingPage_LandsOnTheErrorPage()
    {
        var browser = new Browser(site);
        browser.Get("/nothere.aspx");
        Assert.Equal("/privates/pubitem/error.htm", browser.Url.AbsolutePath);
    }

    [Fact]
    public void Home_ShowsTheSlidesTheHomePictureAndTheNews()
    {
        string html = new Browser(site).Get("/");
        Assert.Contains("<a href=\"/aboutus.htm\"><img src=\"/upload/image/slide1.jpg\" title=\"幻灯一\" /></a>", html);
        Assert.Contains("href=\"/product/index.aspx\"><img src=\"/upload/image/home.jpg\" alt=\"首页图\" /></a>", html);
        Assert.Contains("<a href=\"/news/1.htm\">开业新闻</a>", html);
    }

    [Fact]
    public void ContactUs_SavesTheMessage_NameAndContentRequired()
    {
        var browser = new Browser(site);
        browser.Get("/contactus.htm");
        Assert.Contains("姓名和留言内容必须填写！", browser.Post("txtName", "王五", "txtContent", " ", "btnSubmit", "提交"));
        Assert.Contains("感谢您的留言！", browser.Post("txtName", "王五", "txtTel", "123", "txtEmail", "w@example.com", "txtContent", "想买电机", "btnSubmit", "提交"));
        // bdate<>'' prints 1 when a date was stored; the ip is the loopback address because the
        // test client runs on the same machine.
        Assert.Equal("123|w@example.com|127.0.0.1|想买电机|1", site.Sql("Select tel,email,ip,content,bdate<>'' From book Where bname='王五'"));
    }

    [Fact]
    public void ProductList_ShowsTheCategorysOrTheSortsProducts()
    {
        var browser = new Browser(site);
        string html = browser.Get("/product/index.aspx?c=1");
        Assert.Contains("<a href=\"/item/1.htm\"><img src=\"/upload/product/a.jpg\" /><br />电机甲</a>", html);
        Assert.Contains("电机乙", html);
        Assert.DoesNotContain("水泵丙", html);
        html = browser.Get("/product/index.aspx?c=1&s=2");
        Assert.Contains("电机乙", html);
        Assert.DoesNotContain("电机甲", html);
        // Ten browsers request the same list at once, and each must still get the full list.
        Parallel.For(0, 10, i => Assert.Contains("电机乙", new Browser(site).Get("/product/index.aspx?c=1")));
    }

    [Fact]
    public void Search_FromTheMenu_ListsTheProductsWithAllTheWords_OrSaysNoneFound()
    {
        var browser = new Browser(site);
        browser.Get("/aboutus.htm");
        // The menu search box sits inside a naming container (plId$); spaces around and between
        // the words don't matter, and only a product with both words matches.
        string html = browser.Post("plId$txtSearch", " 电机 乙 ", "plId$btnSearch", "搜索");
        Assert.Equal("/product/search.aspx", browser.Url.AbsolutePath);
        Assert.Contains("电机乙", html);
        Assert.DoesNotContain("电机甲", html);
        Assert.Contains("没有找到相关产品！", browser.Get("/product/search.aspx?q=" + Uri.EscapeDataString("没有这个")));
    }

    [Fact]
    public void ProductPage_ShowsTheProductAndCountsTheVisit_AMissingIdSaysSo()
    {
        var browser = new Browser(site);
        string html = browser.Get("/item/1.htm");
        foreach (string part in new[] { "<h2>电机甲</h2>", "10kW", "99.5", "/upload/product/a.jpg", "/upload/product/a1.jpg", "<b>好电机</b>" })
        {
            Assert.Contains(part, html);
        }
        // One visit must leave the count at 1, so the seeded row starts at 0 and no other test may
        // open this product.
        Assert.Equal("1", site.Sql("Select viewnum From product Where id=1"));
        Assert.Contains("该产品不存在！", browser.Get("/item/999.htm"));
    }

    [Fact]
    public void NewsPage_ShowsTitleEditorDateAndContent()
    {
        string html = new Browser(site).Get("/news/1.htm");
        Assert.Contains("<h2>开业新闻</h2>", html);
        Assert.Contains("作者：张三 日期：12/10/2026 10:00:00", html);
        Assert.Contains("第一行<br />第二行", html);
    }

    [Fact]
    public void Login_OpensTheAdminHome_EmptyOrWrongRefused_LogoutEndsTheSession()
    {
        var browser = new Browser(site);
        browser.Get("/admin/feedbackLists.aspx");
        // Without a session, an admin page redirects to the login page.
        Assert.Equal("/admin/login.aspx", browser.Url.AbsolutePath);
        Assert.Contains("用户名和密码必须填写！", browser.Post("txtAdmin", "admin", "txtPwd", "", "btnLogin", "登录"));
        Assert.Contains("用户名或密码不正确！", browser.Post("txtAdmin", "admin", "txtPwd", "wrong", "btnLogin", "登录"));
        browser.Get("/admin/index.aspx");
        Assert.Equal("/admin/login.aspx", browser.Url.AbsolutePath);
        browser.Post("txtAdmin", "admin", "txtPwd", "admin", "btnLogin", "登录");
        Assert.Equal("/admin/index.aspx", browser.Url.AbsolutePath);
        // Logging out ends the session, so the next admin page redirects again.
        browser.Get("/admin/LoginOut.aspx");
        Assert.Equal("/admin/login.aspx", browser.Url.AbsolutePath);
        browser.Get("/admin/products.aspx");
        Assert.Equal("/admin/login.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public void AdminHome_ShowsTheMenuAndTheFrameItOpensIn()
    {
        string html = Admin().Html;
        Assert.Contains("<title>SyriTia</title>", html);
        foreach (string page in new[] { "products", "feedbackLists", "newsLists", "newsAdd", "adminor", "modifyPwd" })
        {
            Assert.Contains($"<a href=\"{page}.aspx\" target=\"main\">", html);
        }
        Assert.Contains("<a href=\"LoginOut.aspx\" target=\"_top\">", html);
        // Menu links open in the iframe named main, which starts on the feedback list.
        Assert.Contains("<iframe name=\"main\" src=\"feedbackLists.aspx\"", html);
    }

    [Fact]
    public void FeedbackList_Shows16APage_WithReplyLinks()
    {
        var browser = Admin();
        // Counted when the test runs, since other tests add and delete messages; page two must
        // then hold rows - 16 boxes, e.g. 18 rows leave 2.
        int rows = int.Parse(site.Sql("Select count(*) From book"));
        string html = browser.Get("/admin/feedbackLists.aspx");
        Assert.Equal(16, Boxes(html).Length);
        Assert.Contains(Pages(rows, 16), html);
        Assert.Contains("href=\"reply.aspx?id=", html);
        Assert.Contains("<a id=\"Lnknext\" href=\"feedbackLists.aspx?page=2\">", html);
        Assert.Equal(rows - 16, Boxes(browser.Get("/admin/feedbackLists.aspx?page=2")).Length);
    }

    [Fact]
    public void FeedbackList_SearchesThenSortsTheColumnBothWays()
    {
        var browser = Admin();
        browser.Get("/admin/feedbackLists.aspx");
        Assert.Equal(16, Regex.Matches(browser.Post("txtSearch", "visitor", "btnSearch", "搜索"), "<td>visitor").Count);
        // Mimics clicking the grid's bname header: the postback names the grid in __EVENTTARGET
        // and the sort in __EVENTARGUMENT, while the earlier search stays in force.
        string html = browser.Post("__EVENTTARGET", "gvFeedback", "__EVENTARGUMENT", "Sort$bname");
        // The first sort is descending and the second ascending, compared as text; with names
        // visitor10 to visitor26 at 16 a page, descending shows visitor26 down to visitor11 and
        // ascending visitor10 to visitor25, leaving visitor26 for page two. (.|\n)* lets the match
        // span lines.
        Assert.Matches("<td>visitor26</td>(.|\\n)*<td>visitor11</td>", html);
        html = browser.Post("__EVENTTARGET", "gvFeedback", "__EVENTARGUMENT", "Sort$bname");
        Assert.Matches("<td>visitor10</td>(.|\\n)*<td>visitor25</td>", html);
        Assert.DoesNotContain("visitor26", html);
    }

    [Fact]
    public void FeedbackList_DeletesTheTickedRows()
    {
        var browser = Admin();
        browser.Get("/admin/feedbackLists.aspx");
        string[] boxes = Boxes(browser.Post("txtSearch", "删除测试", "btnSearch", "搜索"));
        Assert.Single(boxes);
        // Ticks the one box and clicks delete in the same post.
        browser.Post(boxes[0], "on", "btnDel", "删除");
        Assert.Equal("0", site.Sql("Select count(*) From book Where bname='删除测试'"));
        // Searching for nothing restores the full list, still 16 a page.
        Assert.Equal(16, Boxes(browser.Post("txtSearch", "", "btnSearch", "搜索")).Length);
    }

    [Fact]
    public void Reply_ShowsTheMessage_SavesTheReply_EmptyRefused()
    {
        string id = site.Sql("Select id From book Where bname='李四'");
        var browser = Admin();
        string html = browser.Get("/admin/reply.aspx?id=" + id);
        Assert.Contains("<span id=\"lblContent\">想了解水泵</span>", html);
        Assert.Contains("<span id=\"lblTel\">-</span>", html);
        Assert.Contains("回复内容必须填写！", browser.Post("txtReply", " ", "btnReply", "回复"));
        // Success answers with a script sending the browser back to the list.
        Assert.Contains("location.href='feedbackLists.aspx'", browser.Post("txtReply", "已发报价", "btnReply", "回复"));
        Assert.Contains("已发报价</textarea>", browser.Get("/admin/reply.aspx?id=" + id));
    }

    [Fact]
    public void ProductsAdmin_Shows12APage_DeletesTheTickedRowsWithTheirPictures()
    {
        var browser = Admin();
        string html = browser.Get("/admin/products.aspx");
        Assert.Equal(12, Boxes(html).Length);
        Assert.Contains(Pages(int.Parse(site.Sql("Select count(*) From product")), 12), html);
        string[] boxes = Boxes(browser.Post("txtSearch", "待删", "btnSearch", "搜索"));
        Assert.Single(boxes);
        browser.Post(boxes[0], "on", "btnDel", "删除");
        Assert.Equal("0", site.Sql("Select count(*) From product Where pname='待删产品'"));
        // Deleting a product also removes its picture file, the gone.jpg that Site wrote into
        // upload/product.
        Assert.False(File.Exists(Path.Combine(site.Root, "upload", "product", "gone.jpg")));
        Assert.Equal(12, Boxes(browser.Post("txtSearch", "", "btnSearch", "搜索")).Length);
    }

    [Fact]
    public void News_AddsListsAndEdits_TitleAndContentRequired()
    {
        var browser = Admin();
        browser.Get("/admin/newsAdd.aspx");
        Assert.Contains("新闻标题必须填写！", browser.Post("txtTitle", " ", "txtIntro", "内容", "btnAddNews", "保存"));
        Assert.Contains("新闻内容必须填写！", browser.Post("txtTitle", "新品发布", "txtIntro", "", "btnAddNews", "保存"));
        // The editor field is optional; the newline is kept as stored, shown as <br /> on the
        // public page and raw in the edit box.
        string html = browser.Post("txtTitle", "新品发布", "txtEditor", "小编", "txtIntro", "第一段\n第二段", "btnAddNews", "保存");
        string id = site.Sql("Select newsid From news Where newsname='新品发布'");
        Assert.Contains($"<a href=\"newsAdd.aspx?id={id}\">新品发布</a>", html);
        Assert.Contains("第一段<br />第二段", new Browser(site).Get($"/news/{id}.htm"));
        Assert.Contains("第一段\n第二段</textarea>", browser.Get("/admin/newsAdd.aspx?id=" + id));
        // The edit page opened by id makes the same button update that item rather than add one.
        Assert.Contains("修改成功", browser.Post("txtTitle", "新品发布会", "txtEditor", "小编", "txtIntro", "改过", "btnAddNews", "保存"));
        Assert.Equal("新品发布会|改过|1", site.Sql($"Select newsname,newscontent,editdate<>'' From news Where newsid={id}"));
    }

    [Fact]
    public void ModifyPwd_OwnPassword_ChecksTheOldOne_ThenLogsOut()
    {
        // Changes this account's password for the rest of the shared fixture, so no other test may
        // log in as it.
        var browser = Admin("boss", "boss");
        browser.Get("/admin/modifyPwd.aspx");
        Assert.Contains("ddlRank", browser.Html);
        Assert.Contains("旧密码不正确！", browser.Post("txtOldPwd", "nope", "txtPwd", "boss2", "ddlRank", "1", "btnModifyPwd", "修改"));
        Assert.Contains("旧密码与新密码相同！", browser.Post("txtOldPwd", "boss", "txtPwd", "boss", "ddlRank", "1", "btnModifyPwd", "修改"));
        // Success sends the top frame to LoginOut.aspx to end the session.
        Assert.Contains("top.location.href='LoginOut.aspx'", browser.Post("txtOldPwd", "boss", "txtPwd", "boss2", "ddlRank", "1", "btnModifyPwd", "修改"));
        Assert.Equal("/admin/login.aspx", Admin("boss", "boss").Url.AbsolutePath);
        Assert.Equal("/admin/index.aspx", Admin("boss", "boss2").Url.AbsolutePath);
    }

    [Fact]
    public void ModifyPwd_Rank1SetsARank2sPasswordAndRank_NotAnotherRank1s_Rank2NotAtAll()
    {
        // staff is refused even for clerk, whom admin can edit.
        Assert.Contains("您没有权限修改该管理员！", Admin("staff", "staff").Get("/admin/modifyPwd.aspx?id=clerk"));
        var browser = Admin();
        Assert.Contains("<a href=\"modifyPwd.aspx?id=clerk\">", browser.Get("/admin/adminor.aspx"));
        // admin may edit clerk but not chief; both refusals show the same message.
        Assert.Contains("您没有权限修改该管理员！", browser.Get("/admin/modifyPwd.aspx?id=chief"));
        string html = browser.Get("/admin/modifyPwd.aspx?id=clerk");
        Assert.DoesNotContain("txtOldPwd", html);
        // The rank list opens on clerk's current rank, 2.
        Assert.Contains("<option selected=\"selected\" value=\"2\">2</option>", html);
        // Posting rank 1 promotes clerk and sets the new password in one step; success returns to
        // the admin list.
        Assert.Contains("location.href='adminor.aspx'", browser.Post("txtPwd", "clerk2", "ddlRank", "1", "btnModifyPwd", "修改"));
        Assert.Equal("1", site.Sql("Select rank From admin Where admin='clerk'"));
        Assert.Equal("/admin/index.aspx", Admin("clerk", "clerk2").Url.AbsolutePath);
    }
}
