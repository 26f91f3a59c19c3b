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
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BatchLogin());
        }
    }
}
