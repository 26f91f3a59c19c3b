/*
 * Login form for saved or typed promotion accounts, backed by the shared BaiduSpider for captcha
 * images and the login itself. The constructor loads every saved BdAccount into the static Blst,
 * which fills the account box each time the form becomes visible, and fetches the first captcha
 * after bs.InItFrom on a background thread. On login, the password is taken from the box or
 * decrypted from the saved account, and accounts with neither go to LoginPassword. A worker thread
 * then checks the account with the service, offers a trial for unknown accounts, checks the expiry
 * date, fills UserInfo and calls bs.Login. LoginValidate, back on the UI thread, opens Main, the
 * security-question form, or shows the message and refreshes the captcha.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaiduHelper.Models;
using BaiduHelperV2.BaiduHelperService;
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using BaiduHelperV2.Spider;
using BdCore.Core;
using BdCore.Model;
using log4net;
using MetroFramework.Forms;
using Newtonsoft.Json;

namespace BaiduHelperV2.Login
{
    /// <summary>
    /// 登录窗口：已保存的百度账户、密码和验证码
    /// </summary>
    public partial class BatchLogin : MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BatchLogin));
        /// <summary>
        /// 已保存的账户
        /// </summary>
        public static List<BdAccount> Blst = new List<BdAccount>();
        /// <summary>
        /// 试用申请的结果：为true时继续登录
        /// </summary>
        public static bool IsGoAhead;
        /// <summary>
        /// Login asks the security question with this result code.
        /// </summary>
        private const string SecurityQuestion = "6";
        /// <summary>
        /// Captcha downloads and the login both go through this one instance.
        /// </summary>
        private readonly BaiduSpider bs = BaiduSpider.GetInstance();
        /// <summary>
        /// The account of the latest login attempt, set in mbtnLogin_Click and passed on to
        /// LoginPassword and PasswordProtection.
        /// </summary>
        private BdAccount ba;

        public BatchLogin()
        {
            InitializeComponent();
            using (var adapter = TableAdapter<BdAccount>.Open())
            {
                // Blst is replaced with every row of the table each time a BatchLogin is built.
                Blst = adapter.Select().ToList();
            }
            // The box is refilled each time the form is shown, so changes made to Blst while it
            // was hidden appear.
            this.VisibleChanged += (s, e) => { if (Visible) LoadAccounts(); };
            // A password typed for one account is never sent with another. An empty box then falls
            // back to the new account's saved password.
            this.mcbAccount.SelectedIndexChanged += (s, e) => this.mtxtPassword.Text = "";
            this.lbCode.Click += lbCode_Click;
            this.pbVerificationCode.Click += lbCode_Click;
            this.mbtnLogin.Click += mbtnLogin_Click;
            // InItFrom must finish before the first captcha download, so both run in that order on
            // one thread. lbCode_Click marshals the image back to the UI.
            new Thread(() => { bs.InItFrom(); lbCode_Click(this, EventArgs.Empty); }).Start();
        }

        /// <summary>
        /// 账户列表：LoginPassword 保存的账户也在其中
        /// </summary>
        private void LoadAccounts()
        {
            // The typed account text is kept across the refill of the items.
            var text = this.mcbAccount.Text;
            this.mcbAccount.Items.Clear();
            this.mcbAccount.Items.AddRange(Blst.Select(x => (object)x.Bdaccount).ToArray());
            this.mcbAccount.Text = text;
        }

        private void mbtnLogin_Click(object sender, EventArgs e)
        {
            var account = this.mcbAccount.Text.Trim();
            if (string.IsNullOrEmpty(account))
            {
                MessageBox.Show(string.Format(Resources.IsNull, "账户"), Resources.Tips);
                return;
            }
            // An account not in Blst gets a fresh BdAccount with no saved password.
            this.ba = Blst.FirstOrDefault(x => x.Bdaccount == account) ?? new BdAccount { Bdaccount = account };
            var password = this.mtxtPassword.Text;
            // A typed password wins, and the saved one is decrypted only when the box is empty.
            if (string.IsNullOrEmpty(password) && !string.IsNullOrEmpty(this.ba.Bdpwd))
            {
                password = BdHelperEncrypt.DecryptDES(this.ba.Bdpwd);
            }
            if (string.IsNullOrEmpty(password))
            {
                // 没有保存密码的账户在密码窗口登录
                new LoginPassword(this.ba, this).ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(this.mtxtVerificationCode.Text.Trim()))
            {
                MessageBox.Show(string.Format(Resources.IsNull, "验证码"), Resources.Tips);
                return;
            }
            // The button stays disabled until the worker's final Invoke, so a second click cannot
            // start another login.
            this.mbtnLogin.Enabled = false;
            this.mbtnLogin.Text = "登录中..";
            // The captcha is read here on the UI thread because the worker must not touch
            // controls.
            var captcha = this.mtxtVerificationCode.Text.Trim();
            // 服务调用和登录在子线程执行，窗口线程只做界面
            new Thread(() =>
            {
                string result = null;
                try
                {
                    var known = IsKnownAccount(account);
                    if (!known)
                    {
                        // 服务器没有该账户：先申请试用，通过后才继续
                        Invoke(new InvokeHandler(() =>
                        {
                            // This is reset before the trial dialog. Invoke returns only after the
                            // dialog closes, so login continues only if IsGoAhead was set true
                            // while it was open.
                            IsGoAhead = false;
                            new TrialApplication.TrialApplication(account).ShowDialog();
                        }));
                    }
                    // QueryServerEndTime runs only for known or approved accounts. An expired
                    // account makes it return false, so result stays null.
                    if ((known || IsGoAhead) && QueryServerEndTime(account))
                    {
                        result = bs.Login(account, password, captcha);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    MessageBox.Show(Resources.contact, Resources.Tips);
                }
                // This always runs, so the button comes back even after an exception or a skipped
                // login.
                Invoke(new InvokeHandler(() =>
                {
                    this.mbtnLogin.Text = "登录";
                    this.mbtnLogin.Enabled = true;
                    // A null result means bs.Login never returned, and any message was already
                    // shown on the worker.
                    if (result != null)
                    {
                        this.mtxtVerificationCode.Text = "";
                        LoginValidate(result);
                    }
                }));
            }).Start();
        }

        /// <summary>
        /// 服务器是否有该账户
        /// </summary>
        private static bool IsKnownAccount(string account)
        {
            var service = new BaiduHelperServiceClient();
            // The account is encrypted before it is sent. The reply bytes become a string and then
            // JSON.
            byte[] results = service.IsSelUserModel(BdHelperEncrypt.EncryptDES(account));
            service.Close();
            // Any non-null UserManager counts as known.
            return JsonConvert.DeserializeObject<UserManager>(CommonString.ExtractString(results)) != null;
        }

        /// <summary>
        /// 验证账户的有效期，与 LoginPassword 相同
        /// </summary>
        private static bool QueryServerEndTime(string account)
        {
            var service = new BaiduHelperServiceClient();
            byte[] results = service.SelUserModel(BdHelperEncrypt.EncryptDES(account));
            service.Close();
            var user = JsonConvert.DeserializeObject<UserManager>(CommonString.ExtractString(results));
            if (user != null)
            {
                // The userid is stored before the expiry check, so it is set even when an expired
                // account returns false.
                UserInfo.userid = user.userid;
                // The expiry date is compared with the local clock.
                if (user.endtime < DateTime.Now)
                {
                    MessageBox.Show(Resources.Expiredmessage, Resources.Tips);
                    return false;
                }
                UserInfo.bdaccount = user.bdaccount;
                UserInfo.Balance = user.Balance;
                UserInfo.email = user.email;
                UserInfo.endtime = user.endtime;
                UserInfo.Heat = user.Heat;
                UserInfo.lastip = user.lastip;
                UserInfo.lasttime = user.lasttime;
                UserInfo.openingtime = user.openingtime;
                UserInfo.phonenumber = user.phonenumber;
                UserInfo.qq = user.qq;
                UserInfo.region = user.region;
                UserInfo.siteurl = user.siteurl;
                UserInfo.svid = user.svid;
            }
            // When the service returns no user, this still returns true and leaves UserInfo
            // unchanged.
            return true;
        }

        /// <summary>
        /// 处理登录结果：成功打开主窗口，密保问题打开密保窗口，其他显示平台的提示并换验证码
        /// </summary>
        public void LoginValidate(string result)
        {
            // On success, the settings are read into UserInfo before Main is built, so Main and
            // its timers see them.
            if (result == "0")
            {
                GetUserSystemSetting();
                var main = new Main(this);
                main.Show();
                // This form is hidden rather than closed, and Main keeps a reference to it.
                this.Hide();
                // Each reminder timer starts only when its flag, read by GetUserSystemSetting,
                // equals 1.
                if (UserInfo.CountcodeRemind == 1)
                {
                    main.timerWz.Start();
                }
                if (UserInfo.AbnormalRemind == 1)
                {
                    main.timerWzjc.Start();
                }
            }
            else if (result == SecurityQuestion)
            {
                // ba is null if this public method runs before any login click, so an empty
                // account is passed instead.
                var protection = new PasswordProtection(this.ba ?? new BdAccount(), this);
                // The form is shown only if it was not disposed while it was being constructed.
                if (!protection.IsDisposed) protection.Show();
            }
            else
            {
                // The new captcha is fetched off the UI thread so the message box shows at once.
                // An empty result shows the contact message instead.
                new Thread(() => lbCode_Click(this, EventArgs.Empty)).Start();
                MessageBox.Show(string.IsNullOrEmpty(result) ? Resources.contact : result, Resources.Tips);
            }
        }

        /// <summary>
        /// 换一张验证码；可在任何线程调用
        /// </summary>
        public void lbCode_Click(object sender, EventArgs e)
        {
            // The download runs on the calling thread before any check, so calling this on the UI
            // thread blocks it while the download runs.
            var image = bs.DownLoadImg();
            // If the form closed during the download, the image is dropped.
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                // BeginInvoke lets a worker caller continue without waiting for the UI.
                BeginInvoke(new InvokeHandler(() => pbVerificationCode.Image = image));
            }
            else
            {
                pbVerificationCode.Image = image;
            }
        }

        /// <summary>
        /// 新用户的系统设置：设置窗口的默认值
        /// </summary>
        public static SystemSetting NewUserSetting()
        {
            // The start and end times are a window of two hours from now; called at 09:30:00, it
            // gives "09:30:00" to "11:30:00".
            return new SystemSetting
            {
                Userid = UserInfo.userid,
                Pattern = "精确",
                DesignationTime = 1,
                Starttime = DateTime.Now.ToString("HH:mm:ss"),
                Endtime = DateTime.Now.AddHours(2.0).ToString("HH:mm:ss"),
                Justmentendshutdown = 1,
                Shutdowntime = Convert.ToDateTime("1753-01-01 00:00:00"),
                RemindInterval = 1M
            };
        }

        /// <summary>
        /// 把当前用户的系统设置读入 UserInfo；新用户取设置窗口的默认值
        /// </summary>
        public static void GetUserSystemSetting()
        {
            SystemSetting ss;
            using (var adapter = TableAdapter<SystemSetting>.Open())
            {
                // If several rows match this user, only the first is used.
                ss = adapter.Select().Where(Where.Equal("Userid", UserInfo.userid)).FirstOrDefault();
            }
            if (ss == null)
            {
                // The defaults are only copied into UserInfo here, not saved to the table.
                ss = NewUserSetting();
            }
            UserInfo.Miniright = ss.Miniright;
            UserInfo.Styleenable = ss.Styleenable;
            UserInfo.Pattern = ss.Pattern;
            UserInfo.Startdate = ss.Startdate;
            UserInfo.ClickCount = ss.ClickCount;
            UserInfo.IpFilter = ss.IpFilter;
            UserInfo.Autojustwords = ss.Autojustwords;
            UserInfo.DesignationTime = ss.DesignationTime;
            UserInfo.Starttime = ss.Starttime;
            UserInfo.Endtime = ss.Endtime;
            UserInfo.CycleFrequency = ss.CycleFrequency;
            UserInfo.IsCycleFrequency = ss.IsCycleFrequency;
            UserInfo.AutoAdvanceend = ss.AutoAdvanceend;
            UserInfo.IsautoShutdown = ss.IsautoShutdown;
            UserInfo.Justmentendshutdown = ss.Justmentendshutdown;
            UserInfo.Shutdowntime = ss.Shutdowntime;
            UserInfo.IsMaliceClick = ss.IsMaliceClick;
            UserInfo.IsAdvanceShutdown = ss.IsAdvanceShutdown;
            UserInfo.BalanceDetect = ss.BalanceDetect;
            UserInfo.AbnormalRemind = ss.AbnormalRemind;
            UserInfo.RemindInterval = ss.RemindInterval;
            UserInfo.CountcodeRemind = ss.CountcodeRemind;
            UserInfo.VPrompt = ss.VPrompt;
            UserInfo.Cycletime = ss.Cycletime;
            UserInfo.MessageEmail = ss.MessageEmail;
            UserInfo.RemindEmail = ss.RemindEmail;
            // The statistics code is fetched in the background, so UserInfo.countcode may still
            // hold its old value when Main starts. A failure is only logged.
            new Thread(() =>
            {
                try
                {
                    // 统计代码：{0} 为用户编号
                    var service = new BaiduHelperServiceClient();
                    UserInfo.countcode = CommonString.ExtractString(service.SelStatisticaCode());
                    service.Close();
                }
                catch (Exception ex)
                {
                    Logger.Error("SelStatisticaCode", ex);
                }
            }).Start();
        }
    }
}
