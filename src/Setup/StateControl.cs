/*
 * Mirrors the reminder settings held in BasicSetup.Ss onto checkboxes, an interval spinner and an
 * email box, and writes each change back to that shared object at once. The constructor loads the
 * stored values into the controls first and attaches the handlers afterwards, so loading never
 * writes back. Checkbox states are stored as 1 when checked and 0 otherwise. WzycxxjcChecked
 * enables the interval spinner and its labels only while the abnormal-site reminder is checked.
 */
using System;
using System.Windows.Forms;
using log4net;


namespace BaiduHelperV2.Setup
{
    public partial class StateControl : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StateControl));
        public StateControl()
        {
            InitializeComponent();
            try
            {
                // Any stored value other than 1 leaves the box unchecked.
                cbzhyy.Checked = BasicSetup.Ss.BalanceDetect == 1 ? true : false;
                cbwzycxxjc.Checked = BasicSetup.Ss.AbnormalRemind == 1 ? true : false;
                // A stored interval below 1, such as 0, is shown as 1. A value above the spinner's
                // maximum throws, and the catch below logs it, leaving the later controls unset
                // and no handlers attached.
                nudsj.Value = BasicSetup.Ss.RemindInterval < 1 ? 1 : BasicSetup.Ss.RemindInterval;
                cbtjdmcj.Checked = BasicSetup.Ss.CountcodeRemind == 1 ? true : false;
                cbvyzts.Checked = BasicSetup.Ss.VPrompt == 1 ? true : false;
                this.txtmessageemail.Text = BasicSetup.Ss.MessageEmail;
                // Matches the interval controls' enabled state to the loaded checkbox before any
                // handler exists.
                WzycxxjcChecked();
                cbzhyy.CheckedChanged += cbzhyy_CheckedChanged;
                // This uses Click rather than CheckedChanged, so setting Checked in code does not
                // run it.
                cbwzycxxjc.Click += cbwzycxxjc_Click;
                nudsj.ValueChanged += nudsj_ValueChanged;
                cbtjdmcj.CheckedChanged += cbtjdmcj_CheckedChanged;
                cbvyzts.CheckedChanged += cbvyzts_CheckedChanged;
                txtmessageemail.TextChanged += (s, e) => { BasicSetup.Ss.MessageEmail = txtmessageemail.Text; };
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        void cbvyzts_CheckedChanged(object sender, EventArgs e)
        {
            BasicSetup.Ss.VPrompt = cbvyzts.Checked ? 1 : 0;
        }
        void cbtjdmcj_CheckedChanged(object sender, EventArgs e)
        {
            BasicSetup.Ss.CountcodeRemind = cbtjdmcj.Checked ? 1 : 0;
        }
        void nudsj_ValueChanged(object sender, EventArgs e)
        {
            BasicSetup.Ss.RemindInterval = nudsj.Value;
        }
        void cbzhyy_CheckedChanged(object sender, EventArgs e)
        {
            BasicSetup.Ss.BalanceDetect = cbzhyy.Checked ? 1 : 0;
        }
        void cbwzycxxjc_Click(object sender, EventArgs e)
        {
            BasicSetup.Ss.AbnormalRemind = cbwzycxxjc.Checked ? 1 : 0;
            // Re-saves the spinner value, clamped to at least 1, whenever the reminder is toggled.
            BasicSetup.Ss.RemindInterval = nudsj.Value <= 1 ? 1 : nudsj.Value;
            WzycxxjcChecked();
        }
        private void WzycxxjcChecked()
        {
            try
            {
                // The interval is only re-saved when the reminder is on; disabling the controls
                // keeps their value.
                if (cbwzycxxjc.Checked)
                {
                    htmlLabel1.Enabled = true;
                    nudsj.Enabled = true;
                    BasicSetup.Ss.RemindInterval = nudsj.Value <= 1 ? 1 : nudsj.Value;
                    htmlLabel2.Enabled = true;
                }
                else
                {
                    htmlLabel1.Enabled = false;
                    nudsj.Enabled = false;
                    htmlLabel2.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
    }
}
