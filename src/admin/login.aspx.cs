/*
 * Admin sign-in. The handler trims both fields, hashes the password with MD5 and reads the stored
 * hash for that admin name. On a match it stores the name in Session["AdminLogin"], which
 * LoginBase pages require, and redirects to index.aspx.
 */
using System;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SyriTia.privates.classes;
namespace SyriTia.admin
{
    public class login : System.Web.UI.Page
    {
        protected Literal litTitle;
        protected HtmlForm form1;
        protected TextBox txtAdmin;
        protected TextBox txtPwd;
        protected Button btnLogin;
        protected Label lblMsg;
        protected void Page_Load(object sender, EventArgs e)
        {
            litTitle.Text = PublicStatic.webName;
        }
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            string admin = PublicClass.DelChar(txtAdmin.Text);
            string pwd = PublicClass.DelChar(txtPwd.Text);
            if (string.IsNullOrEmpty(admin) || string.IsNullOrEmpty(pwd))
            {
                lblMsg.Text = "用户名和密码必须填写！";
                return;
            }
            // HashPasswordForStoringInConfigFile returns uppercase hex, so the stored pass must be
            // uppercase hex for the string compare below to match.
            pwd = FormsAuthentication.HashPasswordForStoringInConfigFile(pwd, "md5");
            string strSQL = string.Format("Select pass From admin Where admin='{0}'", admin.Replace("'", "''"));
            // An unknown admin gives a null scalar, which ToString turns into an empty string, so
            // it fails like a wrong password.
            if (pwd != PublicClass.ToString(SqlData.executeScalar(strSQL)))
            {
                lblMsg.Text = "用户名或密码不正确！";
                return;
            }
            Session["AdminLogin"] = admin;
            Response.Redirect("index.aspx");
        }
    }
}
