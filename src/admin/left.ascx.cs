/*
 * User control code-behind that adds nothing to UserControl.
 */
namespace SyriTia.admin
{
    public class left : System.Web.UI.UserControl
    {
    }
}
