/*
 * Checks for an @ with text on both sides: "a@b" passes, while "@b" and "a@" fail.
 */
namespace TEMPer232U.ClassModle
{
    public class RDingHelp
    {
        /// <summary>
        /// 邮箱地址必须有@，并且@两边都有内容
        /// </summary>
        public bool validAtSym(string address)
        {
            int at = address.IndexOf('@');
            return at > 0 && at < address.Length - 1;
        }
    }
}
