/*
 * Main window shown after login: it adds the feature user controls to the tab pages and wires the
 * home-page buttons, then runs several timers that share the static UserInfo settings. A
 * System.Timers.Timer posts one randomly chosen request to the ad backend every 120 s while a
 * token is held. timerZntj starts and stops scheduled bid adjustment inside the user's set time
 * window. timerShutdown shuts the computer down at a set time, and timerWz and timerWzjc drive
 * checks of the user's landing pages. Istp and IsLoggingOut decide in OnFormClosing whether a
 * close exits the process, is cancelled, or goes through for logout, which clears the shared
 * static lists and shows the login form again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Xml;
using Quartz.Util;
using Quartz;
using Quartz.Impl;
using BdCore.Core;
using BdCore.Model;
using BaiduHelper.Models;
using BaiduHelperV2.Http;
using BaiduHelperV2.SpreadCenter;
using BaiduHelperV2.SmartPricing;
using BaiduHelperV2.Common;
using HtmlAgilityPack;
using BaiduHelperV2.Bodyguard;
using BaiduHelperV2.Guard;
using BaiduHelperV2.EstimationTool;
using BaiduHelperV2.Suggestions;
using BaiduHelperV2.Cogradient;
using BaiduHelperV2.Setup;
using BaiduHelperV2.CompetitorAnalysis;
using BaiduHelperV2.BaiduHelperService;
using BaiduHelperV2.About;
using BaiduHelperV2.CreativeAssistant;
using System.Threading;
using System.ServiceModel;
using BaiduHelperV2.TaskDispatch;
using BaiduHelperV2.Spider;
using MetroFramework.Controls;
using Newtonsoft.Json;
using BaiduHelperV2.Login;
using BaiduHelperV2.IntelligentCueing;
using BaiduHelperV2.CountCode;
using System.Xml.Linq;
namespace BaiduHelperV2
{
    public partial class Main : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// WndProc compares WM_SYSCOMMAND messages against SC_MAXIMIZE to block maximizing on some
        /// tabs.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE = 0xF060;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;

        /// <summary>
        /// Hosted on the search guard tab; mbtnDefenseSet_Click selects a tab inside it, so it must
        /// be created in Main_Load before that button is used.
        /// </summary>
        private BodyguardUC _buc;
        /// <summary>
        /// One HttpHelper shared by the keep-alive posts, the page fetches in DetectionCode and the
        /// status checks in detection, so it is used from the timer thread and from worker threads.
        /// </summary>
        readonly HttpHelper _http = new HttpHelper();

        /// <summary>
        /// Holds the cmd process that ToClose starts.
        /// </summary>
        private Process p;

        /// <summary>
        /// These controls are created in Main_Load. mtcMain_SelectedIndexChanged writes to their
        /// labels, so that handler needs Main_Load to have run first.
        /// </summary>
        private PlanUc _pu;
        private UnitShow _us;
        private Abouts _abouts;
        private CompetitorAnalysis.CompetitorAnalysis _ca;
        private AdditionalCreativeUC _ucuc;
        /// <summary>
        /// Static, so it outlives this form. The logoff, sync, auto-pricing and StartPricing code
        /// read its mbtnStart Text, Tag and Enabled as the pricing state. Main_Load only makes a
        /// new one when it is null or disposed.
        /// </summary>
        public static SmartPricingUc _spu;
        /// <summary>
        /// Static like _spu. logout sets it to null so that the next Main_Load creates a fresh one.
        /// </summary>
        public static IdeaUc _iuc;
        private GuardUc _guc;
        /// <summary>
        /// Keep-alive timer. Its Elapsed event fires on a thread-pool thread, so timer_Tick runs
        /// off the UI thread and must Invoke to touch the form.
        /// </summary>
        private System.Timers.Timer _timer;
        private readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(Main));
        private readonly string _yesterday = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");

        /// <summary>
        /// Singleton spider. It supplies the account data for UpdateUserManager and the new
        /// verification image that logout puts on the login form.
        /// </summary>
        private readonly BaiduSpider _sb = BaiduSpider.GetInstance();

        /// <summary>
        /// Set when the window is hidden to the tray, restored from it, or logged out.
        /// OnFormClosing reads it once and resets it.
        /// </summary>
        private bool Istp = false;
        /// <summary>
        /// Only logout sets this. It lets the close go through and keeps the finally block in
        /// timer_Tick from restarting _timer.
        /// </summary>
        private bool IsLoggingOut = false;
        /// <summary>
        /// Login form passed in by the caller. logout clears its code box, loads a new image and
        /// shows it again.
        /// </summary>
        private BatchLogin bl = null;

        /// <summary>
        /// isDetection holds "OK" or "" from readXMLandUpdate. toDayIsDetection becomes "true"
        /// after DetectionCode scans. strAdd holds "have" or "no" from readXML.
        /// </summary>
        string isDetection = "";
        string toDayIsDetection = "";
        string strAdd = "";

        /// <summary>
        /// Last URL taken from the query in DetectionCode. It is written from the worker thread.
        /// </summary>
        string url = "";

        /// <summary>
        /// Counts the 1 s ticks of timerWzjc between runs of detection.
        /// </summary>
        int siteCheckTicks = 0;
        public System.Windows.Forms.Timer timerShutdown = new System.Windows.Forms.Timer();    //用于手动关闭电脑的定时器
        /// <summary>
        /// Wires the handlers the designer does not set, starts the keep-alive timer, and arms the
        /// shutdown timer. It also calls UpdateUserManager synchronously before the window is
        /// shown, and queues the auto-pricing check for the Load event.
        /// </summary>
        public Main(BatchLogin _bl)
        {

            InitializeComponent();
            bl = _bl;
            this.mbtnSynchronousAccount.Click += mbtnSynchronousAccount_Click;
            this.btnSetup.Click += btnSetup_Click;
            this.mtcMain.SelectedIndexChanged += mtcMain_SelectedIndexChanged;
            this.mbAdjustthelog.Click += mbAdjustthelog_Click;

            this.timerWz.Tick += timerWz_Tick;
            this.timerShutdown.Tick += timerShutdown_Tick;


            // PriceChart and CreativeAssistant open modal, while EstimationTool and Suggestions
            // open modeless.
            mbtnPriceChart.Click += (s, e) =>
            {
                PriceChart.PriceChart priceChart = new PriceChart.PriceChart();
                priceChart.ShowDialog();
            };

            mbtnEstimationTool.Click += (s, e) =>
            {
                EstimationTool.EstimationTool estimationTool = new EstimationTool.EstimationTool();
               estimationTool.Show();
            };
            btnFeedback.Click += (s, e) =>
            {
                Suggestions.Suggestions suggestions = new Suggestions.Suggestions();
                suggestions.Show();
            };
            mbtnCreativeAssistant.Click += (s, e) =>
            {                
                CreativeAssistant.CreativeAssistant creativeAssistant = new CreativeAssistant.CreativeAssistant();
                creativeAssistant.ShowDialog();
            };

            // The large home tiles switch to the matching tab instead of opening a window.
            btnRivalExcavation.Click += delegate
            {
                mtcMain.SelectedTab = mtpRivalExcavation;
            };

            // The thread only builds and starts the timer and then ends. A System.Timers.Timer
            // needs no message loop, so it keeps firing every 120000 ms (two minutes) after the
            // thread is gone.
            new System.Threading.Thread(() => { _timer = new System.Timers.Timer(); _timer.Interval = 120000; _timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Tick); _timer.Start(); }).Start();
            btnJustMent.Click += delegate
            {
                mtcMain.SelectedTab = mtpKeyWord;
            };

            // The prompt depends on the pricing button. The text "开始调价" means pricing is idle and
            // gives the plain logoff question. Any other text gives the warning that pricing is
            // running. Yes leads to logout.
            mbtnLogOff.Click += delegate
            {
                DialogResult dr = DialogResult.None;
                if (_spu.mbtnStart.Text == "开始调价")
                {
                    dr = MessageBox.Show(BaiduHelperV2.Properties.Resources.isLogOff,
                         BaiduHelperV2.Properties.Resources.Tips, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    dr = MessageBox.Show(BaiduHelperV2.Properties.Resources.isRisePrice,
                         BaiduHelperV2.Properties.Resources.Tips, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                if (dr == DialogResult.Yes)
                {
                   
                    GC.Collect();
                    logout();
                }
            };

            // The shutdown timer is armed only when the saved shutdown time is still ahead. A time
            // already past would never match in timerShutdown_Tick.
            if (UserInfo.IsautoShutdown == 1 && DateTime.Compare(UserInfo.Shutdowntime, DateTime.Now) > 0)//判断当前时间是否小于定时关闭系统时间 并且手动设置关闭系统为1
            {
                timerShutdown.Interval = 1000;
                timerShutdown.Start();
            }

            // Main_Load attaches Main_Resize a second time, so each resize runs it twice. Both
            // runs set the same values.
            this.Resize += new EventHandler(Main_Resize);

            // Fills UserInfo.Balance, region and userstate, which the getInfo thread below reads
            // after Load.
            UpdateUserManager();

            //一键跳价
            mbtnIntelligentCueing.Click += (s, e) =>
                {
                    frmIntelligentCueing myfrmIntelligentCueing = new frmIntelligentCueing();
                    
                    myfrmIntelligentCueing.ShowDialog();
                };
          
            // This thread reads UserInfo and shows a MessageBox off the UI thread. The 10 s sleep
            // lets the user see the notice before the pricing timer starts. It starts when the
            // window loads, once its handle exists for the timer's start.
            System.Threading.Thread getInfo = new System.Threading.Thread(() =>
                {
                    // Auto-pricing is scheduled only for this userstate value, a positive balance,
                    // and both DesignationTime and Autojustwords equal to 1.
                    if (UserInfo.userstate == "2")
                    {
                        if (UserInfo.Balance > 0 && UserInfo.DesignationTime == 1 && UserInfo.Autojustwords == 1)
                        {
                            DateTime starttime = Convert.ToDateTime(UserInfo.Starttime);
                            DateTime endtime = Convert.ToDateTime(UserInfo.Endtime);
                            // The notice and the 10 s wait happen only inside the window. The
                            // timer is started in either case, and timerZntj_Tick checks the
                            // window again on each tick.
                            if (System.DateTime.Now > starttime && System.DateTime.Now < endtime)
                            {
                                MessageBox.Show(BaiduHelperV2.Properties.Resources.startAutoPricing, BaiduHelperV2.Properties.Resources.Tips);
                                System.Threading.Thread.Sleep(10000);
                            }
                            // timerZntj is started on the UI thread: a timer started on this
                            // thread, which has no message loop, would never tick. The interval is
                            // 10000 ms.
                            if (IsHandleCreated) BeginInvoke(new InvokeHandler(() => timerZntj.Start()));
                        }

                    }
                });

            // Load fires once per form, so the thread is started once. A Thread object cannot be
            // started twice.
            Load += delegate { getInfo.Start(); };
        }

        /// <summary>
        /// 关闭电脑定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerShutdown_Tick(object sender, EventArgs e)
        {
            // Both times use the same zero-padded layout. For example, a set time of 18:00:00 and
            // a tick at 18:00:01 compare as now being greater, so shutdown runs.
            string shutdownAt = UserInfo.Shutdowntime.ToString("yyyy-MM-dd HH:mm:ss");
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // The formatted times compare in time order, so the first tick at or after the set
            // second shuts down, even when the ticks drift past that exact second.
            if (string.CompareOrdinal(now, shutdownAt) >= 0)
            {
                // ToClose waits for cmd to exit, which blocks the UI thread. Dispose then stops
                // this timer so the command is not sent again.
                ToClose();
                timerShutdown.Dispose();
            }
        }

        /// <summary>
        /// 网站检测转圈圈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerWz_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer runs IsDetection once after its 30 s interval, then stops and
            // disposes itself. IsDetection does its own work on a new thread.
            IsDetection();//启动用户是否启动紫光云助手
            timerWz.Stop();
            timerWz.Dispose();
        }


        /// <summary>
        /// 调价日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbAdjustthelog_Click(object sender, EventArgs e)
        {
            // Errors are only logged. The user sees nothing if the window fails to open.
            try
            {
                PriceTrend priceTrend = new PriceTrend();
                priceTrend.ShowDialog();
            }
            catch (Exception ex)
            {
                _log.Error("mbAdjustthelog_Click", ex);
            }
        }
        /// <summary>
        /// 屏蔽主页的最大化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mtcMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab is matched by its Text. The strings in these checks and in the switch must
            // match the Text values set in the designer. WndProc blocks maximizing on the Home and
            // About tabs, so switching to them first restores the window.
            if (mtcMain.SelectedTab.Text == "主页" || mtcMain.SelectedTab.Text == "关于我们")
            {
                this.WindowState = FormWindowState.Normal;
            }
            switch (mtcMain.SelectedTab.Text)
            {
                case "附加创意":
                    //附加创意
                    _ucuc.mlabCount.Text = string.Format(BaiduHelperV2.Properties.Resources.AdditideaCount, AdditionalCreativeUC.listsublink.Count);
                    break;
                case "推广单元":
                    //单元
                    _us.mlabUnitCount.Text = string.Format( BaiduHelperV2.Properties.Resources.unitCount, UnitShow.listunit.Count);

                    break;
                case "推广计划":
                    //计划
                    _pu.mlbCount.Text = string.Format(BaiduHelperV2.Properties.Resources.PlanCount, _pu.dgvPlan.Rows.Count);
                    // lbts is the empty-list hint, shown only when the list has no items.
                    _pu.lbts.Visible = PlanUc.listplan.Count == 0 ? true : false;
                    break;
                case "创意":


                    _iuc.mlbCount.Text = string.Format( BaiduHelperV2.Properties.Resources.IdeaCount, IdeaUc.listIdea.Count);
                    _iuc.lbts.Visible = IdeaUc.listIdea.Count == 0 ? true : false;
                    break;
                case "监控文件夹":

                    _guc.mlbCount.Text = string.Format( BaiduHelperV2.Properties.Resources.GuardCount, GuardUc.Listmonifolders.Count);
                    _guc.lbts.Visible = GuardUc.Listmonifolders.Count == 0 ? true : false;
                    break;
              
            } 
        }
        /// <summary>
        /// 开始设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            // BasicSetup gets this form, so it can reach the form's public members such as the
            // timers.
            BasicSetup setup = new BasicSetup(this);
            setup.ShowDialog();
        }
        /// <summary>
        /// 同步账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbtnSynchronousAccount_Click(object sender, EventArgs e)
        {
            // Sync is refused while StartPricing's state holds: the button disabled and its text
            // other than "开始调价".
            if (_spu.mbtnStart.Enabled == false && _spu.mbtnStart.Text !=  "开始调价")
            {
                MessageBox.Show(BaiduHelperV2.Properties.Resources.MessageError, BaiduHelperV2.Properties.Resources.Tips);
                return;
            }

            Cogradient.Cogradient cogradient = new BaiduHelperV2.Cogradient.Cogradient();
            cogradient.ShowDialog();
        }
        /// <summary>
        /// 关闭窗口是激活事件.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A close not flagged by the tray logic ends the whole process. The tray icon is
            // hidden first because Environment.Exit skips the form's normal disposal, and the icon
            // could otherwise linger in the tray.
            if (!this.Istp)
            {
                zgIcon.Visible = false;
                Environment.Exit(Environment.ExitCode);
                return;
            }
            // Istp is reset so that only one close is intercepted per tray action. Without
            // IsLoggingOut, which only logout sets, the close is cancelled and the form stays alive.
            this.Istp = false;
            if (!IsLoggingOut)
            {
                e.Cancel = true;
            }
        }

        /// <summary>/
        /// 自动调价定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerZntj_Tick(object sender, EventArgs e)
        {
            // A Tag of "正在调价" means a pricing run is in progress, so this tick does nothing.
            if (_spu.mbtnStart.Tag != null && _spu.mbtnStart.Tag.ToString() == "正在调价")
            {
                return;
            }
            int ToHour = DateTime.Now.Hour;//得到红在的小时
            // The user's start and end are parsed on every tick, so a changed setting applies on
            // the next tick. If the strings hold only a time of day, Parse puts today's date on
            // them.
            DateTime startTime = DateTime.Parse(UserInfo.Starttime);//得到用户设置的开始小时
            DateTime endTime = DateTime.Parse(UserInfo.Endtime);// 得到用户设置的结束小时

            // Outside the window, a live pricing thread is stopped and this timer is stopped too.
            // Nothing in this form starts it again except the getInfo thread.
            if (DateTime.Now < startTime || DateTime.Now > endTime)
            {
                if (SmartPricingUc.scheduledThread != null)
                {
                    if (SmartPricingUc.scheduledThread.IsAlive)
                    {
                        _spu.StopPricing();
                        timerZntj.Stop(); //结束就关闭定时器
                    }
                }
                return;
            }
            //如果在计价之前所设置的时间内.启动线程一直会执行分为 ：上午，下午，晚上。
            if (SmartPricingUc.scheduledThread == null || SmartPricingUc.scheduledThread.ThreadState != System.Threading.ThreadState.Running)
            {
                // The period follows the start hour. Hours 6–11 give 上午 and 12–17 give 下午; all
                // others, 0–5 and 18–23, give 晚上. For example, a 09:30 start picks 上午, and a 20:00
                // or 03:00 start picks 晚上.
                if (startTime.Hour < 12 && startTime.Hour >= 6)
                {
                    StartPricing(ToHour, startTime, endTime, "上午");
                }
                else if (startTime.Hour < 18 && startTime.Hour >= 12)
                {
                    StartPricing(ToHour, startTime, endTime, "下午");
                }
                else
                {
                    StartPricing(ToHour, startTime, endTime, "晚上");
                }
            }
        }
        /// <summary>
        /// 开始调价
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        private void StartPricing(int toHour, DateTime startTime, DateTime endTime, string timePeriod)
        {

            // The window check uses strict bounds, so a tick at exactly the start or end time
            // starts nothing.
            if (System.DateTime.Now > startTime && System.DateTime.Now < endTime)
            {
                //如果线程为空，或者线程状1=态为未开始或者为停止，或者为中断 条件进去
                if (SmartPricingUc.scheduledThread == null || SmartPricingUc.scheduledThread.ThreadState == System.Threading.ThreadState.Unstarted || SmartPricingUc.scheduledThread.ThreadState == System.Threading.ThreadState.Stopped || SmartPricingUc.scheduledThread.ThreadState == System.Threading.ThreadState.Aborted)
                {
                    // CreateScheduledPricing only creates SmartPricingUc.scheduledThread; it is started
                    // here. The button text and Enabled state are what the logoff and sync handlers
                    // read to decide whether pricing is running.
                    SmartPricingUc.CreateScheduledPricing(_spu, timePeriod);
                    SmartPricingUc.scheduledThread.Start();//开启线程
                    _spu.mbtnStart.Text =  "正在调价";//改变按钮状态
                    _spu.mbtnStart.Enabled = false;//关闭按钮
                }
            }
        }
        /// <summary>
        /// 主页面loading方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Load(object sender, EventArgs e)
        {
            // Each control is created only if its field is null. It is then styled, anchored on
            // all four sides and added to its tab. Everything runs in one try block, so an
            // exception skips the remaining tabs and the handler wiring below, and is only logged.
            try
            {
                //将搜索卫士加入
                if (_buc == null)
                {
                    _buc = new BodyguardUC();
                }
                _buc.BackColor = System.Drawing.Color.White;
                _buc.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                     | AnchorStyles.Left)
                    | AnchorStyles.Right;
                _buc.Location = new System.Drawing.Point(0, 1);
                mtpSpite.Controls.Add(_buc);

                //将对手挖掘示加入
                if (_ca == null)
                {
                    _ca = new CompetitorAnalysis.CompetitorAnalysis();
                }
                _ca.BackColor = System.Drawing.Color.White;
                _ca.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                   | AnchorStyles.Left)
                  | AnchorStyles.Right;
                _ca.Location = new System.Drawing.Point(0, 1);
                mtpRivalExcavation.Controls.Add(_ca);

                //推广计划
                if (_pu == null)
                {
                    _pu = new PlanUc();
                }
                _pu.BackColor = System.Drawing.Color.White;
                _pu.BorderStyle = System.Windows.Forms.BorderStyle.None;
                _pu.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                   | AnchorStyles.Left)
                  | AnchorStyles.Right;
                _pu.Location = new System.Drawing.Point(0, 1);
                mtpPlan.Controls.Add(_pu);

                //单元
                if (_us == null)
                {
                    _us = new UnitShow();
                }
                _us.BackColor = System.Drawing.Color.White;
                _us.BorderStyle = System.Windows.Forms.BorderStyle.None;
                _us.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                   | AnchorStyles.Left)
                  | AnchorStyles.Right;
                _us.Location = new System.Drawing.Point(0, 1);
                mtpUnit.Controls.Add(_us);
                // BindUnit and Reload load their data only after the control has been added to its
                // page.
                _us.BindUnit();

                //创意
                if (_iuc == null)
                {
                    _iuc = new IdeaUc();
                }
                _iuc.BackColor = System.Drawing.Color.White;
                _iuc.BorderStyle = System.Windows.Forms.BorderStyle.None;
                _iuc.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                   | AnchorStyles.Left)
                  | AnchorStyles.Right;
                _iuc.Location = new System.Drawing.Point(0, 1);
                mtpIdeas.Controls.Add(_iuc);

                //关于我们
                if (_abouts == null)
                {
                    _abouts = new Abouts();
                }
                _abouts.BackColor = System.Drawing.Color.White;
                _abouts.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                   | AnchorStyles.Left)
                  | AnchorStyles.Right;
                _abouts.Location = new System.Drawing.Point(0, 1);
                mtpAbout.Controls.Add(_abouts);

                //附加创意
                if (_ucuc == null)
                {
                    _ucuc = new AdditionalCreativeUC();
                }
                _ucuc.BackColor = System.Drawing.Color.White;
                _ucuc.BorderStyle = System.Windows.Forms.BorderStyle.None;
                _ucuc.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                   | AnchorStyles.Left)
                  | AnchorStyles.Right;
                _ucuc.Location = new System.Drawing.Point(0, 1);
                mtpAdditionalCreative.Controls.Add(_ucuc);
                _ucuc.Reload();
                //监控文件加哦
                if (_guc == null)
                {
                    _guc = new GuardUc();
                }
                _guc.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                   | AnchorStyles.Left)
                  | AnchorStyles.Right;
                _guc.Location = new System.Drawing.Point(0, 1);
                mtpGuard.Controls.Add(_guc);

                // Closing a previous Main disposes the controls it hosted, so after a logout
                // IsDisposed is true and a new SmartPricingUc is built for this form.
                if (_spu == null || _spu.IsDisposed == true)
                {
                    _spu = new SmartPricingUc(this);
                }

                _spu.BackColor = System.Drawing.Color.White;
                _spu.BorderStyle = System.Windows.Forms.BorderStyle.None;
                _spu.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                   | AnchorStyles.Left)
                  | AnchorStyles.Right;
                _spu.Location = new System.Drawing.Point(0, 1);
                mtpKeyWord.Controls.Add(_spu);

                //判断是否开启定时任务.
                if (UserInfo.IsMaliceClick == 1)
                {
                    //开启一个线程，来执行计划.防恶意点击
                    IJobFirewall scheduler = ObjectUtils.InstantiateType<IJobFirewall>(typeof(CronTriggerFirewall));
                    scheduler.Run();
                }

                // These handlers are attached only here, so the tray double-click and the
                // defense-set tile do nothing until Load has run.
                zgIcon.DoubleClick += new EventHandler(zgIcon_DoubleClick);
                this.Resize += new EventHandler(Main_Resize);
                this.mbtnDefenseSet.Click += new EventHandler(mbtnDefenseSet_Click);
            }
            catch (Exception ex)
            {
                _log.Error("Main_Load", ex);
            }
        }

        void mbtnDefenseSet_Click(object sender, EventArgs e)
        {
            // Tabs are selected by their Name strings, which must match the designer names of the
            // tab page and of the page inside _buc.
            mtcMain.SelectTab("mtpSpite");
            _buc.mtcBodyguard.SelectTab("mtpDefenseSet");
        }

        /// <summary>
        /// 窗口最小化时执行程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Resize(object sender, EventArgs e)
        {
            //如果窗口显示状态为最小化 执行
            if (this.WindowState == FormWindowState.Minimized)
            {
                // With Miniright equal to 1, the minimized window leaves the taskbar and zgIcon is
                // the way back. Istp is set so that the next close is cancelled instead of
                // exiting.
                if (UserInfo.Miniright == 1)
                {
                    //释放notifyIcon1托盘图标的资源
                    NotifyIcon notifyIcon1 = new NotifyIcon();
                    notifyIcon1.Visible = false;
                    //窗体移出动作栏;
                    this.ShowInTaskbar = false;
                    this.Istp = true;
                    return;
                }
                // Otherwise the minimized window stays in the taskbar.
                this.ShowInTaskbar = true;
            }
        }

        void zgIcon_DoubleClick(object sender, EventArgs e)
        {
            // Also bound to the 显示主页面 tray menu item. Setting Istp means the next close of the
            // restored window is cancelled once.
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
            this.Istp = true;
        }
        /// <summary>
        /// 更新账户登录日志.
        /// </summary>
        public void UpdateUserManager()
        {
            try
            {
                // Two spider calls feed this method. A null account-data result returns before the
                // second call. A status of "200" with rows copies balance, region and userstate
                // into UserInfo.
                UserAccountInfo userinfo = _sb.GetUserAccountInfo();
                UserManager user = new UserManager();
                if (userinfo == null) return;
                if (userinfo.status == "200")
                {
                    //如果不为空且数据集也不为空且数量大于0
                    if (userinfo.data != null && userinfo.data.listData.Count > 0)
                    {
                        // An empty balance string becomes 0. Any other text goes through
                        // Convert.ToDecimal, which throws on non-numbers; that lands in the catch,
                        // and the rest of the method is skipped.
                        user.Balance = Convert.ToDecimal(userinfo.data.listData[0].balance == "" ? "0" : userinfo.data.listData[0].balance);
                        user.region = userinfo.data.listData[0].wregion;
                        UserInfo.Balance = user.Balance;
                        UserInfo.region = user.region;
                        UserInfo.userstate = userinfo.data.listData[0].userstat;
                    }
                }
                // The second call needs a non-empty username. It copies the site URL into UserInfo
                // and sends the serialized, compressed user record to the WCF service. Any failure
                // is only logged.
                AccountInfo account = _sb.GetUserInfo();
                if (account != null)//不为空
                {
                    if (!string.IsNullOrEmpty(account.username))//账户不为空
                    {
                        UserInfo.siteurl = account.url;
                        user.userid = UserInfo.userid;
                        user.bdaccount = account.username;
                        user.siteurl = account.url;
                        user.phonenumber = account.phone;
                        user.Company = account.companyname;
                        // Heat++ yields the old value, and the assignment then stores it back. A
                        // non-null Heat keeps its value, and a null Heat becomes 0.
                        user.Heat = user.Heat != null ? user.Heat++ : 0;

                        BaiduHelperServiceClient bhs = new BaiduHelperServiceClient();
                        string jsons = JsonConvert.SerializeObject(user);
                        bhs.UpdateUserManagerM(CommonString.CompressString(jsons));
                        // The client is closed right after the call. An exception from the call
                        // skips Close and goes to the catch.
                        bhs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("UpdateUserManager", ex);
            }
        }

        /// <summary>
        /// 读取XML文件判断用户是否点击使用紫光云
        /// </summary>
        /// <returns></returns>
        public string readXML()
        {
            try
            {
                // The path is relative to the process's current directory. A missing or malformed
                // file goes to the catch and returns "", which IsDetection treats as neither case.
                XElement root = XElement.Load(@"Config/DetectRecord.xml");
                FileInfo fi = new FileInfo("Config/DetectRecord.xml");
                IEnumerable<XElement> records = from l in root.Elements("dr") select l;
                strAdd = "no";
                foreach (XElement record in records)
                {
                    // An entry without a name attribute throws here, and the whole call returns
                    // "".
                    switch (record.Attribute("name").Value)
                    {
                        case "accessState":
                            // The first accessState entry with this userid returns have. Otherwise
                            // the result is no.
                            if (record.Attribute("ID").Value == UserInfo.userid.ToString())
                            {
                                strAdd = "have";
                                return strAdd;
                            }
                            else
                            {
                                strAdd = "no";
                            }
                            break;
                    }
                }

                // Clearing the read-only attribute lets Save overwrite the file. The file is
                // rewritten as it was loaded.
                fi.Attributes = FileAttributes.Normal; //设置文件属性为正常

                root.Save(@"Config/DetectRecord.xml");
                return strAdd;
            }
            catch (Exception e)
            {
                _log.Error("readXML", e);
                return "";
            }
        }
        /// <summary>
        /// 读取XML文件判断用户是否点击使用紫光云
        /// </summary>
        /// <returns></returns>
        public string readXMLandUpdate()
        {
            try
            {
                // Finds this user's accessState entry, compares its Times with today's date as
                // text, and returns "OK" when a scan should run now. It returns "" when today's
                // scan is done. With no matching entry it returns the current isDetection field.
                XElement root = XElement.Load(@"Config/DetectRecord.xml");
                IEnumerable<XElement> records = from l in root.Elements("dr") select l;
                foreach (XElement record in records)
                {
                    switch (record.Attribute("name").Value)
                    {
                        case "accessState":
                            if (record.Attribute("ID").Value == UserInfo.userid.ToString())
                            {
                                if (record.Attribute("Times").Value == System.DateTime.Today.ToString())
                                {
                                    if (record.Attribute("IsDetection").Value == "false" || record.Attribute("IsDetection").Value == "")
                                    {
                                        // toDayIsDetection starts as "" and only DetectionCode
                                        // sets it to "true". Before any scan in this session, the
                                        // branch above stores "" and returns "OK".
                                        if (toDayIsDetection == "false" || toDayIsDetection == "")//当天为检测完成
                                        {

                                            record.SetAttributeValue("Times", DateTime.Today.ToString());
                                            record.SetAttributeValue("IsDetection", toDayIsDetection);

                                            FileInfo fi = new FileInfo("Config/DetectRecord.xml");
                                            fi.Attributes = FileAttributes.Normal; //设置文件属性为正常

                                            root.Save(@"Config/DetectRecord.xml");
                                            isDetection = "OK";
                                        }
                                        else
                                        {
                                            // Reached when DetectionCode calls back after a scan.
                                            // IsDetection is saved as "true", so later calls today
                                            // take the done branch.
                                            record.SetAttributeValue("Times", DateTime.Today.ToString());
                                            record.SetAttributeValue("IsDetection", toDayIsDetection);

                                            FileInfo fi = new FileInfo("Config/DetectRecord.xml");
                                            fi.Attributes = FileAttributes.Normal; //设置文件属性为正常

                                            root.Save(@"Config/DetectRecord.xml");
                                            isDetection = "";
                                        }

                                    }
                                    else
                                    {
                                        //当天为检测完成
                                        isDetection = "";
                                    }
                                    return isDetection;
                                }
                                else
                                {
                                    // An entry stamped on another day is reset to today with
                                    // IsDetection "false", and "OK" is returned. For example, an
                                    // entry left from yesterday triggers one scan on the first
                                    // check today.
                                    if (record.Attribute("Times").Value != System.DateTime.Today.ToString())
                                    {
                                        record.SetAttributeValue("Times", DateTime.Today.ToString());
                                        record.SetAttributeValue("IsDetection", "false");
                                        isDetection = "OK";

                                        FileInfo fi = new FileInfo("Config/DetectRecord.xml");
                                        fi.Attributes = FileAttributes.Normal; //设置文件属性为正常

                                        root.Save(@"Config/DetectRecord.xml");

                                    }
                                    return isDetection;
                                }
                            }
                            break;
                    }
                }
                return isDetection;
            }
            catch (Exception e)
            {
                _log.Error("readXMLandUpdate", e);
                return "";
            }
        }

        /// <summary>
        /// 启动用户是否启动紫光云
        /// </summary>
        public void IsDetection()
        {
            try
            {
                // The file work and the page scan run on a new thread, so the UI stays responsive.
                // Exceptions inside are logged and end only that thread.
                new System.Threading.Thread(() =>
                {
                    try
                    {

                        string str = readXML();
                        System.Threading.Thread.Sleep(100);
                        // A user with no entry gets a new one stamped today with IsDetection
                        // "false" and is scanned at once. A user with an entry is scanned only
                        // when readXMLandUpdate returns "OK".
                        if (str == "no")
                        {
                            XmlDocument doc = new XmlDocument();
                            // With no resolver, loading does not fetch external DTDs or entities.
                            doc.XmlResolver = null;
                            doc.Load(@"Config/DetectRecord.xml");
                            XmlNode root = doc.SelectSingleNode("DetectRecord");
                            XmlElement dr = doc.CreateElement("dr");
                            dr.SetAttribute("ID", UserInfo.userid.ToString());
                            dr.SetAttribute("name", "accessState");
                            dr.SetAttribute("Times", System.DateTime.Today.ToString());
                            dr.SetAttribute("IsDetection", "false");


                            root.AppendChild(dr);

                            doc.Save(@"Config/DetectRecord.xml");
                            System.Threading.Thread.Sleep(100);
                            // DetectionCode runs on this worker thread and uses Invoke to show its
                            // result.
                            DetectionCode();
                        }
                        else if (str == "have")
                        {
                            isDetection = readXMLandUpdate();
                            System.Threading.Thread.Sleep(100);
                            if (isDetection == "OK")
                            {
                                DetectionCode();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error(ex.Message);
                    }
                }).Start();
            }
            catch (Exception ex)
            {
                _log.Error("IsDetection", ex);
            }
        }

        /// <summary>
        /// 网站格式检测
        /// </summary>
        private void DetectionCode()
        {
            try
            {
                // Selects the distinct URLs of this user's ideas with ideastat 0. Single quotes in
                // the user id are doubled so it stays inside the SQL string literal.
                string s = "select distinct(url) from ideainfo where userid = '" + (UserInfo.userid + "").Replace("'", "''") + "' and ideastat = 0";
                DirectSql directSql = new DirectSql();

                DataTable dt = directSql.ExecuteDataTable(s, null);
                // Without a configured code snippet, nothing is scanned and the day is not marked
                // as checked.
                if (!string.IsNullOrEmpty(UserInfo.countcode))
                {
                    // {0} in the snippet is replaced by the user id. For example, "id={0}" with
                    // user 42 becomes "id=42", and each page's HTML is searched for that exact
                    // text.
                    string stDetectionCode = UserInfo.countcode.Replace("{0}", UserInfo.userid.ToString());
                    string urls = "";
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        url = dt.Rows[i].ItemArray[0].ToString();
                        if (string.IsNullOrEmpty(url))
                        {
                            continue;
                        }
                        StringBuilder reg = _http.GetPage(url);
                        HtmlAgilityPack.HtmlDocument hd = new HtmlAgilityPack.HtmlDocument();
                        // Pages that could not be fetched or came back empty are skipped, not
                        // reported as missing the code.
                        if (reg == null)
                        {
                            continue;
                        }
                        if (string.IsNullOrEmpty(reg.ToString()))
                        {
                            continue;
                        }
                        hd.LoadHtml(reg.ToString());
                        if (!string.IsNullOrEmpty(stDetectionCode))
                        {
                            if (!hd.DocumentNode.InnerHtml.Contains(stDetectionCode))
                            {
                                // Pages without the snippet are joined with commas, for example
                                // "a.com,b.com", for the detection form.
                                if (string.IsNullOrEmpty(urls))
                                {
                                    urls = dt.Rows[i].ItemArray[0].ToString();
                                }
                                else
                                {
                                    urls = urls + "," + dt.Rows[i].ItemArray[0].ToString();
                                }
                            }
                        }
                    }
                    // Today is marked as scanned even when some pages were skipped.
                    // readXMLandUpdate then saves IsDetection "true" for this user.
                    toDayIsDetection = "true";
                    readXMLandUpdate();
                    // Invoke blocks this worker until the UI thread has shown the form. An empty
                    // list shows nothing.
                    this.Invoke(new Action(() => { ShowPagesWithoutCode(urls); }));
                }

            }
            catch (Exception ex)
            {
                _log.Error("DetectionCode", ex);
            }
        }

        /// <summary>
        /// 定时向推广后台发送请求以保持登录状态.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            string strpost = "", strurl = "";
            try
            {
                // The timer is stopped for the length of the tick, so a slow post cannot overlap
                // the next Elapsed. The finally block restarts it.
                _timer.Stop();
                // The length test keeps Substring(0, 10) in the first cases from throwing on a
                // short token.
                if (!string.IsNullOrEmpty(UserInfo.Token) && UserInfo.Token.Length > 10)
                {
                    Random random = new Random();
                    // A new Random on each tick. Next(1, 12) returns 1 through 11, since the upper
                    // bound is excluded.
                    int second = random.Next(1, 12);
                    switch (second)
                    {
                        case 1:
                            // Cases 1 to 6 post a UI log event to the log image endpoint with only
                            // the first ten token characters. Cases 7 and up post a data request
                            // with the full token.
                            strpost = "userid=" + UserInfo.LOGINUID + "&optid=" + UserInfo.LOGINUID + "&ulevelid=10101&token=" + UserInfo.Token.Substring(0, 10) + "&exp=&path=%2Fmanage%2Fplan&target=addplan_button&eventType=mousedown&logType=UBC&ubIndex=5&lastTarget=nikon_popup_show";
                            strurl = "http://fengchao.baidu.com/nirvana/log/fclogimg.gif";
                            break;
                        case 2:
                            strpost = "userid=" + UserInfo.LOGINUID + "&optid=" + UserInfo.LOGINUID + "&ulevelid=10101&token=" + UserInfo.Token.Substring(0, 10) + "&exp=&path=%2Fmanage%2Funit&navLevel=account&ad_1=0&ad_13=1&level=useracct&class_type=unitinfo&progress=50&target=ao_is_stable&pagenum=1&itemCount=1&lastTarget=itemTab_tab_lbl";
                            strurl = "http://fengchao.baidu.com/nirvana/log/fclogimg.gif";
                            break;
                        case 3:
                            strpost = "userid=" + UserInfo.LOGINUID + "&optid=" + UserInfo.LOGINUID + "&ulevelid=10101&token=" + UserInfo.Token.Substring(0, 10) + "&exp=&path=%2Fmanage%2Funit&navLevel=account&target=addunit_button&eventType=mousedown&logType=UBC&ubIndex=7&lastTarget=ao_seq";
                            strurl = "http://fengchao.baidu.com/nirvana/log/fclogimg.gif";
                            break;
                        case 4:
                            strpost = "userid=" + UserInfo.LOGINUID + "&optid=" + UserInfo.LOGINUID + "&ulevelid=10101&token=" + UserInfo.Token.Substring(0, 10) + "&exp=&path=%2Fmanage%2Fidea&navLevel=account&target=addidea_button&eventType=mousedown&logType=UBC&ubIndex=9&lastTarget=ao_seq";
                            strurl = "http://fengchao.baidu.com/nirvana/log/fclogimg.gif";
                            break;
                        case 5:
                            strpost = "userid=" + UserInfo.LOGINUID + "&optid=" + UserInfo.LOGINUID + "&ulevelid=10101&token=" + UserInfo.Token.Substring(0, 10) + "&exp=&path=%2Fmanage%2Fkeyword&navLevel=account&target=addkeyword_button&eventType=mousedown&logType=UBC&ubIndex=11&lastTarget=itemTab_tab_lbl";
                            strurl = "http://fengchao.baidu.com/nirvana/log/fclogimg.gif";
                            break;
                        case 6:
                            strpost = "userid=" + UserInfo.LOGINUID + "&optid=" + UserInfo.LOGINUID + "&ulevelid=10101&token=" + UserInfo.Token.Substring(0, 10) + "&exp=&path=%2Fmanage%2Fkeyword&navLevel=account&target=kr_enter&kr_entrance=kr_wordlist_addwords&lastTarget=addkeyword_button";
                            strurl = "http://fengchao.baidu.com/nirvana/log/fclogimg.gif";
                            break;
                        case 7:
                            // _yesterday is fixed to yesterday's date when the form is built. A
                            // session that runs past midnight keeps asking for that same day.
                            strpost = "path=GET/beidou/data&userid=" + UserInfo.LOGINUID + "&token=" + UserInfo.Token + "&params={\"isDay\":1,\"startDate\":\"" + _yesterday + "\",\"endDate\":\"" + _yesterday + "\"}";
                            strurl = "http://fengchao.baidu.com/request.ajax";
                            break;
                        case 8:
                            strpost = "path=GET/fengchao/data&userid=" + UserInfo.LOGINUID + "&token=" + UserInfo.Token + "&params={\"isDay\":1,\"startDate\":\"" + _yesterday + "\",\"endDate\":\"" + _yesterday + "\"}";
                            strurl = "http://fengchao.baidu.com/request.ajax";
                            break;
                        case 9:
                            strpost = "path=GET/fengchao/basicinfo&userid=" + UserInfo.LOGINUID + "&token=" + UserInfo.Token + "&params={\"fields\":[\"wbudget\",\"weekbudget\"]}";
                            strurl = "http://fengchao.baidu.com/request.ajax";
                            break;
                        case 10:
                            strpost = "path=GET/material&userid=" + UserInfo.LOGINUID + "&token=" + UserInfo.Token +
                                      "&params={\"level\":\"useracct\",\"fields\":[\"wregion\",\"bgttype\",\"wbudget\",\"weekbudget\",\"userstat\"]}";
                            strurl = "http://fengchao.baidu.com/nirvana/request.ajax?path=GET/material";
                            break;
                        case 11:
                            strpost = "path=GET/LXB/status&userid=" + UserInfo.LOGINUID + "&token=" + UserInfo.Token +
                                      "&params={}";
                            strurl = "http://fengchao.baidu.com/nirvana/request.ajax?path=GET/material";
                            break;
                        case 12:
                            strpost = "path=GET/material&userid=" + UserInfo.LOGINUID + "&token=" + UserInfo.Token + "&params={\"level\":\"useracct\",\"fields\":[\"qrstat1\"]}";
                            strurl = "http://fengchao.baidu.com/nirvana/request.ajax?path=GET/material";
                            break;
                    }

                    // All cases post with the backend main page for this LOGINUID as the referrer.
                    // GC.Collect then forces a full collection after each post.
                    _http.PostData(strurl, strpost, "http://fengchao.baidu.com/nirvana/main.html?userid=" + UserInfo.LOGINUID, false);
                    GC.Collect();//进行同步回收
                }
                else
                {
                    // This MessageBox is shown from the timer thread, and it blocks that tick
                    // until it is dismissed. After the logout the finally leaves the timer stopped.
                    MessageBox.Show(BaiduHelperV2.Properties.Resources.LoginErrors, BaiduHelperV2.Properties.Resources.Tips);
                    // logout must run on the UI thread because it closes this form and shows the
                    // login form. It sets IsLoggingOut, so the finally block leaves the timer
                    // stopped.
                    this.Invoke(new InvokeHandler(() =>
                    {
                        GC.Collect();//进行同步回收
                        logout();
                    }));
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
            finally
            {
                if (!IsLoggingOut) _timer.Start();
            }
        }
        /// <summary>
        /// 托盘退出提示是否退出.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Environment.Exit(Environment.ExitCode);
        }

        protected override void WndProc(ref Message m)
        {
            // The maximize command is swallowed on the Home and About tabs. All other messages go
            // to the base handler.
            if (m.Msg == WM_SYSCOMMAND)
            {
                if (m.WParam.ToInt32() == SC_MAXIMIZE)
                {
                    if (mtcMain.SelectedTab == mtpHome || mtcMain.SelectedTab == mtpAbout)
                    {
                        return;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 网站格式检测
        /// </summary>
        private void detection()
        {
            try
            {
                // Checks every distinct landing URL on a worker thread and collects only those
                // whose status is NotFound. Other errors and codes do not count.
                new System.Threading.Thread(() =>
                {
                    try
                    {
                        string s = "select distinct(url) from ideainfo where userid = '" + (UserInfo.userid + "").Replace("'", "''") + "' and ideastat = 0";
                        DirectSql directSql = new DirectSql();

                        DataTable dt = directSql.ExecuteDataTable(s, null);
                        if (dt.Rows.Count > 0)
                        {
                            string urls = "";
                            // The same URLs are kept twice: urls with plain commas for the form,
                            // and urls1 with full-width separators for the email text. For
                            // example, two failing sites give "a.com,b.com" and "a.com ，b.com".
                            string urls1 = "";
                            for (var i = 0; i < dt.Rows.Count; i++)
                            {
                                System.Net.HttpStatusCode Result = _http.GetPageCode(dt.Rows[i].ItemArray[0].ToString());
                                if (Result.ToString() == "NotFound")
                                {
                                    if (string.IsNullOrEmpty(urls))
                                    {
                                        urls = dt.Rows[i].ItemArray[0].ToString();
                                        urls1 = dt.Rows[i].ItemArray[0].ToString();
                                    }
                                    else
                                    {
                                        urls = urls + "," + dt.Rows[i].ItemArray[0].ToString();
                                        urls1 = urls1 + " ，" + dt.Rows[i].ItemArray[0].ToString();
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(urls))
                            {
                                if (!string.IsNullOrEmpty(UserInfo.MessageEmail))//如果不为空则发送邮箱
                                {
                                    // The email goes to UserInfo.MessageEmail through EmailHelper,
                                    // and the flagged URLs are in the body.
                                    EmailHelper.Send(EmailServer.网易126, "alert-sender@mail.example", "YOUR_EMAIL_PASSWORD", UserInfo.MessageEmail, "网站访问检测", "检测到您的网址 " + urls1 + " 访问异常。");
                                }
                                // BeginInvoke returns at once, so the form opens on the UI thread
                                // while this worker goes on to the message box.
                                this.BeginInvoke(new Action(() => { ShowUnreachableSites(urls); }));//通过Delegate.BeginInvoke的方式,异步启动线程
                                if (!string.IsNullOrEmpty(UserInfo.MessageEmail)) //如果不为空则弹提示框
                                {
                                    System.Windows.Forms.MessageBox.Show(BaiduHelperV2.Properties.Resources.SendEmail, BaiduHelperV2.Properties.Resources.Tips);

                                }
                            }

                        }
                        else
                        {
                            // With no landing URLs at all, the periodic site check is stopped
                            // through the UI thread, since timerWzjc belongs to it.
                            this.BeginInvoke(new Action(() => { StopSiteCheck(); }));
                        }
                    }
                    catch (Exception x)
                    {
                        _log.Error(x.Message);
                    }
                }).Start();
            }
            catch (Exception ex)
            {
                _log.Error("detection", ex);
            }
        }

        /// <summary>
        /// 委托检测跳转(状态为无效网址.所属用户.)
        /// </summary>
        private void ShowUnreachableSites(string url)
        {
            // websiteDetection receives the comma-separated list of URLs that returned NotFound.
            websiteDetection w = new websiteDetection(url);
            w.Show();
        }

        /// <summary>
        /// 委托检测跳转(状态为无效页面.所属用户.)
        /// </summary>
        private void ShowPagesWithoutCode(string url)
        {
            // Called with the pages missing the code snippet. An empty list opens nothing.
            if (!string.IsNullOrEmpty(url))
            {
                formDetection f = new formDetection(url);
                f.Show();
            }
        }
        /// <summary>
        /// 停止网站检测定时器
        /// </summary>
        private void StopSiteCheck()
        {
            // Once disposed, this timer no longer drives detection.
            timerWzjc.Stop();
            timerWzjc.Dispose();
        }
        /// <summary>
        /// 检测时间的方法.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerWzjc_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer ticks every 1000 ms, so the count is in seconds, and RemindInterval
                // times 60 gives the number of ticks. For example, 2 gives 120 ticks (two
                // minutes), and 0.75 gives 45. The limit is recomputed each tick. If it drops to
                // or below a count already passed, the equality test does not fire.
                siteCheckTicks++;
                int Minute = (int)(UserInfo.RemindInterval * 60);
                if (siteCheckTicks == Minute)
                {
                    detection();
                    siteCheckTicks = 0;
                }
            }
            catch (Exception x)
            {

                _log.Error("timerWzjc_Tick", x);
            }
        }
        /// <summary>
        /// 退出登录方法.
        /// </summary>
        private void logout()
        {
            // logout sets IsLoggingOut and Istp before Close, so OnFormClosing lets the close go
            // through without calling Environment.Exit.
            GC.Collect();
            // The flags are set before Close, so OnFormClosing lets this close go through. _timer
            // and timerShutdown are stopped first, so no keep-alive post or shutdown follows the
            // logout.
            frmIntelligentCueing.CategoriesNeedLoading = true;
            this.IsLoggingOut = true;
            this.Istp = true;
            _timer.Stop();
            timerShutdown.Stop();
            //当用户退出时.清空内存中所有数据.
            if (SmartPricingUc.wordAndJustList != null) SmartPricingUc.wordAndJustList.Clear();
            if (SmartPricingUc.wordList != null) SmartPricingUc.wordList.Clear();
            if (SmartPricingUc.tempList != null) SmartPricingUc.tempList.Clear();
            if (IdeaUc.listIdea != null) IdeaUc.listIdea.Clear();
            if (PlanUc.listplan != null) PlanUc.listplan.Clear();
            if (UnitShow.listunit != null) UnitShow.listunit.Clear();
            if (AdditionalCreativeUC.listsublink != null) AdditionalCreativeUC.listsublink.Clear();
            if (GuardUc.Listmonifolders != null) GuardUc.Listmonifolders.Clear();
            _iuc = null;
            //执行关闭.
            this.Close();
            // Session data is cleared only after Close has run. A fresh CookieContainer drops the
            // old login cookies for every later HttpHelper request.
            UserInfo.Token = "";
            UserInfo.LOGINUID = "";
            HttpHelper.CookieHeader = new CookieContainer();
            // DoEvents processes pending window messages before the login form is prepared.
            Application.DoEvents();
            Cogradient.Cogradient.isFirstOpen = true;
            bl.mtxtVerificationCode.Text = "";
            // A new verification image is downloaded on the UI thread before the login form is
            // shown, so the form waits for that request.
            bl.pbVerificationCode.Image = _sb.DownLoadImg();
            bl.Show();
        }
        /// <summary>
        /// 关闭电脑
        /// </summary>
        public void ToClose()
        {
            // Starts a hidden cmd with redirected streams and sends it the shutdown command
            // through standard input.
            p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            // Shutdown with -t 0 starts at once. Closing cmd's input ends it after the command, so
            // WaitForExit returns even when the shutdown is refused.
            p.StandardInput.WriteLine("shutdown -s -t 0"); //执行shutdown 命令来关闭电脑并指定时间.
            p.StandardInput.Close();
            // WaitForExit blocks the caller, here the UI thread from timerShutdown_Tick, until cmd
            // ends.
            p.WaitForExit();
        }

        private void lklNotice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the notice page in Internet Explorer by starting IExplore.exe. This needs that
            // program to be found by Process.Start.
            Process.Start("IExplore.exe", "http://www.notice.example/");
        }
    }
}
