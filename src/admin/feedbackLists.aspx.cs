/*
 * Lists guestbook rows from the book table in a paged, sortable grid, with search and bulk delete.
 * The sort column, sort direction and search key live in view state. Every handler changes that
 * state and then calls BindData, which rebuilds the query, sorts the table's default view and
 * hands the table to PaginationPage at 16 rows per page. Deleting relies on BindData having set
 * the grid's data keys to id.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using SyriTia.privates.classes;
namespace SyriTia.admin
{
    public class feedbackLists : LoginBase
    {
        protected HtmlForm form1;
        protected GridView gvFeedback;
        protected CheckBox chkbAll;
        protected Button btnDel;
        protected Panel pagerId;
        protected Label lblCurPage;
        protected Label lblTotalPage;
        protected HyperLink lnkfirst;
        protected HyperLink lnkprev;
        protected HyperLink Lnknext;
        protected HyperLink lnklast;
        protected DropDownList ddlPage;
        protected TextBox txtSearch;
        protected Button btnSearch;
        protected Label lblErr;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Set only on the first load, so sorting and searching postbacks build on these
                // values and the first sort string is "bdate Desc".
                ViewState["SortOrder"] = "bdate";
                ViewState["OrderDire"] = "Desc";
                BindData();
            }
        }
        protected void gvFeedback_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the current sort column flips the direction, while clicking another column
            // switches the column but keeps the direction. For example, from bdate Desc, clicking
            // bdate gives bdate ASC, and then clicking bname gives bname ASC.
            if (ViewState["SortOrder"].ToString() == e.SortExpression)
            {
                if (ViewState["OrderDire"].ToString() == "Desc")
                    ViewState["OrderDire"] = "ASC";
                else
                    ViewState["OrderDire"] = "Desc";
            }
            else
            {
                ViewState["SortOrder"] = e.SortExpression;
            }
            BindData();
        }
        protected void gvFeedback_OnRowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Hover highlight on data rows only, restored on mouse out; header and footer rows
                // are left untouched.
                e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor='#fbe1e9'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor='#F7F6F6'");
            }
        }
        protected void btnDel_Click(object sender, EventArgs e)
        {
            // Row index i is also the index into DataKeys, which hold the id column set in
            // BindData. Each checked row issues its own delete, and the grid is rebound afterwards
            // so removed rows disappear.
            for (int i = 0; i <= gvFeedback.Rows.Count - 1; i++)
            {
                CheckBox chkbSel = (CheckBox)gvFeedback.Rows[i].FindControl("chkbSelect");
                if (chkbSel.Checked)
                {
                    string strSQL = "delete from book where id = " + Convert.ToInt32(gvFeedback.DataKeys[i].Value);
                    SqlData.excuteSql(strSQL);
                }
            }
            BindData();
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtSearch.Text != string.Empty)
            {
                ViewState["SchKey"] = PublicClass.DelChar(txtSearch.Text);
            }
            else
            {
                // Clearing the key makes BindData fall back to the unfiltered query.
                ViewState["SchKey"] = null;
            }
            BindData();
        }
        private void BindData()
        {
            string strSQL = string.Empty;
            if (PublicClass.ToString(ViewState["SchKey"]) != string.Empty)
            {
                // One key fills all three LIKE patterns. Single quotes are doubled, so O'Neil ends
                // up inside the literal as O''Neil.
                string key = PublicClass.ToString(ViewState["SchKey"]).Replace("'", "''");
                strSQL = string.Format("Select id,bname,tel,email,ip,bdate,content From book Where bname like '%{0}%' or bdate like '%{1}%' or content like '%{2}%'", key, key, key);
            }
            else
            {
                strSQL = "Select id,bname,tel,email,ip,bdate,content from book";
            }
            DataTable dt = SqlData.dataTable(strSQL);
            string sortCase = ViewState["SortOrder"] + " " + ViewState["OrderDire"];
            // Ordering is not in the SQL; it is set on the table's default view as a string such
            // as "bdate Desc".
            dt.DefaultView.Sort = sortCase;
            gvFeedback.DataKeyNames = new string[] { "id" };
            PaginationPage paPage = new PaginationPage();
            paPage.Gridview = gvFeedback;
            paPage.HlNext = Lnknext;
            paPage.HlPrev = lnkprev;
            paPage.HlLast = lnklast;
            paPage.HlFirst = lnkfirst;
            paPage.LblPage = lblCurPage;
            paPage.LblTotalItem = lblTotalPage;
            paPage.Ddl = ddlPage;
            string url = "feedbackLists.aspx?page={0}";
            // Page size is 16, and the url is a format pattern whose {0} slot receives the page.
            paPage.PageBind(dt, 16, url, string.Empty, pagerId);
        }
    }
}
