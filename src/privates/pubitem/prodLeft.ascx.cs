/*
 * Side-menu user control that lists product categories as links. Under the category named by the c
 * request parameter, it nests that category's sorts. BindClass marks the selected category's item
 * with a {0} placeholder, then queries its sorts and formats a nested ul into that spot. If
 * nothing fills the spot, it is removed with an empty string. The finished HTML is set into
 * litClass on first load only. The search button sends the cleaned search text to the product
 * search page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Text;
using SyriTia.privates.classes;
namespace SyriTia.privates.pubitem
{
    public class prodLeft : System.Web.UI.UserControl
    {
        protected Literal litClass;
        protected TextBox txtSearch;
        protected Button btnSearch;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindClass();
            }
        }
        private void BindClass()
        {
            string strSQL = "Select categoryid,category From category order by categoryorder";
            OleDbDataReader dr = SqlData.dataReader(strSQL);
            bool isSelect = false;
            // The selected id is compared as a string with each row's categoryid.
            string categoryid = PublicClass.ToString(Request.Params["c"]);
            string category = null;
            if (dr != null)
            {
                if (dr.HasRows)
                {
                    const string cateString = "<li><a href=\"/product/index.aspx?c={0}\">{1}</a>";
                    StringBuilder sbCate = new StringBuilder();
                    while (dr.Read())
                    {
                        sbCate.AppendFormat(cateString, dr["categoryid"], dr["category"]);
                        // Only the first matching row gets the placeholder. For example, c=3 gives
                        // that item the form <li><a
                        // href="/product/index.aspx?c=3">name</a>{0}</li>.
                        if (!isSelect && categoryid == PublicClass.ToString(dr["categoryid"]))
                        {
                            sbCate.Append("{0}");
                            isSelect = true;
                        }
                        sbCate.Append("</li>");
                    }
                    if (sbCate.Length >= 1)
                    {
                        category = PublicClass.ToString(sbCate);
                        sbCate.Clear();
                    }
                }
                dr.Close();
                // The sorts query runs only when some category matched, so a missing or unknown c
                // never reaches it.
                if (isSelect)
                {
                    strSQL = string.Format("Select sortsid,sorts From sorts Where categoryid={0} order by sortsorder", categoryid);
                    dr = SqlData.dataReader(strSQL);
                    if (dr != null)
                    {
                        if (dr.HasRows)
                        {
                            const string sortString = "<li><a href=\"/product/index.aspx?c={0}&s={1}\">{2}</a></li>";
                            StringBuilder sbSort = new StringBuilder();
                            while (dr.Read())
                            {
                                // Every sort link carries the selected categoryid as c and the
                                // row's sortsid as s.
                                sbSort.AppendFormat(sortString, categoryid, dr["sortsid"], dr["sorts"]);
                            }
                            if (sbSort.Length >= 1 && category != null)
                            {
                                category = string.Format(category, "<ul>" + sbSort + "</ul>");
                            }
                        }
                        dr.Close();
                    }
                }
                // Clears a placeholder that stayed unfilled because the sorts query returned no
                // rows or a null reader.
                if (category != null && category.IndexOf("{0}") != -1)
                {
                    category = string.Format(category, "");
                }
                this.litClass.Text = category;
            }
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string key = PublicClass.DelChar(txtSearch.Text);
            // The cleaned key is URL-encoded into the q parameter.
            Response.Redirect("/product/search.aspx?q=" + Server.UrlEncode(key));
        }
    }
}
