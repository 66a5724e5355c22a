/*
 * Starts the app by setting the UI culture from the saved language before the main window is
 * built, so its resources load in that language, then runs that window.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace TEMPer232U
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(TEMPer2.LangName());
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TEMPer2());
        }
    }
}
