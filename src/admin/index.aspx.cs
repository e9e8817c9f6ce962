/*
 * Admin start page derived from LoginBase. On every request, postbacks included, it only sets the
 * title literal from PublicStatic.webName.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using SyriTia.privates.classes;
namespace SyriTia.admin
{
    public class index : LoginBase
    {
        protected Literal litTitle;
        protected HtmlForm form1;
        protected left leftId;
        protected void Page_Load(object sender, EventArgs e)
        {
            litTitle.Text = PublicStatic.webName;
        }
    }
}
