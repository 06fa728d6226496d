/*
 * Before the main window opens, a ComPort value saved in the Setup section of the INI file
 * replaces ShareData.CommPort. An empty or missing entry keeps the existing value.
 */
using System;
using System.Windows.Forms;

namespace T650UV
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            string port = new IniFile(ShareData.GetIniPath()).IniReadValue("Setup", "ComPort");
            if (!String.IsNullOrEmpty(port))
                ShareData.CommPort = port;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
