/*
 * Header control showing the site name. The logo URL is Global's logo folder joined to
 * PublicImages.logoPath, and the site name doubles as its alternate text.
 */
using System;
using System.Web.UI.WebControls;
using SyriTia.privates.classes;
namespace SyriTia.privates.pubitem
{
    public class header : System.Web.UI.UserControl
    {
        protected Literal litName;
        protected Image imgLogo;
        protected void Page_Load(object sender, EventArgs e)
        {
            litName.Text = PublicStatic.webName;
            imgLogo.ImageUrl = Global.logoImgPath + PublicImages.logoPath;
            imgLogo.AlternateText = PublicStatic.webName;
        }
    }
}
