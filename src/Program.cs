/*
 * Sets up logging and window-thread settings, then runs the login form as the main window.
 */
using System;
using System.Windows.Forms;
using BaiduHelperV2.Login;

namespace BaiduHelperV2
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：日志按 App.config 配置，然后打开登录窗口。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            // 不安装窗口线程的同步上下文：mono 的 HTTP 在其中继续 WCF 的同步调用，窗口线程上的调用会一直等到超时。
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            // Must run before any window is created; otherwise it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BatchLogin());
        }
    }
}
