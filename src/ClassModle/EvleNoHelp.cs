/*
 * Tells whether a string is an int, giving 0 when it is and 1 otherwise.
 */
using System.Globalization;

namespace TEMPerV1._0.ClassModle
{
    public class EvleNoHelp
    {
        /// <summary>
        /// 判断是否整数：0 是整数（可带负号），1 不是（空字符串也不是）
        /// </summary>
        public int jugeNumber(string str)
        {
            int n;
            // Only a leading sign is allowed, so spaces, a decimal point or a value beyond the int
            // range all give 1.
            if (int.TryParse(str, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out n))
            {
                return 0;
            }
            return 1;
        }
    }
}
