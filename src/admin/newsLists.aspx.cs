/*
 * Admin-only page listing every news item's id, title and add date in a repeater, highest id
 * first.
 */
using System;
using System.Web.UI.WebControls;
using SyriTia.privates.classes;
namespace SyriTia.admin
{
    public class newsLists : LoginBase
    {
        protected Repeater rptNews;
        protected void Page_Load(object sender, EventArgs e)
        {
            rptNews.DataSource = SqlData.dataTable("Select newsid,newsname,adddate From news order by newsid desc");
            rptNews.DataBind();
        }
    }
}
