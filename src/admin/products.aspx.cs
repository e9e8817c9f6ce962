/*
 * Lists products in a paged, sortable grid with search and bulk delete. Handlers update the sort
 * column, direction or search key held in view state and then call BindData. BindData queries the
 * product table, sorts the table's default view and pages it at 12 rows through PaginationPage.
 * Deleting also removes each product's image files from disk before the rows themselves are
 * removed.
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
    public class products : LoginBase
    {
        protected HtmlForm form1;
        protected GridView gvProduct;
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
                // The first sort is newest first, by adddate.
                ViewState["SortOrder"] = "adddate";
                ViewState["OrderDire"] = "Desc";
                BindData();
            }
        }
        protected void gvProduct_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the same column toggles between Desc and ASC, while a new column keeps the
            // current direction. For example, from adddate Desc, clicking pname gives pname Desc.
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
        protected void gvProduct_OnRowDataBound(Object sender, GridViewRowEventArgs e)
        {
            // Hover highlight on data rows only; header and footer rows keep their style.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor='#fbe1e9'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor='#F7F6F6'");
            }
        }
        protected void btnDel_Click(object sender, EventArgs e)
        {
            string ids = null;
            // Ids of checked rows, taken from DataKeys at the row's index, are joined with commas,
            // so rows with ids 3 and 7 give "3,7". ids stays null when nothing is checked, and
            // then no SQL runs.
            for (int i = 0; i <= gvProduct.Rows.Count - 1; i++)
            {
                CheckBox chkbSel = (CheckBox)gvProduct.Rows[i].FindControl("chkbSelect");
                if (chkbSel.Checked)
                {
                    if (ids == null)
                    {
                        ids = PublicClass.ToString(gvProduct.DataKeys[i].Value);
                    }
                    else
                    {
                        ids = ids + "," + PublicClass.ToString(gvProduct.DataKeys[i].Value);
                    }
                }
            }
            if (ids != null)
            {
                // Image paths are read first because the rows holding them are gone once the
                // delete runs.
                string strSQL = "select pic,pic1 from product where id in(" + ids + ")";
                OleDbDataReader dr = SqlData.dataReader(strSQL);
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        // Each product has two image columns, and DeleteImg skips either one when
                        // it is empty.
                        DeleteImg(PublicClass.ToString(dr["pic"]));
                        DeleteImg(PublicClass.ToString(dr["pic1"]));
                    }
                    dr.Close();
                }
                strSQL = "delete from product where id in(" + ids + ")";
                SqlData.excuteSql(strSQL);
            }
            BindData();
        }
        private void DeleteImg(string imgPath)
        {
            if (!string.IsNullOrEmpty(imgPath))
            {
                // Stored values are relative to Global.imgPath. The combined path is mapped to
                // disk and deleted only if a file exists there, so a missing file is simply
                // skipped.
                imgPath = Server.MapPath(Global.imgPath + imgPath);
                if (System.IO.File.Exists(imgPath))
                {
                    System.IO.File.Delete(imgPath);
                }
            }
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtSearch.Text != string.Empty)
            {
                ViewState["SchKey"] = PublicClass.DelChar(txtSearch.Text);
            }
            else
            {
                // Clearing the key makes BindData fall back to listing every product.
                ViewState["SchKey"] = null;
            }
            BindData();
        }
        private void BindData()
        {
            string strSQL = string.Empty;
            if (PublicClass.ToString(ViewState["SchKey"]) != string.Empty)
            {
                // One quote-doubled key is matched against the name, add date and detail columns.
                string key = PublicClass.ToString(ViewState["SchKey"]).Replace("'", "''");
                strSQL = string.Format("Select id,pname,psize,price1,pic,viewnum,adddate,detail From product Where pname like '%{0}%' or adddate like '%{1}%' or detail like '%{2}%'", key, key, key);
            }
            else
            {
                strSQL = "Select id,pname,psize,price1,pic,viewnum,adddate,detail from product";
            }
            DataTable dt = SqlData.dataTable(strSQL);
            string sortCase = ViewState["SortOrder"] + " " + ViewState["OrderDire"];
            // Ordering happens in memory on the default view, not in the SQL.
            dt.DefaultView.Sort = sortCase;
            gvProduct.DataKeyNames = new string[] { "id" };
            PaginationPage paPage = new PaginationPage();
            paPage.Gridview = gvProduct;
            paPage.HlNext = Lnknext;
            paPage.HlPrev = lnkprev;
            paPage.HlLast = lnklast;
            paPage.HlFirst = lnkfirst;
            paPage.LblPage = lblCurPage;
            paPage.LblTotalItem = lblTotalPage;
            paPage.Ddl = ddlPage;
            string url = "products.aspx?page={0}";
            // Page size is 12 here, against 16 on the feedback list.
            paPage.PageBind(dt, 12, url, string.Empty, pagerId);
        }
    }
}
