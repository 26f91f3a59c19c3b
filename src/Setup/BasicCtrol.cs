using System;
using System.Windows.Forms;
using BdCore.Model;
using log4net;

namespace BaiduHelperV2.Setup
{
    /// <summary>
    /// 基本设置 panel: the settings no other panel edits (minimise to tray, interface style).
    /// Every change is written straight into BasicSetup.Ss and saved by BasicSetup's confirm.
    /// </summary>
    public partial class BasicCtrol : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BasicCtrol));

        /// <summary>
        /// The setting object the boxes show.
        /// </summary>
        private SystemSetting shown;

        public BasicCtrol()
        {
            InitializeComponent();
            ShowSetting();
            // Click, not CheckedChanged: only a user toggle writes, and Checked already holds the
            // new state. Ss is looked up at each click, so the write goes to the object confirm saves.
            cbMiniright.Click += (s, e) => { BasicSetup.Ss.Miniright = cbMiniright.Checked ? 1 : 0; };
            cbStyleenable.Click += (s, e) => { BasicSetup.Ss.Styleenable = cbStyleenable.Checked ? 1 : 0; };
            // BasicSetup builds this panel before it has loaded the user's row into Ss, and then
            // replaces Ss; the timer shows the loaded row once it is there. It stops
            // then, or when the settings dialog closes.
            timerLoad.Tick += (s, e) =>
            {
                if (!ReferenceEquals(shown, BasicSetup.Ss))
                {
                    ShowSetting();
                    timerLoad.Stop();
                }
            };
            ParentChanged += (s, e) =>
            {
                Form form = FindForm();
                if (form != null)
                {
                    form.FormClosed += (o, a) => timerLoad.Stop();
                }
            };
            timerLoad.Start();
        }

        private void ShowSetting()
        {
            try
            {
                shown = BasicSetup.Ss;
                if (shown == null) return;
                cbMiniright.Checked = shown.Miniright == 1;
                cbStyleenable.Checked = shown.Styleenable == 1;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
    }
}
