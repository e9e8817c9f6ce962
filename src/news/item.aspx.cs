/*
 * Shows one news article chosen by the route value parm. The title becomes the headline plus the
 * site name; with no matching row, a not-found message replaces the headline.
 */
using System;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using SyriTia.privates.classes;
namespace SyriTia.news
{
    public class item : System.Web.UI.Page
    {
        protected Literal litTitle;
        protected Literal litName;
        protected Literal litEditor;
        protected Literal litDate;
        protected Literal litContent;
        protected void Page_Load(object sender, EventArgs e)
        {
            litTitle.Text = PublicStatic.webName;
            // A missing or non-numeric route value becomes 0, and because id is an int, the SQL
            // built below only ever gets a number.
            int id = PublicClass.ToInt32(RouteData.Values["parm"]);
            OleDbDataReader dr = SqlData.dataReader("Select newsname,newscontent,editor,adddate From news Where newsid = " + id);
            if (dr.Read())
            {
                litName.Text = PublicClass.ToString(dr["newsname"]);
                litTitle.Text = litName.Text + " - " + PublicStatic.webName;
                litEditor.Text = PublicClass.ToString(dr["editor"]);
                litDate.Text = PublicClass.ToString(dr["adddate"]);
                litContent.Text = PublicClass.ToString(dr["newscontent"]);
            }
            else
            {
                litName.Text = "该新闻不存在！";
            }
            dr.Close();
        }
    }
}
