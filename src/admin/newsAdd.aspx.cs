/*
 * Admin page that creates a news record or edits an existing one in an OLE DB database. The "id"
 * request value picks the mode. On first load with a positive id, InitForm fills the text boxes
 * from the stored row. On submit, btnAddNews_Click checks the title and content, turns newlines
 * into "<br />", and then inserts a new row when id is 0 or updates that id otherwise. A negative
 * id loads nothing but still takes the update path on submit.
 */
using System;
using System.Web;
using System.Data.OleDb;
using System.Web.UI;
using System.Web.UI.WebControls;
using SyriTia.privates.classes;
namespace SyriTia.admin
{
    public partial class newsAdd : LoginBase
    {
        private int id = 0;
        private string strSQL = string.Empty;
        private OleDbDataReader dr;
        protected void Page_Load(object sender, EventArgs e)
        {
            // This is read on every request, postbacks included, so the click handler sees the
            // same id that filled the form.
            id = PublicClass.ToInt32(Request["id"]);
            // Loading only on the first request keeps postbacks from overwriting what the user
            // typed.
            if (!IsPostBack)
            {
                if (id > 0)
                {
                    InitForm();
                }
            }
        }
        private void InitForm()
        {
            strSQL = string.Format("Select newsname,newscontent,editor From news Where newsid = {0}", id);
            dr = SqlData.dataReader(strSQL);
            if (dr.Read())
            {
                txtTitle.Text = PublicClass.ToString(dr["newsname"]);
                txtEditor.Text = PublicClass.ToString(dr["editor"]);
                txtIntro.Text = PublicClass.ToString(dr["newscontent"]);
                if (!string.IsNullOrEmpty(txtIntro.Text))
                {
                    // This reverses the save conversion so a multi-line text box shows real line
                    // breaks again.
                    txtIntro.Text = txtIntro.Text.Replace("<br />", "\n");
                }
            }
            dr.Close();
        }
        protected void btnAddNews_Click(object sender, EventArgs e)
        {
            string newsTitle = PublicClass.DelChar(txtTitle.Text);
            string newseditor = string.Empty;
            string newsIntro = string.Empty;
            string adddate = string.Empty;
            if (string.IsNullOrEmpty(newsTitle))
            {
                lblMsg.Text = "新闻标题必须填写！";
                return;
            }
            else
            {
                newseditor = PublicClass.DelChar(txtEditor.Text);
                newsIntro = txtIntro.Text;
                // The current time is stored as a culture-formatted string. It goes to adddate on
                // insert and to editdate on update.
                adddate = DateTime.Now.ToString();
                if (string.IsNullOrEmpty(newsIntro))
                {
                    lblMsg.Text = "新闻内容必须填写！";
                    return;
                }
                else
                {
                    // Apostrophes become a full-width quote and newlines become "<br />". For
                    // example, "a\nb's" becomes "a<br />b‘s". A "\r\n" pair keeps its "\r", giving
                    // "\r<br />".
                    newsIntro = newsIntro.Replace("'", "‘").Replace("\n", "<br />");
                    if (id == 0)
                    {
                        // OLE DB binds ? placeholders by position, not by name, so the parameters
                        // must follow the column order.
                        strSQL = "Insert Into news(newsname,newscontent,editor,adddate) Values(?,?,?,?)";
                        SqlData.excuteSql(strSQL,
                            new OleDbParameter("@newsname", newsTitle),
                            new OleDbParameter("@newscontent", newsIntro),
                            new OleDbParameter("@editor", newseditor),
                            new OleDbParameter("@adddate", adddate));
                    }
                    else
                    {
                        // newsid is added last because it fills the final ? in the WHERE clause.
                        strSQL = "Update news set newsname=?,newscontent=?,editor=?,editdate=? Where newsid = ?";
                        SqlData.excuteSql(strSQL,
                            new OleDbParameter("@newsname", newsTitle),
                            new OleDbParameter("@newscontent", newsIntro),
                            new OleDbParameter("@editor", newseditor),
                            new OleDbParameter("@editdate", adddate),
                            new OleDbParameter("@newsid", id));
                    }
                    // An insert goes straight back to the list. An update first shows a
                    // confirmation alert and then navigates from script.
                    if (id == 0)
                    {
                        Response.Redirect("newsLists.aspx");
                    }
                    else
                    {
                        Response.Write("<script>alert('修改成功');location.href='newsLists.aspx';</script>");
                    }
                }
            }
        }
    }
}
