/*
 * Changes an admin account's password, and optionally its rank, in the admin table. InitForm
 * compares the account named by the id query value with the logged-in account from session, uses
 * ranks from GetRank, and decides whether the old-password and rank fields are shown or the form
 * is replaced by a message panel. The click handler reads those visibility flags back: a shown
 * old-password field must match through CheckOldPwd, and a shown rank field may add a rank change
 * to the update. Passwords are stored and compared as MD5 hashes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using SyriTia.privates.classes;
namespace SyriTia.admin
{
    public class modifyPwd : LoginBase
    {
        protected HtmlForm form1;
        protected Panel paMsg;
        protected HtmlGenericControl dlAdmin;
        protected Label lblName;
        protected HtmlGenericControl dtOldPwd;
        protected HtmlGenericControl ddOldPwd;
        protected TextBox txtOldPwd;
        protected TextBox txtPwd;
        protected HtmlGenericControl dtRank;
        protected HtmlGenericControl ddRank;
        protected DropDownList ddlRank;
        protected Button btnModifyPwd;
        protected Label lblAdmin;
        protected Label lblRank;
        protected Label lblMsg;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InitForm();
            }
        }
        private void InitForm()
        {
            // The logged-in account, compared with the target below to tell a self edit from an
            // edit of someone else.
            string loginAdmin = PublicClass.ToString(Session["AdminLogin"]);
            string admin = Request.QueryString["id"];
            if (!string.IsNullOrEmpty(admin))
            {
                admin = PublicClass.DelChar(Server.UrlDecode(Request.QueryString["id"]));
                lblAdmin.Text = admin;
                lblName.Text = admin;
                // GetRank gives 0 for an account it cannot find, so such a login matches neither
                // the rank-1 branch nor the rank-2-or-more check.
                int loginRank = GetRank(loginAdmin);
                if (loginAdmin == admin)//修改自己
                {
                    dtOldPwd.Visible = true;
                    ddOldPwd.Visible = true;
                    if (loginRank == 1)
                    {
                        dtRank.Visible = true;
                        ddRank.Visible = true;
                        ddlRank.SelectedValue = "1";
                    }
                }
                else//修改他人
                {
                    // Editing another account is refused for logins of rank 2 or more, and refused
                    // to everyone when the target has rank 1.
                    if (loginRank >= 2)
                    {
                        paMsg.Visible = true;
                        dlAdmin.Visible = false;
                        return;
                    }
                    int rank = GetRank(admin);
                    if (rank == 1)
                    {
                        paMsg.Visible = true;
                        dlAdmin.Visible = false;
                    }
                    else
                    {
                        // lblRank keeps the target's current rank, so the click handler can tell
                        // whether the selector was changed.
                        lblRank.Text = PublicClass.ToString(rank);
                        dtRank.Visible = true;
                        ddRank.Visible = true;
                        ddlRank.SelectedValue = lblRank.Text;
                    }
                }
            }
            else
            {
                // Without an id, the logged-in admin edits their own account and lblAdmin stays
                // empty, which tells the click handler to take the account from session.
                dtOldPwd.Visible = true;
                ddOldPwd.Visible = true;
                lblName.Text = loginAdmin;
                int loginRank = GetRank(loginAdmin);
                if (loginRank == 1)
                {
                    dtRank.Visible = true;
                    ddRank.Visible = true;
                    ddlRank.SelectedValue = "1";
                }
            }
        }
        private static string SqlText(string value)
        {
            // Doubles single quotes for use inside a SQL literal, so a'b becomes a''b; null passes
            // through as null.
            return value == null ? null : value.Replace("'", "''");
        }
        private int GetRank(string admin)
        {
            string sql = string.Format("Select rank From admin Where admin='{0}'", SqlText(admin));
            object o = SqlData.executeScalar(sql);
            // Stays 0 when no row matches.
            int rank = 0;
            if (o != null)
            {
                rank = PublicClass.ToInt32(o);
            }
            return rank;
        }
        protected void btnModifyPwd_Click(object sender, EventArgs e)
        {
            string admin = lblAdmin.Text;
            if (string.IsNullOrEmpty(admin)) admin = PublicClass.ToString(Session["AdminLogin"]);
            string oldPwd = null;
            // The old password is required only when InitForm showed its field, which happens for
            // self edits.
            if (dtOldPwd.Visible)
            {
                if (string.IsNullOrEmpty(txtOldPwd.Text))
                {
                    lblMsg.Text = "旧密码不能为空！";
                    return;
                }
                oldPwd = PublicClass.DelChar(txtOldPwd.Text);
                oldPwd = FormsAuthentication.HashPasswordForStoringInConfigFile(oldPwd, "md5");
                if (!CheckOldPwd(admin, oldPwd))
                {
                    lblMsg.Text = "旧密码不正确！";
                    return;
                }
            }
            string newPwd = PublicClass.DelChar(txtPwd.Text);
            if (string.IsNullOrEmpty(newPwd))
            {
                lblMsg.Text = "新密码不能为空！";
                return;
            }
            newPwd = FormsAuthentication.HashPasswordForStoringInConfigFile(newPwd, "md5");
            // Both values are hashes, so equal plaintexts compare equal. The check is skipped when
            // no old password was asked for.
            if (!string.IsNullOrEmpty(oldPwd) && oldPwd == newPwd)
            {
                lblMsg.Text = "旧密码与新密码相同！";
                return;
            }
            string strRank = null;
            // On a self edit lblRank is empty, so a shown selector always differs and its value is
            // written. On another account with current rank 2 and selection 2, no rank clause is
            // added.
            if (dtRank.Visible && ddlRank.SelectedValue != lblRank.Text)
            {
                strRank = string.Format(",rank='{0}'", SqlText(ddlRank.SelectedValue));
            }
            // strRank is either null, which string.Format renders as nothing, or a ",rank='n'"
            // fragment placed before the Where clause.
            string strSQL = string.Format("Update admin Set pass='{0}'{1} Where admin='{2}'", newPwd, strRank, SqlText(admin));
            SqlData.excuteSql(strSQL);
            // A change to one's own account sends the top frame to LoginOut.aspx, while editing
            // another account returns to adminor.aspx.
            if (string.IsNullOrEmpty(lblAdmin.Text))
            {
                Response.Write("<script>alert('修改成功');top.location.href='LoginOut.aspx';</script>");
            }
            else
            {
                if (lblAdmin.Text == PublicClass.ToString(Session["AdminLogin"]))
                {
                    Response.Write("<script>alert('修改成功');top.location.href='LoginOut.aspx';</script>");
                }
                else
                {
                    Response.Write("<script>alert('修改成功');location.href='adminor.aspx';</script>");
                }
            }
        }
        private bool CheckOldPwd(string admin, string oldPwd)
        {
            string strSQL = string.Format("Select pass From admin Where admin='{0}'", SqlText(admin));
            OleDbDataReader dr = SqlData.dataReader(strSQL);
            if (dr != null)
            {
                if (dr.Read())
                {
                    // Returns true only when a row exists for the account and its stored hash
                    // equals the given one.
                    if (oldPwd == PublicClass.ToString(dr["pass"]))
                    {
                        dr.Close();
                        return true;
                    }
                    else
                    {
                        dr.Close();
                        return false;
                    }
                }
                else
                    return false;
            }
            return false;
        }
    }
}
