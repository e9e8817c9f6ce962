/*
 * Product detail page, filled on first load from the route value parm. It adds one to that
 * product's viewnum, then shows its name, size, price, two pictures and detail. A missing product
 * gets the plain site-name title, a not-found message and hidden images.
 */
using System;
using System.Data.OleDb;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SyriTia.privates.classes;
namespace SyriTia.product
{
    public class item : System.Web.UI.Page
    {
        protected Literal litTitle;
        protected HtmlForm form1;
        protected Literal litName;
        protected Literal litSize;
        protected Literal litPrice;
        protected Image imgPic;
        protected Image imgPic1;
        protected Literal litDetail;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip Inits, so they neither count a view nor refill the controls.
            if (!IsPostBack)
            {
                Inits();
            }
        }
        private void Inits()
        {
            int id = PublicClass.ToInt32(RouteData.Values["parm"]);
            // The count is bumped before the read, so it runs even for an id with no row; the
            // update then changes nothing.
            SqlData.excuteSql("Update product Set viewnum = viewnum + 1 Where id = " + id);
            OleDbDataReader dr = SqlData.dataReader("Select pname,psize,price1,pic,pic1,detail From product Where id = " + id);
            if (dr.Read())
            {
                litName.Text = PublicClass.ToString(dr["pname"]);
                litTitle.Text = litName.Text + " - " + PublicStatic.webName;
                litSize.Text = PublicClass.ToString(dr["psize"]);
                litPrice.Text = PublicClass.ToString(dr["price1"]);
                // Picture URLs are Global.imgPath followed directly by the stored file name.
                imgPic.ImageUrl = Global.imgPath + PublicClass.ToString(dr["pic"]);
                imgPic1.ImageUrl = Global.imgPath + PublicClass.ToString(dr["pic1"]);
                litDetail.Text = PublicClass.ToString(dr["detail"]);
            }
            else
            {
                litTitle.Text = PublicStatic.webName;
                litName.Text = "该产品不存在！";
                imgPic.Visible = imgPic1.Visible = false;
            }
            dr.Close();
        }
    }
}
