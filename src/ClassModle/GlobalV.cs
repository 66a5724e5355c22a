/*
 * Holds two process-wide mail-sending flags, each starting false, open to any code to set or read.
 */
namespace TEMPer232U.ClassModle
{
    public static class GlobalV
    {
        /// <summary>
        /// 邮件发送标志
        /// </summary>
        public static class EmailFlag
        {
            public static bool EmailAlarmSentFlag = false;
            public static bool EmailIntervalSendFlag = false;
        }
    }
}
