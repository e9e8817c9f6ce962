/*
 * Pages a DataTable into the assigned GridView, with the page number taken from the page query
 * value. It also fills the first, previous, next and last links, the page labels and a jump
 * drop-down. Callers must set every public control field first. url is a format string whose {0}
 * gets the page number, and query is appended after it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
namespace SyriTia.privates.classes
{
    public class PaginationPage
    {
        public GridView Gridview;
        public HyperLink HlFirst;
        public HyperLink HlPrev;
        public HyperLink HlNext;
        public HyperLink HlLast;
        public Label LblPage;
        public Label LblTotalItem;
        public DropDownList Ddl;
        public void PageBind(DataTable dt, int pageSize, string url, string query, Panel pager)
        {
            // Ceiling division with a floor of one: 25 rows at size 10 give (25+9)/10 = 3 pages,
            // and 0 rows still give 1.
            int total = Math.Max(1, (dt.DefaultView.Count + pageSize - 1) / pageSize);
            // Clamped into 1..total, so a missing or bad value becomes 1, and page=9 with 3 pages
            // becomes 3.
            int page = Math.Min(Math.Max(1, PublicClass.ToInt32(HttpContext.Current.Request.QueryString["page"])), total);
            PagedDataSource pds = new PagedDataSource();
            pds.DataSource = dt.DefaultView;
            pds.AllowPaging = true;
            pds.PageSize = pageSize;
            pds.CurrentPageIndex = page - 1;
            Gridview.DataSource = pds;
            Gridview.DataBind();
            HlFirst.NavigateUrl = page > 1 ? string.Format(url, 1) + query : null;
            HlPrev.NavigateUrl = page > 1 ? string.Format(url, page - 1) + query : null;
            HlNext.NavigateUrl = page < total ? string.Format(url, page + 1) + query : null;
            HlLast.NavigateUrl = page < total ? string.Format(url, total) + query : null;
            LblPage.Text = page.ToString();
            LblTotalItem.Text = total.ToString();
            Ddl.Items.Clear();
            for (int i = 1; i <= total; i++)
            {
                Ddl.Items.Add(new ListItem(i.ToString(), string.Format(url, i) + query));
            }
            Ddl.SelectedIndex = page - 1;
            Ddl.Attributes["onchange"] = "location.href=this.value";
            // The pager is hidden when everything fits on one page.
            pager.Visible = total > 1;
        }
    }
}
