extern alias adplatform;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Guard;
using BaiduHelperV2.Login;
using BaiduHelperV2.Spider;
using BaiduHelperV2.SpreadCenter;
using BdCore.Core;
using BdCore.Model;
using MetroFramework.Controls;
using Xunit;
using AdPlatform = adplatform::AdPlatform.Program;

// BdCoreTests, outside the stand-ins collection, sets UserInfo.userid too; the windows of these
// tests read it while they open, so no other collection may run meanwhile.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BaiduHelperV2.Tests
{
    /// <summary>
    /// The login windows: what BatchLogin does with the platform's answer, and the licence check
    /// on LoginPassword's own path.
    /// </summary>
    [Collection("stand-ins")]
    public class LoginTests
    {
        [Fact]
        public void SuccessfulLoginOpensMainWithTheUsersPlans()
        {
            const int userid = 94101;
            UserInfo.userid = userid;
            using (var ta = TableAdapter<SystemSetting>.Open()) ta.Delete(Where.Equal("Userid", userid));
            Ui.EnsureLoggedIn();
            // The account sync's plans, as it stores them.
            var plans = BaiduSpider.GetInstance().GetListPlanInfo();
            plans.ForEach(p => p.userid = userid);
            using (var ta = TableAdapter<PlanInfo>.Open())
            {
                ta.Delete(Where.Equal("userid", userid));
                ta.InsertBatch(plans);
            }
            Ui.ClearTabLists();
            Main main = null;
            BatchLogin login = null;
            try
            {
                main = Ui.OpenMain(out login);
                string count = null;
                List<PlanInfo> listed = null;
                main.Do(() =>
                {
                    var tabs = main.Field<TabControl>("mtcMain");
                    tabs.SelectedTab = main.Field<TabPage>("mtpPlan");
                    var planTab = main.Field<PlanUc>("_pu");
                    count = planTab.mlbCount.Text;
                    listed = planTab.dgvPlan.Rows.Cast<DataGridViewRow>().Select(r => (PlanInfo)r.DataBoundItem).ToList();
                });
                Assert.False(login.Visible);
                Assert.Equal("当前共有【" + plans.Count + "】个推广计划", count);
                Ui.AssertListed(plans.Select(p => p.planid), listed, p => p.planid, p => p.planstat);
            }
            finally
            {
                Ui.CloseMain(main, login);
                using (var ta = TableAdapter<PlanInfo>.Open()) ta.Delete(Where.Equal("userid", userid));
            }
        }

        [Fact]
        public void WrongCaptchaKeepsTheLoginOpenWithANewCaptcha()
        {
            var login = UiThread.Show(() => new BatchLogin());
            try
            {
                UiThread.WaitFor(() => login.pbVerificationCode.Image != null && AdPlatform.CaptchaCode() != null, "the login window's captcha");
                var shown = login.pbVerificationCode.Image;
                string code = AdPlatform.CaptchaCode();
                // The captcha's letters never include a 0.
                string result = BaiduSpider.GetInstance().Login(AdPlatform.Read(p => p.Account.UserName), AdPlatform.Read(p => p.Account.Password), "0000");

                login.BeginInvoke(new Action(() => login.LoginValidate(result)));
                var box = Ui.WaitForMessageBox();
                UiThread.WaitFor(() => login.pbVerificationCode.Image != shown, "a new captcha image");
                string newCode = AdPlatform.CaptchaCode();
                string message = Ui.MessageText(box);
                Ui.Close(box);
                Assert.Equal("验证码错误", message);
                Assert.NotNull(newCode);
                Assert.NotEqual(code, newCode);
                Assert.True(login.Visible);
                Assert.DoesNotContain(Ui.OpenForms(), f => f is Main);
            }
            finally
            {
                Ui.CloseMessageBoxes();
                login.Do(login.Close);
            }
        }

        [Fact]
        public void LoginPasswordRefusesAnExpiredLicenceBeforeLoggingIn()
        {
            string account = AdPlatform.Read(p => p.Account.UserName);
            var batch = UiThread.Show(() => new BatchLogin());
            UiThread.WaitFor(() => batch.pbVerificationCode.Image != null, "the login window's captcha");
            var form = UiThread.Show(() => new LoginPassword(new BdAccount { Bdaccount = account }, batch));
            try
            {
                UiThread.WaitFor(() => form.Field<PictureBox>("pbVerificationCode").Image != null && AdPlatform.CaptchaCode() != null, "the captcha");
                string token = AdPlatform.Read(p => p.Account.Token);
                string code = AdPlatform.CaptchaCode();
                form.Do(() =>
                {
                    form.Field<MetroTextBox>("mtxtPassword").Text = AdPlatform.Read(p => p.Account.Password);
                    form.Field<MetroTextBox>("mtxtVerificationCode").Text = code;
                    Assert.False(form.Field<MetroCheckBox>("mcbSecret").Checked);
                    form.Field<MetroButton>("mbtnLogin").PerformClick();
                });
                Assert.Equal("您的账户使用期限已到期，请联系客服续费！", Ui.CloseMessageBox());
                UiThread.WaitFor(() => form.Field<MetroButton>("mbtnLogin").Enabled, "the login button back");
                Assert.Equal("登录", form.Field<MetroButton>("mbtnLogin").Text);
                // The platform saw no login: the captcha is unused and the token unchanged.
                Assert.Equal(code, AdPlatform.CaptchaCode());
                Assert.Equal(token, AdPlatform.Read(p => p.Account.Token));
                Assert.True(form.Visible);
                Assert.DoesNotContain(Ui.OpenForms(), f => f is Main);

                // Closed, it hands back to the login window with a new captcha.
                var shown = batch.pbVerificationCode.Image;
                form.Do(form.Close);
                UiThread.WaitFor(() => batch.pbVerificationCode.Image != shown, "a new captcha in the login window");
            }
            finally
            {
                Ui.CloseMessageBoxes();
                if (!form.IsDisposed) form.Do(form.Close);
                batch.Do(batch.Close);
            }
        }
    }

    /// <summary>Helpers of the window tests.</summary>
    internal static class Ui
    {
        private static readonly BaiduSpider Spider = BaiduSpider.GetInstance();

        /// <summary>Logs in to the ad platform stand-in as the login windows do; returns its answer.</summary>
        public static string LogIn()
        {
            Spider.DownLoadImg();
            string result = Spider.Login(AdPlatform.Read(p => p.Account.UserName), AdPlatform.Read(p => p.Account.Password), AdPlatform.CaptchaCode());
            Assert.Equal("0", result);
            return result;
        }

        /// <summary>Logs in unless the spider holds the current token.</summary>
        public static void EnsureLoggedIn()
        {
            if (string.IsNullOrEmpty(UserInfo.Token) || UserInfo.Token != AdPlatform.Read(p => p.Account.Token))
            {
                LogIn();
            }
        }

        /// <summary>
        /// Opens the main window as a login does: the login window, the ad platform's answer and
        /// BatchLogin.LoginValidate with it, for the current UserInfo.userid and its settings.
        /// </summary>
        public static Main OpenMain(out BatchLogin login)
        {
            var window = UiThread.Show(() => new BatchLogin());
            UiThread.WaitFor(() => window.pbVerificationCode.Image != null, "the login window's captcha");
            string result = LogIn();
            window.Do(() => window.LoginValidate(result));
            Main main = null;
            UiThread.WaitFor(() => (main = OpenForms().OfType<Main>().FirstOrDefault()) != null, "the main window");
            login = window;
            return main;
        }

        /// <summary>Closes what a test left open: Main through its logout (closing it otherwise ends the process), then the login window.</summary>
        public static void CloseMain(Main main, BatchLogin login)
        {
            CloseMessageBoxes();
            if (main != null && !main.IsDisposed)
            {
                main.Do(() => typeof(Main).GetMethod("logout", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null));
            }
            login?.Do(login.Close);
        }

        /// <summary>The window that opens next and matches, once it shows.</summary>
        public static Form WaitForWindow(Func<Form, bool> which)
        {
            Form form = null;
            UiThread.WaitFor(() => (form = OpenForms().FirstOrDefault(which)) != null && form.Visible, "a window");
            return form;
        }

        /// <summary>Reads a value on the window's UI thread.</summary>
        public static T Read<T>(Form form, Func<T> read)
        {
            T value = default(T);
            form.Do(() => value = read());
            return value;
        }

        /// <summary>Empties the tabs' shared lists, as Main's logout does.</summary>
        public static void ClearTabLists()
        {
            PlanUc.listplan.Clear();
            UnitShow.listunit.Clear();
            IdeaUc.listIdea.Clear();
            GuardUc.Listmonifolders.Clear();
            AdditionalCreativeUC.listsublink.Clear();
            Main._iuc = null;
        }

        /// <summary>The open windows of every UI thread.</summary>
        public static List<Form> OpenForms()
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToList();
                }
                catch (InvalidOperationException) when (i < 10)
                {
                    // A window opened or closed meanwhile.
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>The message box that opens next, on whichever thread.</summary>
        public static Form WaitForMessageBox()
        {
            Form box = null;
            UiThread.WaitFor(() => (box = OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, "a message box");
            return box;
        }

        /// <summary>Closes the message box that opens next, on whichever thread, and returns its text.</summary>
        public static string CloseMessageBox()
        {
            var box = WaitForMessageBox();
            string text = MessageText(box);
            Close(box);
            return text;
        }

        /// <summary>Closes the message boxes a failed test left open, so their threads end.</summary>
        public static void CloseMessageBoxes()
        {
            foreach (var box in OpenForms().Where(f => f.GetType().Name == "MessageBoxForm"))
            {
                Close(box);
            }
        }

        /// <summary>The text of a message box (mono's MessageBoxForm keeps it in msgbox_text).</summary>
        public static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        /// <summary>Closes a window on its own thread.</summary>
        public static void Close(Form form)
        {
            form.Invoke(new Action(form.Close));
        }

        /// <summary>
        /// A tab's list holds the expected rows (by id), in the order of its state column (the
        /// database breaks ties in no set order).
        /// </summary>
        public static void AssertListed<T>(IEnumerable<string> expected, IList<T> listed, Func<T, string> id, Func<T, int> state)
        {
            Assert.Equal(expected.OrderBy(x => x), listed.Select(id).OrderBy(x => x));
            Assert.Equal(listed.Select(state).OrderBy(x => x), listed.Select(state));
        }

        /// <summary>A field of a control, by its name.</summary>
        public static T Field<T>(this Control control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(control);
        }
    }
}
