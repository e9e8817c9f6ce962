/*
 * Holds the WebName app setting, read once when the class is first used.
 */
using System.Configuration;
namespace SyriTia.privates.classes
{
    public class PublicStatic
    {
        public static string webName = ConfigurationManager.AppSettings["WebName"];
    }
}
