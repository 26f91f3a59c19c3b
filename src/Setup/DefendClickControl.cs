/*
 * Edits one user's click-protection settings in a dialog. The constructor builds the controls,
 * fills the match-mode list, loads the current user's SystemSetting into Ss, copies its values
 * into the controls, and only then attaches the change handlers. Each handler writes its control's
 * value straight back into Ss. Save stamps the current user id onto Ss, hands the whole object to
 * CreateUpdate and closes the window. Cancel closes without writing anything.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using BdCore.Core;
using BdCore.Model;
using log4net;

namespace BaiduHelperV2.Setup
{
    public class DefendClickControl : MetroFramework.Forms.MetroForm
    {
        public SystemSetting Ss = new SystemSetting();//系统配置
        public DefendClickControl()
        {
            InitializeComponent();
            try
            {
                // The list must be bound before Pattern is assigned to cbppms.Text, or that text
                // would have no item to select.
                BindCmb();
                SelSystemSetting();
                // The controls are filled only when the loaded setting belongs to the current
                // user. Otherwise they keep their designer defaults.
                if (Ss.Userid == UserInfo.userid)
                {
                    if (!string.IsNullOrEmpty(Ss.Pattern))
                    {
                        cbppms.Text = Ss.Pattern;
                    }
                    // NumericUpDown.Value throws outside Minimum..Maximum (0–100 unless set). A
                    // stored value like 150 is logged by the catch below, and the handlers are
                    // attached all the same.
                    nudstar.Value = Ss.Startdate;
                    nudclick.Value = Ss.ClickCount;
                    if (!string.IsNullOrEmpty(Ss.RemindEmail))
                    {
                        tbemail.Text = Ss.RemindEmail;
                    }
                    nudIP.Value = Ss.IpFilter;
                    cb_feydj.Checked = Ss.IsMaliceClick == 1;

                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            // The handlers are attached after the controls are filled, so binding and filling do
            // not fire them. Without this, the combo's first selection would overwrite Ss.Pattern
            // before the stored value was shown.
            try
            {
                //初始化事件
                cbppms.SelectedIndexChanged += cbppms_SelectedIndexChanged;
                nudstar.ValueChanged += nudstar_ValueChanged;
                nudclick.ValueChanged += nudclick_ValueChanged;
                tbemail.TextChanged += tbemail_TextChanged;
                nudIP.ValueChanged += nudIP_ValueChanged;
                cb_feydj.CheckedChanged += cb_feydj_CheckedChanged;
                tbemail.Leave += tbemail_Leave;
                btSave.Click += btSave_Click;
                btClose.Click += btClose_Click;
                //窗口初始化
                mpl.Enabled = cb_feydj.Checked;
                // Save starts enabled only while protection is checked; toggling it enables Save.
                btSave.Enabled = cb_feydj.Checked;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // When Ss is null, a fresh setting is saved with the "精确" mode and zero for every
                // number and the flag.
                if (this.Ss == null)
                {
                    this.Ss = new SystemSetting();
                    if (string.IsNullOrEmpty(Ss.Pattern))
                    {
                        Ss.Pattern = "精确";
                    }
                    Ss.Startdate = 0;
                    Ss.ClickCount = 0;
                    Ss.IpFilter = 0;
                    Ss.IsMaliceClick = 0;
                }
                // The current user id is written on each save, so the stored record is tied to
                // whoever is logged in.
                Ss.Userid = UserInfo.userid;
                using (var ss = TableAdapter<SystemSetting>.Open())
                {
                    ss.CreateUpdate(Ss);
                }
                this.Close();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                MessageBox.Show(Resources.savefail, Resources.Tips);
            }
        }

        private void cb_feydj_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored as 1 or 0, matching how the constructor reads it back with == 1.
            Ss.IsMaliceClick = (cb_feydj.Checked) ? 1 : 0;
            mpl.Enabled = cb_feydj.Checked;
            // Turning protection off is a change to save too.
            btSave.Enabled = true;
        }

        private void tbemail_Leave(object sender, EventArgs e)
        {
            // Clearing the text here fires TextChanged with empty text, which clears RemindEmail.
            tbemail.Text = (IsEmail(tbemail.Text)) ? tbemail.Text : "";

        }

        private void nudIP_ValueChanged(object sender, EventArgs e)
        {
            Ss.IpFilter = Convert.ToInt32(nudIP.Value);
        }

        private void tbemail_TextChanged(object sender, EventArgs e)
        {
            Ss.RemindEmail = (IsEmail(tbemail.Text)) ? tbemail.Text : "";

        }

        private void nudclick_ValueChanged(object sender, EventArgs e)
        {
            Ss.ClickCount = Convert.ToInt32(nudclick.Value);
        }

        private void nudstar_ValueChanged(object sender, EventArgs e)
        {
            Ss.Startdate = Convert.ToInt32(nudstar.Value);
        }

        private void cbppms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The display text ("精确" or "广泛") is stored, not the id column. The constructor
            // restores the selection by that same text.
            Ss.Pattern = cbppms.Text;
        }

        private void BindCmb()
        {
            // Two fixed rows are built in memory, with "1"/"精确" and "2"/"广泛" as id and name.
            var dt = new DataTable();
            dt.Columns.Add("id", Type.GetType("System.String"));
            dt.Columns.Add("name", Type.GetType("System.String"));
            dt.Rows.Add("1", "精确");
            dt.Rows.Add("2", "广泛");
            // Clearing DataSource first drops any earlier binding before the new table is
            // attached.
            this.cbppms.DataSource = null;
            this.cbppms.DataSource = dt;
            this.cbppms.DisplayMember = "name";
            this.cbppms.ValueMember = "id";
        }

        /// <summary>
        /// 判断是否是邮箱
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static bool IsEmail(string source)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(source, @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        //获取系统配置
        private void SelSystemSetting()
        {
            try
            {
                using (var ss = TableAdapter<SystemSetting>.Open())
                {
                    // The first row whose Userid equals the current user is used. If there is
                    // none, a new empty SystemSetting is used instead.
                    this.Ss = ss.Select().Where(Where.Equal("Userid", UserInfo.userid)).FirstOrDefault() ?? new SystemSetting();
                }
            }
            catch (Exception ex)
            {
                // If the lookup fails, Ss keeps its earlier value, which is a new SystemSetting
                // from the field initializer.
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// The logger is shared by every instance and used by all the catch blocks.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DefendClickControl));

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The labels beside the inputs give their units: minutes for nudstar,
        /// times for nudclick and a count for nudIP.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefendClickControl));
            this.cb_feydj = new System.Windows.Forms.CheckBox();
            this.btSave = new MetroFramework.Controls.MetroButton();
            this.btClose = new MetroFramework.Controls.MetroButton();
            this.mpl = new MetroFramework.Controls.MetroPanel();
            this.htmlLabel8 = new MetroFramework.Drawing.Html.HtmlLabel();
            this.tbemail = new MetroFramework.Controls.MetroTextBox();
            this.htmlLabel7 = new MetroFramework.Drawing.Html.HtmlLabel();
            this.nudIP = new System.Windows.Forms.NumericUpDown();
            this.nudclick = new System.Windows.Forms.NumericUpDown();
            this.htmlLabel6 = new MetroFramework.Drawing.Html.HtmlLabel();
            this.nudstar = new System.Windows.Forms.NumericUpDown();
            this.cbppms = new MetroFramework.Controls.MetroComboBox();
            this.htmlLabel5 = new MetroFramework.Drawing.Html.HtmlLabel();
            this.htmlLabel4 = new MetroFramework.Drawing.Html.HtmlLabel();
            this.htmlLabel3 = new MetroFramework.Drawing.Html.HtmlLabel();
            this.htmlLabel1 = new MetroFramework.Drawing.Html.HtmlLabel();
            this.htmlLabel2 = new MetroFramework.Drawing.Html.HtmlLabel();
            this.mpl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudclick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudstar)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_feydj
            // 
            this.cb_feydj.AutoSize = true;
            this.cb_feydj.Location = new System.Drawing.Point(32, 78);
            this.cb_feydj.Name = "cb_feydj";
            this.cb_feydj.Size = new System.Drawing.Size(132, 16);
            this.cb_feydj.TabIndex = 15;
            this.cb_feydj.Text = "是否启用防恶意点击";
            this.cb_feydj.UseVisualStyleBackColor = true;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(63, 417);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 16;
            this.btSave.Text = "保存";
            this.btSave.UseSelectable = true;
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(212, 417);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 17;
            this.btClose.Text = "取消";
            this.btClose.UseSelectable = true;
            // 
            // mpl
            // 
            this.mpl.Controls.Add(this.htmlLabel8);
            this.mpl.Controls.Add(this.tbemail);
            this.mpl.Controls.Add(this.htmlLabel7);
            this.mpl.Controls.Add(this.nudIP);
            this.mpl.Controls.Add(this.nudclick);
            this.mpl.Controls.Add(this.htmlLabel6);
            this.mpl.Controls.Add(this.nudstar);
            this.mpl.Controls.Add(this.cbppms);
            this.mpl.Controls.Add(this.htmlLabel5);
            this.mpl.Controls.Add(this.htmlLabel4);
            this.mpl.Controls.Add(this.htmlLabel3);
            this.mpl.Controls.Add(this.htmlLabel1);
            this.mpl.Controls.Add(this.htmlLabel2);
            this.mpl.HorizontalScrollbarBarColor = true;
            this.mpl.HorizontalScrollbarHighlightOnWheel = false;
            this.mpl.HorizontalScrollbarSize = 10;
            this.mpl.Location = new System.Drawing.Point(23, 100);
            this.mpl.Name = "mpl";
            this.mpl.Size = new System.Drawing.Size(325, 311);
            this.mpl.TabIndex = 18;
            this.mpl.VerticalScrollbarBarColor = true;
            this.mpl.VerticalScrollbarHighlightOnWheel = false;
            this.mpl.VerticalScrollbarSize = 10;
            // 
            // htmlLabel8
            // 
            this.htmlLabel8.AutoScroll = true;
            this.htmlLabel8.AutoScrollMinSize = new System.Drawing.Size(22, 22);
            this.htmlLabel8.AutoSize = false;
            this.htmlLabel8.BackColor = System.Drawing.SystemColors.Window;
            this.htmlLabel8.Location = new System.Drawing.Point(264, 258);
            this.htmlLabel8.Name = "htmlLabel8";
            this.htmlLabel8.Size = new System.Drawing.Size(31, 23);
            this.htmlLabel8.TabIndex = 26;
            this.htmlLabel8.Text = "个";
            // 
            // tbemail
            // 
            this.tbemail.Location = new System.Drawing.Point(96, 207);
            this.tbemail.MaxLength = 32767;
            this.tbemail.Name = "tbemail";
            this.tbemail.PasswordChar = '\0';
            this.tbemail.PromptText = "请输入正确的邮件地址";
            this.tbemail.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbemail.SelectedText = "";
            this.tbemail.Size = new System.Drawing.Size(199, 23);
            this.tbemail.TabIndex = 27;
            this.tbemail.UseSelectable = true;
            // 
            // htmlLabel7
            // 
            this.htmlLabel7.AutoScroll = true;
            this.htmlLabel7.AutoScrollMinSize = new System.Drawing.Size(22, 22);
            this.htmlLabel7.AutoSize = false;
            this.htmlLabel7.BackColor = System.Drawing.SystemColors.Window;
            this.htmlLabel7.Location = new System.Drawing.Point(265, 151);
            this.htmlLabel7.Name = "htmlLabel7";
            this.htmlLabel7.Size = new System.Drawing.Size(31, 23);
            this.htmlLabel7.TabIndex = 25;
            this.htmlLabel7.Text = "次";
            // 
            // nudIP
            // 
            this.nudIP.Location = new System.Drawing.Point(97, 260);
            this.nudIP.Name = "nudIP";
            this.nudIP.Size = new System.Drawing.Size(162, 21);
            this.nudIP.TabIndex = 24;
            // 
            // nudclick
            // 
            this.nudclick.Location = new System.Drawing.Point(97, 151);
            this.nudclick.Name = "nudclick";
            this.nudclick.Size = new System.Drawing.Size(162, 21);
            this.nudclick.TabIndex = 23;
            // 
            // htmlLabel6
            // 
            this.htmlLabel6.AutoScroll = true;
            this.htmlLabel6.AutoScrollMinSize = new System.Drawing.Size(34, 22);
            this.htmlLabel6.AutoSize = false;
            this.htmlLabel6.BackColor = System.Drawing.SystemColors.Window;
            this.htmlLabel6.Location = new System.Drawing.Point(265, 96);
            this.htmlLabel6.Name = "htmlLabel6";
            this.htmlLabel6.Size = new System.Drawing.Size(40, 23);
            this.htmlLabel6.TabIndex = 17;
            this.htmlLabel6.Text = "分钟";
            // 
            // nudstar
            // 
            this.nudstar.Location = new System.Drawing.Point(97, 96);
            this.nudstar.Name = "nudstar";
            this.nudstar.Size = new System.Drawing.Size(162, 21);
            this.nudstar.TabIndex = 22;
            // 
            // cbppms
            // 
            this.cbppms.FormattingEnabled = true;
            this.cbppms.ItemHeight = 23;
            this.cbppms.Location = new System.Drawing.Point(97, 27);
            this.cbppms.Name = "cbppms";
            this.cbppms.PromptText = "请选择匹配模式";
            this.cbppms.Size = new System.Drawing.Size(199, 29);
            this.cbppms.TabIndex = 21;
            this.cbppms.UseSelectable = true;
            // 
            // htmlLabel5
            // 
            this.htmlLabel5.AutoScroll = true;
            this.htmlLabel5.AutoScrollMinSize = new System.Drawing.Size(59, 22);
            this.htmlLabel5.AutoSize = false;
            this.htmlLabel5.BackColor = System.Drawing.SystemColors.Window;
            this.htmlLabel5.Location = new System.Drawing.Point(19, 260);
            this.htmlLabel5.Name = "htmlLabel5";
            this.htmlLabel5.Size = new System.Drawing.Size(71, 23);
            this.htmlLabel5.TabIndex = 20;
            this.htmlLabel5.Text = "IP过滤：";
            // 
            // htmlLabel4
            // 
            this.htmlLabel4.AutoScroll = true;
            this.htmlLabel4.AutoScrollMinSize = new System.Drawing.Size(70, 22);
            this.htmlLabel4.AutoSize = false;
            this.htmlLabel4.BackColor = System.Drawing.SystemColors.Window;
            this.htmlLabel4.Location = new System.Drawing.Point(19, 207);
            this.htmlLabel4.Name = "htmlLabel4";
            this.htmlLabel4.Size = new System.Drawing.Size(71, 23);
            this.htmlLabel4.TabIndex = 19;
            this.htmlLabel4.Text = "邮件地址：";
            // 
            // htmlLabel3
            // 
            this.htmlLabel3.AutoScroll = true;
            this.htmlLabel3.AutoScrollMinSize = new System.Drawing.Size(70, 22);
            this.htmlLabel3.AutoSize = false;
            this.htmlLabel3.BackColor = System.Drawing.SystemColors.Window;
            this.htmlLabel3.Location = new System.Drawing.Point(19, 151);
            this.htmlLabel3.Name = "htmlLabel3";
            this.htmlLabel3.Size = new System.Drawing.Size(71, 23);
            this.htmlLabel3.TabIndex = 18;
            this.htmlLabel3.Text = "恶点次数：";
            // 
            // htmlLabel1
            // 
            this.htmlLabel1.AutoScroll = true;
            this.htmlLabel1.AutoScrollMinSize = new System.Drawing.Size(70, 22);
            this.htmlLabel1.AutoSize = false;
            this.htmlLabel1.BackColor = System.Drawing.SystemColors.Window;
            this.htmlLabel1.Location = new System.Drawing.Point(19, 96);
            this.htmlLabel1.Name = "htmlLabel1";
            this.htmlLabel1.Size = new System.Drawing.Size(71, 23);
            this.htmlLabel1.TabIndex = 16;
            this.htmlLabel1.Text = "开启时间：";
            // 
            // htmlLabel2
            // 
            this.htmlLabel2.AutoScroll = true;
            this.htmlLabel2.AutoScrollMinSize = new System.Drawing.Size(70, 22);
            this.htmlLabel2.AutoSize = false;
            this.htmlLabel2.BackColor = System.Drawing.SystemColors.Window;
            this.htmlLabel2.Location = new System.Drawing.Point(19, 31);
            this.htmlLabel2.Name = "htmlLabel2";
            this.htmlLabel2.Size = new System.Drawing.Size(71, 23);
            this.htmlLabel2.TabIndex = 15;
            this.htmlLabel2.Text = "匹配模式：";
            // 
            // DefendClickControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 463);
            this.Controls.Add(this.mpl);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.cb_feydj);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefendClickControl";
            this.Resizable = false;
            this.Text = "防恶点设置";
            this.mpl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudclick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudstar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cb_feydj;
        private MetroFramework.Controls.MetroButton btSave;
        private MetroFramework.Controls.MetroButton btClose;
        /// <summary>
        /// mpl is the panel holding every setting field, and its Enabled state follows cb_feydj.
        /// </summary>
        private MetroFramework.Controls.MetroPanel mpl;
        private MetroFramework.Drawing.Html.HtmlLabel htmlLabel8;
        private MetroFramework.Controls.MetroTextBox tbemail;
        private MetroFramework.Drawing.Html.HtmlLabel htmlLabel7;
        private System.Windows.Forms.NumericUpDown nudIP;
        private System.Windows.Forms.NumericUpDown nudclick;
        private MetroFramework.Drawing.Html.HtmlLabel htmlLabel6;
        private System.Windows.Forms.NumericUpDown nudstar;
        private MetroFramework.Controls.MetroComboBox cbppms;
        private MetroFramework.Drawing.Html.HtmlLabel htmlLabel5;
        private MetroFramework.Drawing.Html.HtmlLabel htmlLabel4;
        private MetroFramework.Drawing.Html.HtmlLabel htmlLabel3;
        private MetroFramework.Drawing.Html.HtmlLabel htmlLabel1;
        private MetroFramework.Drawing.Html.HtmlLabel htmlLabel2;
    }
}
