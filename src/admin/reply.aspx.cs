/*
 * Admin page for replying to one row of the book table. The id request parameter picks the row; on
 * first load its fields fill the labels and any existing reply pre-fills txtReply. The reply
 * button cleans the text with PublicClass.DelChar and rejects empty input with a message.
 * Otherwise it writes the text to that row's reply column and sends a script that alerts and goes
 * to feedbackLists.aspx.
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
    public class reply : LoginBase
    {
        protected HtmlForm form1;
        protected Label lblName;
        protected Label lblTel;
        protected Label lblDate;
        protected Label lblIpAddr;
        protected Label lblEmail;
        protected Label lblContent;
        protected TextBox txtReply;
        protected Button btnReply;
        protected Label lblMsg;
        private int id = 0;
        private string strSQL = string.Empty;
        private OleDbDataReader dr;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The id is read on every request, postbacks included, so btnReply_Click updates the
            // row named in the URL.
            id = PublicClass.ToInt32(Request["id"]);
            if (!IsPostBack)
            {
                // An id of 0 skips loading and leaves every field empty.
                if (id != 0)
                {
                    InitForm();
                }
            }
        }
        private void InitForm()
        {
            strSQL = string.Format("Select id,bname,tel,email,ip,bdate,content,reply From book Where id = {0}", id);
            dr = SqlData.dataReader(strSQL);
            if (dr.Read())
            {
                lblName.Text = PublicClass.ToString(dr["bname"]);
                lblTel.Text = PublicClass.ToString(dr["tel"]);
                // A blank tel or email is shown as a dash.
                if (string.IsNullOrEmpty(lblTel.Text)) lblTel.Text = "-";
                lblDate.Text = PublicClass.ToString(dr["bdate"]);
                lblIpAddr.Text = PublicClass.ToString(dr["ip"]);
                lblEmail.Text = PublicClass.ToString(dr["email"]);
                if (string.IsNullOrEmpty(lblEmail.Text)) lblEmail.Text = "-";
                lblContent.Text = PublicClass.ToString(dr["content"]);
                txtReply.Text = PublicClass.ToString(dr["reply"]);
            }
            dr.Close();
        }
        protected void btnReply_Click(object sender, EventArgs e)
        {
            string content = PublicClass.DelChar(txtReply.Text);
            if (string.IsNullOrEmpty(content))
            {
                lblMsg.Text = "回复内容必须填写！";
                return;
            }
            // Single quotes are doubled so the reply text stays inside the SQL string literal.
            strSQL = string.Format("Update book Set reply = '{0}' Where id = {1}", content.Replace("'", "''"), id);
            SqlData.excuteSql(strSQL);
            Response.Write("<script>alert('回复成功！');location.href='feedbackLists.aspx';</script>");
        }
    }
}
