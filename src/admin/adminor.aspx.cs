/*
 * Admin-only page, through LoginBase, that lists every admin's name and rank in a repeater,
 * ordered by rank then name.
 */
using System;
using System.Web.UI.WebControls;
using SyriTia.privates.classes;
namespace SyriTia.admin
{
    public class adminor : LoginBase
    {
        protected Repeater rptAdmin;
        protected void Page_Load(object sender, EventArgs e)
        {
            rptAdmin.DataSource = SqlData.dataTable("Select admin,rank From admin order by rank,admin");
            rptAdmin.DataBind();
        }
    }
}
