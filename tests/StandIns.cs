extern alias helper;
extern alias adplatform;
extern alias smtpsink;
using System;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BaiduHelperV2.Tests
{
    /// <summary>
    /// Starts the stand-ins of the outside servers in this process, at the addresses of the
    /// program's App.config and as its HTTP proxy, for the tests of the "stand-ins" collection.
    /// </summary>
    public class StandInsFixture : IDisposable
    {
        public StandInsFixture()
        {
            // As Program.Main: the windows' threads get no synchronization context (mono's WCF
            // calls made on them would wait for it).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            helper::HelperService.Program.Start("http://127.0.0.1:18081/", "");
            // The ad platform, its search page and the landing pages are reached as a run reaches
            // them with http_proxy: through the stand-in as the proxy.
            adplatform::AdPlatform.Program.Start(18080, null);
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:18080");
            // The mail server of App.config's SmtpHost/SmtpPort; it writes each mail to mails/.
            new Thread(() => smtpsink::SmtpSink.Program.Main(new string[0])) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            helper::HelperService.Program.Stop();
            adplatform::AdPlatform.Program.Stop();
        }
    }

    [CollectionDefinition("stand-ins")]
    public class StandInsCollection : ICollectionFixture<StandInsFixture>
    {
    }

    /// <summary>
    /// Shows the tests' windows on one UI thread, as the program has one: mono's X11 driver keeps
    /// one caret for the whole process, and windows on several UI threads race for it.
    /// </summary>
    public static class UiThread
    {
        /// <summary>A hidden window of the UI thread, through which the tests' windows are made.</summary>
        private static Control ui;

        public static T Show<T>(Func<T> create) where T : Form
        {
            lock (typeof(UiThread))
            {
                if (ui == null)
                {
                    var ready = new ManualResetEventSlim();
                    var thread = new Thread(() =>
                    {
                        ui = new Control();
                        ui.Handle.ToString();
                        ready.Set();
                        Application.Run();
                    }) { IsBackground = true };
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.Wait();
                }
            }
            T form = null;
            var shown = new ManualResetEventSlim();
            ui.BeginInvoke(new Action(() =>
            {
                form = create();
                form.Shown += (s, e) => shown.Set();
                form.Show();
            }));
            Assert.True(shown.Wait(TimeSpan.FromSeconds(30)), "the window did not open");
            return form;
        }

        /// <summary>A control of the window, by its field name.</summary>
        public static TControl Field<TControl>(this Form form, string name)
        {
            return (TControl)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Runs an action on the window's UI thread and waits for it.</summary>
        public static void Do(this Form form, Action action)
        {
            form.Invoke(action);
        }

        public static void WaitFor(Func<bool> condition, string what)
        {
            var until = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }
    }
}
