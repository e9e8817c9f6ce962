/*
 * Home page. It sets the title, binds the slide repeater and the featured link from PublicImages,
 * and lists the ten news items with the highest ids.
 */
using System;
using System.Web.UI.WebControls;
using SyriTia.privates.classes;
namespace SyriTia
{
    public class index : System.Web.UI.Page
    {
        protected Literal litTitle;
        protected Repeater rptSlide;
        protected HyperLink hlIndex;
        protected Repeater rptNews;
        protected void Page_Load(object sender, EventArgs e)
        {
            litTitle.Text = PublicStatic.webName;
            rptSlide.DataSource = PublicImages.dt;
            rptSlide.DataBind();
            hlIndex.Text = PublicImages.itemName;
            // The link image is Global's logo folder followed directly by the stored file name,
            // with no separator added.
            hlIndex.ImageUrl = Global.logoImgPath + PublicImages.imagePath;
            hlIndex.NavigateUrl = PublicImages.url;
            rptNews.DataSource = SqlData.dataTable("Select top 10 newsid,newsname From news order by newsid desc");
            rptNews.DataBind();
        }
    }
}
