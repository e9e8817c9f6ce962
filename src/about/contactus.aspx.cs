/*
 * Contact form. Page load sets the site name as the title. Submit trims the fields and requires a
 * name and a message. It then inserts one row into the book table with the caller's IP and the
 * current time, clears the inputs and thanks the visitor.
 */
using System;
using System.Data.OleDb;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SyriTia.privates.classes;
namespace SyriTia.about
{
    public class contactus : System.Web.UI.Page
    {
        protected Literal litTitle;
        protected HtmlForm form1;
        protected TextBox txtName;
        protected TextBox txtTel;
        protected TextBox txtEmail;
        protected TextBox txtContent;
        protected Button btnSubmit;
        protected Label lblMsg;
        protected void Page_Load(object sender, EventArgs e)
        {
            litTitle.Text = PublicStatic.webName;
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // DelChar turns null into empty and trims, so a name of only spaces counts as empty
            // below.
            string name = PublicClass.DelChar(txtName.Text);
            string content = PublicClass.DelChar(txtContent.Text);
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(content))
            {
                lblMsg.Text = "姓名和留言内容必须填写！";
                return;
            }
            // OleDb binds these by position against the ? marks, so their order must match the
            // column list. The date is stored as text in the server culture's format.
            SqlData.excuteSql("Insert Into book(bname,tel,email,ip,bdate,content) Values(?,?,?,?,?,?)",
                new OleDbParameter("@bname", name),
                new OleDbParameter("@tel", PublicClass.DelChar(txtTel.Text)),
                new OleDbParameter("@email", PublicClass.DelChar(txtEmail.Text)),
                new OleDbParameter("@ip", Request.UserHostAddress),
                new OleDbParameter("@bdate", DateTime.Now.ToString()),
                new OleDbParameter("@content", content));
            txtName.Text = txtTel.Text = txtEmail.Text = txtContent.Text = string.Empty;
            lblMsg.Text = "感谢您的留言！";
        }
    }
}
