/*
 * Conversion helpers treating null and DBNull as empty. ToString gives an empty string, ToInt32
 * gives 0 (also for unparsable text), and DelChar trims.
 */
using System;
namespace SyriTia.privates.classes
{
    public class PublicClass
    {
        public static string ToString(object obj)
        {
            return obj == null || obj == DBNull.Value ? string.Empty : obj.ToString();
        }
        public static int ToInt32(object obj)
        {
            int i;
            int.TryParse(ToString(obj), out i);
            return i;
        }
        public static string DelChar(string str)
        {
            return str == null ? string.Empty : str.Trim();
        }
    }
}
