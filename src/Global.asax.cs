/*
 * Sets up the web application as a whole. On start it registers page routes that map friendly URLs
 * to .aspx pages. Any unhandled error is cleared and the browser is sent to a static error page.
 * Output caching that varies by "Index_Slide" is keyed on a timestamp held in the cache, and two
 * static upload folder paths are shared by all requests.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.Routing;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SyriTia
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            RegisterRoutes(RouteTable.Routes);
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {
            // Clearing the error first stops the runtime from rendering its own error page before
            // the redirect.
            Server.ClearError();
            Response.Redirect("/privates/pubitem/error.htm");
        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
        public override string GetVaryByCustomString(HttpContext context, string varyName)
        {
            if (varyName == "Index_Slide")
            {
                if (context.Cache["Index_Slide"] == null)
                {
                    // The first request stores the current ticks, and later requests reuse that
                    // value. Cached output for this key therefore stays one variant until the
                    // cache entry is removed or evicted.
                    context.Cache["Index_Slide"] = DateTime.Now.Ticks;
                }
                return context.Cache["Index_Slide"].ToString();
            }
            else return base.GetVaryByCustomString(context, varyName);
        }

        private void RegisterRoutes(RouteCollection rc)
        {
            // An empty pattern maps the site root to the index page.
            rc.MapPageRoute("index", string.Empty, "~/index.aspx");
            // {parm} captures the segment before ".htm". For example, "item/42.htm" passes parm
            // "42" to item.aspx as route data.
            rc.MapPageRoute("productItem", "item/{parm}.htm", "~/product/item.aspx");
            rc.MapPageRoute("newsItem", "news/{parm}.htm", "~/news/item.aspx");
            rc.MapPageRoute("contactus", "contactus.htm", "~/about/contactus.aspx");
            rc.MapPageRoute("aboutUs", "aboutus.htm", "~/about/aboutus.aspx");
            rc.MapPageRoute("productSearch", "product/search.aspx", "~/product/index.aspx");
        }

        public static string imgPath = "/upload/product/";
        public static string logoImgPath = "/upload/image/";
    }
}
