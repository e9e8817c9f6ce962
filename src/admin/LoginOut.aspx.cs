/*
 * Abandons the session, dropping the AdminLogin entry LoginBase checks, then redirects to
 * login.aspx.
 */
using System;
namespace SyriTia.admin
{
    public class LoginOut : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session.Abandon();
            Response.Redirect("login.aspx");
        }
    }
}
