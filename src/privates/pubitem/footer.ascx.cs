/*
 * Footer control that writes the configured site name into its literal on every load.
 */
using System;
using System.Web.UI.WebControls;
using SyriTia.privates.classes;
namespace SyriTia.privates.pubitem
{
    public class footer : System.Web.UI.UserControl
    {
        protected Literal litName;
        protected void Page_Load(object sender, EventArgs e)
        {
            litName.Text = PublicStatic.webName;
        }
    }
}
