using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using BdCore.Core;
using BdCore.Model;
using log4net;

namespace BaiduHelperV2.Bodyguard
{
    /// <summary>
    /// 搜索卫士 tab: the state of the anti-malicious-click defence, with the way into its settings,
    /// and the log of what the firewall jobs did (MaliceLog), newest first.
    /// </summary>
    public partial class BodyguardUC : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BodyguardUC));

        public BodyguardUC()
        {
            InitializeComponent();
            dgvMaliceLog.AutoGenerateColumns = false;
            mbtnDefendSet.Click += mbtnDefendSet_Click;
            mbtnRefresh.Click += (s, e) => RefreshData();
            // Load comes when the tab is first shown, so nothing is read before the user looks.
            this.Load += (s, e) => RefreshData();
        }

        private void mbtnDefendSet_Click(object sender, EventArgs e)
        {
            using (var dcc = new Setup.DefendClickControl())
            {
                dcc.ShowDialog();
            }
            RefreshData();
        }

        /// <summary>
        /// Reads the user's SystemSetting and MaliceLog rows off the UI thread and shows them.
        /// </summary>
        private void RefreshData()
        {
            mbtnRefresh.Enabled = false;
            int userid = UserInfo.userid;
            new Thread(() =>
            {
                SystemSetting setting = null;
                List<MaliceLog> logs = new List<MaliceLog>();
                try
                {
                    using (var adapter = TableAdapter<SystemSetting>.Open())
                    {
                        setting = adapter.Select().Where(Where.Equal("Userid", userid)).FirstOrDefault();
                    }
                    using (var adapter = TableAdapter<MaliceLog>.Open())
                    {
                        logs = adapter.Select().Where(Where.Equal("Userid", userid)).OrderBy(m => m.MonitorTime, true).ToList();
                    }
                    // The jobs end each entry with a line break.
                    logs.ForEach(m => m.MonitorInfo = (m.MonitorInfo ?? "").Trim());
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
                try
                {
                    if (!IsDisposed && IsHandleCreated)
                    {
                        BeginInvoke(new InvokeHandler(() =>
                        {
                            ShowDefendState(setting);
                            dgvMaliceLog.DataSource = logs;
                            mlbLogCount.Text = string.Format(Resources.KeyWordCount, logs.Count);
                            mbtnRefresh.Enabled = true;
                        }));
                    }
                }
                catch (InvalidOperationException)
                {
                    // The control went away while reading.
                }
            }) { IsBackground = true }.Start();
        }

        private void ShowDefendState(SystemSetting setting)
        {
            bool on = setting != null && setting.IsMaliceClick == 1;
            mlbState.Text = on ? "已开启" : "未开启";
            mlbState.ForeColor = on ? Color.Green : Color.Red;
            mlbDetail.Text = setting == null
                ? "尚未设置防恶意点击。"
                : string.Format("匹配模式：{0}　　恶点次数：{1} 次　　开启时间：{2} 分钟　　IP过滤：{3} 个　　邮件地址：{4}",
                    string.IsNullOrEmpty(setting.Pattern) ? "精确" : setting.Pattern, setting.ClickCount, setting.Startdate,
                    setting.IpFilter, string.IsNullOrEmpty(setting.RemindEmail) ? "无" : setting.RemindEmail);
        }
    }
}
