/*
 * A settings dialog that shows one of four panels in a shared content area and saves the logged-in
 * user's SystemSetting row when confirmed. The constructor builds the layout, shows the basic
 * panel, wires the button handlers and loads the user's row into the static Ss. Each left-side
 * button disables itself, enables the other three and swaps its panel into panelContent. Confirm
 * checks the message email, writes Ss through a TableAdapter, reloads the user's settings through
 * BatchLogin and then starts or stops the Main form's timers from the reloaded UserInfo values
 * before closing.
 */
namespace BaiduHelperV2.Setup
{
    using BaiduHelperV2.Common;
    using BaiduHelperV2.Login;
    using BaiduHelperV2.Properties;
    using BdCore;
    using BdCore.Core;
    using BdCore.Model;
    using log4net;
    using MetroFramework.Controls;
    using MetroFramework.Forms;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    public class BasicSetup : MetroForm
    {
        /// <summary>
        /// Static, so these outlive a single dialog. Each is replaced whenever it is not already
        /// inside panelContent, so pressing basic, then price, then basic creates a second
        /// BasicCtrol.
        /// </summary>
        private static BasicCtrol _bc;
        private static PriceControl _pc;
        private static StateControl _sc;
        /// <summary>
        /// Per dialog and created only once, so unlike the static panels it is reused on every
        /// press of its button.
        /// </summary>
        private CountCodeControl _countCodeControl;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BasicSetup));
        private IContainer components;
        private MetroButton btnBasic;
        private MetroButton btnconfirm;
        private MetroButton btncancel;
        private MetroButton btnCountCode;
        private MetroButton btnPrice;
        private MetroButton btnStatic;
        /// <summary>
        /// Shared across dialogs. The load in the constructor replaces this reference, and confirm
        /// saves whatever it points to at that moment.
        /// </summary>
        public static SystemSetting Ss = new SystemSetting();
        private Main main;
        private Panel panelContent;
        private Panel uPanel1;

        /// <summary>
        /// InitializeComponent must run first because OnloadPanel and the handlers use controls it
        /// creates. The basic panel is therefore built before SelSystemSetting loads the user's
        /// row.
        /// </summary>
        public BasicSetup(Main _m)
        {
            this.InitializeComponent();
            this.OnloadPanel();
            this.btnBasic.Click += new EventHandler(this.btnBasic_Click);
            this.btnPrice.Click += new EventHandler(this.btnPrice_Click);
            this.btnStatic.Click += new EventHandler(this.btnStatic_Click);
            this.btncancel.Click += new EventHandler(this.btncancel_Click);
            this.btnconfirm.Click += new EventHandler(this.btnconfirm_Click);
            this.main = _m;
            // The user's row is loaded before the dialog shows, so every edit and confirm work on it.
            this.SelSystemSetting();
            // Unlike the other panel switches, this checks only for null and reuses its control,
            // so its state lasts across switches within one dialog.
            this.btnCountCode.Click += delegate (object s, EventArgs e)
            {
                try
                {
                    this.btnPrice.Enabled = true;
                    this.btnStatic.Enabled = true;
                    this.btnBasic.Enabled = true;
                    this.btnCountCode.Enabled = false;
                    if (this._countCodeControl == null)
                    {
                        this._countCodeControl = new CountCodeControl();
                    }
                    this.panelContent.Controls.Clear();
                    this.panelContent.Controls.Add(this._countCodeControl);
                }
                catch (Exception exception)
                {
                    Logger.Error(exception);
                }
            };
        }

        /// <summary>
        /// Saves only if the email check passes. Any exception while saving or reloading is logged
        /// and reported, and the dialog stays open.
        /// </summary>
        private void btnconfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty email is allowed. A non-empty one that fails isEmail shows a prompt,
                // saves nothing and leaves the dialog open.
                if (!string.IsNullOrEmpty(Ss.MessageEmail) && !isEmail(Ss.MessageEmail))
                {
                    MessageBox.Show(Resources.rightEmail, Resources.Tips);
                }
                else
                {
                    // Fills defaults only when the shared setting is null. Because the load falls
                    // back to a new user's defaults, this runs only if the load threw before
                    // assigning.
                    if (Ss == null)
                    {
                        Ss = new SystemSetting();
                        Ss.Miniright = 0;
                        Ss.Styleenable = 0;
                        if (string.IsNullOrEmpty(Ss.Pattern))
                        {
                            Ss.Pattern = "精确";
                        }
                        Ss.Startdate = 0;
                        Ss.ClickCount = 0;
                        Ss.IpFilter = 0;
                        Ss.Autojustwords = 0;
                        Ss.DesignationTime = 1;
                        // Times are stored as HH:mm:ss text. The end time is two hours after the
                        // start and wraps past midnight, so 23:00:00 gives 01:00:00.
                        Ss.Starttime = DateTime.Now.ToString("HH:mm:ss");
                        Ss.Endtime = DateTime.Now.AddHours(2.0).ToString("HH:mm:ss");
                        Ss.CycleFrequency = 0;
                        Ss.IsCycleFrequency = 0;
                        Ss.AutoAdvanceend = 0;
                        Ss.IsautoShutdown = 0;
                        Ss.Justmentendshutdown = 1;
                        if (Ss.Justmentendshutdown == 1)
                        {
                            // Auto-shutdown is off in these defaults, so this fixed time only
                            // keeps the field filled.
                            Ss.Shutdowntime = Convert.ToDateTime("1753-01-01 00:00:00");
                        }
                        Ss.IsMaliceClick = 0;
                        Ss.IsAdvanceShutdown = 0;
                        Ss.BalanceDetect = 0;
                        Ss.AbnormalRemind = 0;
                        Ss.RemindInterval = 1M;
                        Ss.CountcodeRemind = 0;
                        Ss.VPrompt = 0;
                        Ss.Cycletime = 0;
                    }
                    // The row is always tied to the current user before writing, whatever Userid
                    // the loaded object held.
                    Ss.Userid = UserInfo.userid;
                    UserInfo.MessageEmail = Ss.MessageEmail;
                    using (TableAdapter<SystemSetting> adapter = TableAdapter<SystemSetting>.Open())
                    {
                        adapter.CreateUpdate(Ss);
                    }
                    // The checks below read UserInfo rather than Ss, so they follow the values
                    // this reload produces.
                    BatchLogin.GetUserSystemSetting();
                    if (UserInfo.CountcodeRemind == 1)
                    {
                        this.main.IsDetection();
                    }
                    if (UserInfo.AbnormalRemind == 1)
                    {
                        this.main.timerWzjc.Start();
                    }
                    else
                    {
                        this.main.timerWzjc.Stop();
                    }
                    // The shutdown timer runs only when auto-shutdown is on and the stored time is
                    // still ahead; it then ticks every 1000 ms. Otherwise it is stopped.
                    if ((UserInfo.IsautoShutdown == 1) && (DateTime.Compare(UserInfo.Shutdowntime, DateTime.Now) > 0))
                    {
                        this.main.timerShutdown.Interval = 1000;
                        this.main.timerShutdown.Start();
                    }
                    else
                    {
                        this.main.timerShutdown.Stop();
                    }
                    // Bid adjustment is changed only for user state "2" with a known positive
                    // balance (a missing one is none); otherwise timerZntj is left as it was.
                    if (UserInfo.userstate == "2")
                    {
                        if (UserInfo.Balance > 0)
                        {
                            // Bid adjustment runs only when both the designated-time flag and the
                            // auto-adjust flag are 1.
                            if ((UserInfo.DesignationTime == 1) && (UserInfo.Autojustwords == 1))
                            {
                                this.main.timerZntj.Start();
                            }
                            else
                            {
                                this.main.timerZntj.Stop();
                            }
                        }
                    }
                    // The dialog is closed only on the success path, after every timer decision.
                    base.Close();
                }
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                MessageBox.Show(Resources.savefail, Resources.Tips);
            }
        }

        /// <summary>
        /// Closes without writing anything or touching Main's timers.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// A StateControl is rebuilt whenever it is not the panel currently shown. Clear then
        /// removes whatever panel was there before the state panel is added.
        /// </summary>
        private void btnStatic_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnPrice.Enabled = true;
                this.btnStatic.Enabled = false;
                this.btnBasic.Enabled = true;
                this.btnCountCode.Enabled = true;
                if (!this.panelContent.Controls.Contains(_sc))
                {
                    _sc = new StateControl();
                }
                this.panelContent.Controls.Clear();
                this.panelContent.Controls.Add(_sc);
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
            }
        }

        /// <summary>
        /// The price panel follows the same rule as the state panel: it is rebuilt unless it is
        /// already the panel shown.
        /// </summary>
        private void btnPrice_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnPrice.Enabled = false;
                this.btnStatic.Enabled = true;
                this.btnBasic.Enabled = true;
                this.btnCountCode.Enabled = true;
                if (!this.panelContent.Controls.Contains(_pc))
                {
                    _pc = new PriceControl();
                }
                this.panelContent.Controls.Clear();
                this.panelContent.Controls.Add(_pc);
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
            }
        }

        private void btnBasic_Click(object sender, EventArgs e)
        {
            this.btnPrice.Enabled = true;
            this.btnStatic.Enabled = true;
            this.btnCountCode.Enabled = true;
            this.btnBasic.Enabled = false;
            this.OnloadPanel();
        }

        /// <summary>
        /// Shared by the constructor and the basic button, so the basic panel is shown both at open
        /// and on return.
        /// </summary>
        private void OnloadPanel()
        {
            try
            {
                if (!this.panelContent.Controls.Contains(_bc))
                {
                    _bc = new BasicCtrol();
                }
                this.panelContent.Controls.Clear();
                this.panelContent.Controls.Add(_bc);
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
            }
        }

        /// <summary>
        /// If the query throws, the error is only logged and Ss keeps whatever it held before,
        /// possibly from an earlier dialog.
        /// </summary>
        private void SelSystemSetting()
        {
            try
            {
                using (TableAdapter<SystemSetting> adapter = TableAdapter<SystemSetting>.Open())
                {
                    // No row for this user yields a new user's defaults, so the panels show what
                    // confirm saves.
                    Ss = adapter.Select().Where(Where.Equal("Userid", UserInfo.userid)).FirstOrDefault() ?? BatchLogin.NewUserSetting();
                }
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
            }
        }

        public static bool isEmail(string email)
        {
            return new Regex(@"^([a-zA-Z0-9_\-\.]+)@((\[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$").IsMatch(email);
        }

        /// <summary>
        /// Releases designer components before the base form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the left navigation panel with its four buttons, the 534×408 content panel and
        /// the confirm and cancel buttons. It loads the form icon from the resources and fixes the
        /// size, with resizing and maximize turned off.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BasicSetup));
            this.uPanel1 = new Panel();
            this.btnCountCode = new MetroButton();
            this.btnBasic = new MetroButton();
            this.btnStatic = new MetroButton();
            this.btnPrice = new MetroButton();
            this.panelContent = new Panel();
            this.btnconfirm = new MetroButton();
            this.btncancel = new MetroButton();
            this.uPanel1.SuspendLayout();
            base.SuspendLayout();
            this.uPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.uPanel1.Controls.Add(this.btnCountCode);
            this.uPanel1.Controls.Add(this.btnBasic);
            this.uPanel1.Controls.Add(this.btnStatic);
            this.uPanel1.Controls.Add(this.btnPrice);
            this.uPanel1.Location = new System.Drawing.Point(23, 63);
            this.uPanel1.Name = "uPanel1";
            this.uPanel1.Size = new System.Drawing.Size(166, 408);
            this.uPanel1.TabIndex = 0;
            this.btnCountCode.Location = new System.Drawing.Point(30, 327);
            this.btnCountCode.Name = "btnCountCode";
            this.btnCountCode.Size = new System.Drawing.Size(92, 23);
            this.btnCountCode.TabIndex = 10;
            this.btnCountCode.Text = "统计代码";
            this.btnCountCode.UseSelectable = true;
            this.btnBasic.Location = new System.Drawing.Point(30, 48);
            this.btnBasic.Name = "btnBasic";
            this.btnBasic.Size = new System.Drawing.Size(92, 23);
            this.btnBasic.TabIndex = 9;
            this.btnBasic.Text = "基本设置";
            this.btnBasic.UseSelectable = true;
            this.btnStatic.Location = new System.Drawing.Point(30, 234);
            this.btnStatic.Name = "btnStatic";
            this.btnStatic.Size = new System.Drawing.Size(92, 23);
            this.btnStatic.TabIndex = 7;
            this.btnStatic.Text = "状态检测";
            this.btnStatic.UseSelectable = true;
            this.btnPrice.Location = new System.Drawing.Point(30, 141);
            this.btnPrice.Name = "btnPrice";
            this.btnPrice.Size = new System.Drawing.Size(92, 23);
            this.btnPrice.TabIndex = 6;
            this.btnPrice.Text = "调价设置";
            this.btnPrice.UseSelectable = true;
            this.panelContent.BorderStyle = BorderStyle.FixedSingle;
            this.panelContent.Location = new System.Drawing.Point(186, 63);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(534, 408);
            this.panelContent.TabIndex = 1;
            this.btnconfirm.Location = new System.Drawing.Point(538, 493);
            this.btnconfirm.Name = "btnconfirm";
            this.btnconfirm.Size = new System.Drawing.Size(75, 23);
            this.btnconfirm.TabIndex = 2;
            this.btnconfirm.Text = "确定";
            this.btnconfirm.UseSelectable = true;
            this.btncancel.Location = new System.Drawing.Point(645, 493);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(75, 23);
            this.btncancel.TabIndex = 3;
            this.btncancel.Text = "取消";
            this.btncancel.UseSelectable = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(743, 528);
            base.Controls.Add(this.btncancel);
            base.Controls.Add(this.btnconfirm);
            base.Controls.Add(this.panelContent);
            base.Controls.Add(this.uPanel1);
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "BasicSetup";
            base.Resizable = false;
            this.Text = "设置";
            this.uPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
