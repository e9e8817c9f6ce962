/*
 * Base for admin pages. OnInit redirects any session without AdminLogin to the login page, which
 * ends the request before base init runs.
 */
using System;
namespace SyriTia.privates.classes
{
    public class LoginBase : System.Web.UI.Page
    {
        protected override void OnInit(EventArgs e)
        {
            if (Session["AdminLogin"] == null)
            {
                Response.Redirect("/admin/login.aspx");
            }
            base.OnInit(e);
        }
    }
}
