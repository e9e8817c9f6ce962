/*
 * Product list, built only on first load. It filters the product table from the query string and
 * binds the results, highest id first, with a message when nothing matches. q takes precedence
 * over s, and s over c; with none of them set, every product is listed.
 */
using System;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SyriTia.privates.classes;
namespace SyriTia.product
{
    public class index : System.Web.UI.Page
    {
        protected Literal litTitle;
        protected HtmlForm form1;
        protected Repeater rptProduct;
        protected Label lblMsg;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            litTitle.Text = PublicStatic.webName;
            string strSQL = "Select id,pname,pic From product Where 1=1";
            if (Request.QueryString["q"] != null)
            {
                // Each space-separated word adds a LIKE filter, so every word must appear in
                // pname, and quotes are doubled. An empty q yields one empty word, giving '%%',
                // which matches any non-null name.
                foreach (string word in PublicClass.DelChar(Request.QueryString["q"]).Split(' '))
                {
                    strSQL += " and pname like '%" + word.Replace("'", "''") + "%'";
                }
            }
            else if (PublicClass.ToInt32(Request.QueryString["s"]) != 0)
            {
                strSQL += " and sortsid=" + PublicClass.ToInt32(Request.QueryString["s"]);
            }
            else if (PublicClass.ToInt32(Request.QueryString["c"]) != 0)
            {
                strSQL += " and categoryid=" + PublicClass.ToInt32(Request.QueryString["c"]);
            }
            DataTable dt = SqlData.dataTable(strSQL + " order by id desc");
            rptProduct.DataSource = dt;
            rptProduct.DataBind();
            if (dt.Rows.Count == 0)
            {
                lblMsg.Text = "没有找到相关产品！";
            }
        }
    }
}
