namespace SyriTia.admin
{
    public partial class newsAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtTitle;
        protected global::System.Web.UI.WebControls.TextBox txtEditor;
        protected global::System.Web.UI.WebControls.TextBox txtIntro;
        protected global::System.Web.UI.WebControls.Button btnAddNews;
        protected global::System.Web.UI.WebControls.Label lblMsg;
    }
}
