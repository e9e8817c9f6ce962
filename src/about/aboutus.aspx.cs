/*
 * Renders the about page. On first load it sets the title from PublicStatic.webName. It fills the
 * detail literal with the content column of the first row of the config table. Postbacks skip both
 * steps.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using SyriTia.privates.classes;
namespace SyriTia.about
{
    public class aboutus : System.Web.UI.Page
    {
        protected Literal litTitle;
        protected HtmlForm form1;
        protected SyriTia.privates.pubitem.header header;
        protected SyriTia.privates.pubitem.prodLeft plId;
        protected Literal litDetail;
        protected SyriTia.privates.pubitem.footer footer1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Inits();
            }
        }
        private void Inits()
        {
            litTitle.Text = PublicStatic.webName;
            string strSQL = "Select top 1 content From config";
            OleDbDataReader dr = SqlData.dataReader(strSQL);
            // A null reader leaves litDetail unchanged. An empty config table also leaves it
            // unchanged, because Read returns false.
            if (dr != null)
            {
                if (dr.Read())
                {
                    litDetail.Text = PublicClass.ToString(dr["content"]);
                }
                dr.Close();
            }
        }
    }
}
