namespace BaiduHelperV2.CompetitorAnalysis
{
    partial class CompetitorAnalysis
    {
        /// 必需的设计器变量。
        private System.ComponentModel.IContainer components = null;

        /// 清理所有正在使用的资源。
        /// 如果应释放托管资源，为 true；否则为 false。
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompetitorAnalysis));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbAnalysisOfPanel = new System.Windows.Forms.GroupBox();
            this.lbTs = new System.Windows.Forms.Label();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.mbtnStopAnalysis = new MetroFramework.Controls.MetroButton();
            this.mbtnStartAnalysis = new MetroFramework.Controls.MetroButton();
            this.mrbIdentikit = new MetroFramework.Controls.MetroRadioButton();
            this.mrbOverall = new MetroFramework.Controls.MetroRadioButton();
            this.mrbSimple = new MetroFramework.Controls.MetroRadioButton();
            this.mtxtURL = new MetroFramework.Controls.MetroTextBox();
            this.mtxtKeyWord = new MetroFramework.Controls.MetroTextBox();
            this.gbAnalysisOfHistory = new System.Windows.Forms.GroupBox();
            this.lbNoHistory = new System.Windows.Forms.Label();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.tvAnalysisOfHistory = new System.Windows.Forms.TreeView();
            this.cmpClear = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.清空分析历史数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbKeyWords = new System.Windows.Forms.GroupBox();
            this.dgvGjcfx = new System.Windows.Forms.DataGridView();
            this.Keywords = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Spreadstate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNotice = new System.Windows.Forms.Label();
            this.mpbKeyWords = new MetroFramework.Controls.MetroProgressBar();
            this.ctmsExportData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAllData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiYtgData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWtgData = new System.Windows.Forms.ToolStripMenuItem();
            this.gbAnalysisOfPanel.SuspendLayout();
            this.gbAnalysisOfHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.cmpClear.SuspendLayout();
            this.gbKeyWords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGjcfx)).BeginInit();
            this.ctmsExportData.SuspendLayout();
            this.SuspendLayout();
            // gbAnalysisOfPanel
            this.gbAnalysisOfPanel.Controls.Add(this.lbTs);
            this.gbAnalysisOfPanel.Controls.Add(this.metroLabel1);
            this.gbAnalysisOfPanel.Controls.Add(this.mbtnStopAnalysis);
            this.gbAnalysisOfPanel.Controls.Add(this.mbtnStartAnalysis);
            this.gbAnalysisOfPanel.Controls.Add(this.mrbIdentikit);
            this.gbAnalysisOfPanel.Controls.Add(this.mrbOverall);
            this.gbAnalysisOfPanel.Controls.Add(this.mrbSimple);
            this.gbAnalysisOfPanel.Controls.Add(this.mtxtURL);
            this.gbAnalysisOfPanel.Controls.Add(this.mtxtKeyWord);
            this.gbAnalysisOfPanel.Location = new System.Drawing.Point(11, 8);
            this.gbAnalysisOfPanel.Name = "gbAnalysisOfPanel";
            this.gbAnalysisOfPanel.Size = new System.Drawing.Size(287, 256);
            this.gbAnalysisOfPanel.TabIndex = 0;
            this.gbAnalysisOfPanel.TabStop = false;
            this.gbAnalysisOfPanel.Text = "分析面板";
            // lbTs
            this.lbTs.AutoSize = true;
            this.lbTs.Location = new System.Drawing.Point(10, 225);
            this.lbTs.Name = "lbTs";
            this.lbTs.Size = new System.Drawing.Size(0, 12);
            this.lbTs.TabIndex = 4;
            this.lbTs.TextChanged += new System.EventHandler(this.lbTs_TextChanged);
            // metroLabel1
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(12, 108);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(79, 19);
            this.metroLabel1.TabIndex = 10;
            this.metroLabel1.Text = "分析模式：";
            // mbtnStopAnalysis
            this.mbtnStopAnalysis.Enabled = false;
            this.mbtnStopAnalysis.Location = new System.Drawing.Point(176, 186);
            this.mbtnStopAnalysis.Name = "mbtnStopAnalysis";
            this.mbtnStopAnalysis.Size = new System.Drawing.Size(75, 23);
            this.mbtnStopAnalysis.TabIndex = 7;
            this.mbtnStopAnalysis.Text = "停止分析";
            this.mbtnStopAnalysis.UseSelectable = true;
            this.mbtnStopAnalysis.Click += new System.EventHandler(this.mbtnStopAnalysis_Click);
            // mbtnStartAnalysis
            this.mbtnStartAnalysis.Enabled = false;
            this.mbtnStartAnalysis.Location = new System.Drawing.Point(17, 186);
            this.mbtnStartAnalysis.Name = "mbtnStartAnalysis";
            this.mbtnStartAnalysis.Size = new System.Drawing.Size(75, 23);
            this.mbtnStartAnalysis.TabIndex = 6;
            this.mbtnStartAnalysis.Text = "开始分析";
            this.mbtnStartAnalysis.UseSelectable = true;
            this.mbtnStartAnalysis.Click += new System.EventHandler(this.mbtnStartAnalysis_Click);
            // mrbIdentikit
            this.mrbIdentikit.AutoSize = true;
            this.mrbIdentikit.Location = new System.Drawing.Point(148, 144);
            this.mrbIdentikit.Name = "mrbIdentikit";
            this.mrbIdentikit.Size = new System.Drawing.Size(131, 15);
            this.mrbIdentikit.TabIndex = 5;
            this.mrbIdentikit.Text = "与我们相同词的对手";
            this.mrbIdentikit.UseSelectable = true;
            // mrbOverall
            this.mrbOverall.AutoSize = true;
            this.mrbOverall.Location = new System.Drawing.Point(77, 144);
            this.mrbOverall.Name = "mrbOverall";
            this.mrbOverall.Size = new System.Drawing.Size(71, 15);
            this.mrbOverall.TabIndex = 4;
            this.mrbOverall.Text = "全面分析";
            this.mrbOverall.UseSelectable = true;
            // mrbSimple
            this.mrbSimple.AutoSize = true;
            this.mrbSimple.Checked = true;
            this.mrbSimple.Location = new System.Drawing.Point(6, 144);
            this.mrbSimple.Name = "mrbSimple";
            this.mrbSimple.Size = new System.Drawing.Size(71, 15);
            this.mrbSimple.TabIndex = 3;
            this.mrbSimple.TabStop = true;
            this.mrbSimple.Text = "简单分析";
            this.mrbSimple.UseSelectable = true;
            // mtxtURL
            this.mtxtURL.Location = new System.Drawing.Point(12, 78);
            this.mtxtURL.MaxLength = 32767;
            this.mtxtURL.Name = "mtxtURL";
            this.mtxtURL.PasswordChar = '\0';
            this.mtxtURL.PromptText = "对手网址：(无http://,例如：baidu.com)";
            this.mtxtURL.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtURL.SelectedText = "";
            this.mtxtURL.Size = new System.Drawing.Size(255, 23);
            this.mtxtURL.TabIndex = 2;
            this.mtxtURL.UseSelectable = true;
            // mtxtKeyWord
            this.mtxtKeyWord.Location = new System.Drawing.Point(12, 40);
            this.mtxtKeyWord.MaxLength = 32767;
            this.mtxtKeyWord.Name = "mtxtKeyWord";
            this.mtxtKeyWord.PasswordChar = '\0';
            this.mtxtKeyWord.PromptText = "基础关键词(根椐关键词自动获取)";
            this.mtxtKeyWord.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtKeyWord.SelectedText = "";
            this.mtxtKeyWord.Size = new System.Drawing.Size(255, 23);
            this.mtxtKeyWord.TabIndex = 1;
            this.mtxtKeyWord.UseSelectable = true;
            // gbAnalysisOfHistory
            this.gbAnalysisOfHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbAnalysisOfHistory.Controls.Add(this.lbNoHistory);
            this.gbAnalysisOfHistory.Controls.Add(this.pbLoading);
            this.gbAnalysisOfHistory.Controls.Add(this.tvAnalysisOfHistory);
            this.gbAnalysisOfHistory.Location = new System.Drawing.Point(11, 283);
            this.gbAnalysisOfHistory.Name = "gbAnalysisOfHistory";
            this.gbAnalysisOfHistory.Size = new System.Drawing.Size(287, 257);
            this.gbAnalysisOfHistory.TabIndex = 1;
            this.gbAnalysisOfHistory.TabStop = false;
            this.gbAnalysisOfHistory.Text = "分析历史";
            // lbNoHistory
            this.lbNoHistory.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbNoHistory.AutoSize = true;
            this.lbNoHistory.BackColor = System.Drawing.Color.White;
            this.lbNoHistory.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNoHistory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(156)))), ((int)(((byte)(220)))));
            this.lbNoHistory.Location = new System.Drawing.Point(54, 120);
            this.lbNoHistory.Name = "lbNoHistory";
            this.lbNoHistory.Size = new System.Drawing.Size(172, 27);
            this.lbNoHistory.TabIndex = 147;
            this.lbNoHistory.Text = "暂无分析历史数据";
            this.lbNoHistory.Visible = false;
            // pbLoading
            this.pbLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbLoading.BackColor = System.Drawing.Color.Transparent;
            this.pbLoading.Image = ((System.Drawing.Image)(resources.GetObject("pbLoading.Image")));
            this.pbLoading.Location = new System.Drawing.Point(125, 95);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(23, 18);
            this.pbLoading.TabIndex = 146;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // tvAnalysisOfHistory
            this.tvAnalysisOfHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvAnalysisOfHistory.ContextMenuStrip = this.cmpClear;
            this.tvAnalysisOfHistory.Location = new System.Drawing.Point(6, 20);
            this.tvAnalysisOfHistory.Name = "tvAnalysisOfHistory";
            this.tvAnalysisOfHistory.Size = new System.Drawing.Size(279, 231);
            this.tvAnalysisOfHistory.TabIndex = 1;
            // cmpClear
            this.cmpClear.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清空分析历史数据ToolStripMenuItem});
            this.cmpClear.Name = "cmpClear";
            this.cmpClear.Size = new System.Drawing.Size(173, 26);
            // 清空分析历史数据ToolStripMenuItem
            this.清空分析历史数据ToolStripMenuItem.Name = "清空分析历史数据ToolStripMenuItem";
            this.清空分析历史数据ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.清空分析历史数据ToolStripMenuItem.Text = "清空分析历史数据";
            this.清空分析历史数据ToolStripMenuItem.Click += new System.EventHandler(this.清空分析历史数据ToolStripMenuItem_Click);
            // gbKeyWords
            this.gbKeyWords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbKeyWords.Controls.Add(this.dgvGjcfx);
            this.gbKeyWords.Controls.Add(this.lblNotice);
            this.gbKeyWords.Controls.Add(this.mpbKeyWords);
            this.gbKeyWords.Location = new System.Drawing.Point(304, 8);
            this.gbKeyWords.Name = "gbKeyWords";
            this.gbKeyWords.Size = new System.Drawing.Size(700, 532);
            this.gbKeyWords.TabIndex = 2;
            this.gbKeyWords.TabStop = false;
            this.gbKeyWords.Text = "关键词列表";
            // dgvGjcfx
            this.dgvGjcfx.AllowUserToAddRows = false;
            this.dgvGjcfx.AllowUserToDeleteRows = false;
            this.dgvGjcfx.AllowUserToResizeRows = false;
            this.dgvGjcfx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvGjcfx.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGjcfx.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGjcfx.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGjcfx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGjcfx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Keywords,
            this.Url,
            this.Rank,
            this.Spreadstate,
            this.Title,
            this.Pv});
            this.dgvGjcfx.ContextMenuStrip = this.ctmsExportData;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGjcfx.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGjcfx.Location = new System.Drawing.Point(9, 80);
            this.dgvGjcfx.Name = "dgvGjcfx";
            this.dgvGjcfx.ReadOnly = true;
            this.dgvGjcfx.RowHeadersVisible = false;
            this.dgvGjcfx.RowTemplate.Height = 23;
            this.dgvGjcfx.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGjcfx.Size = new System.Drawing.Size(685, 446);
            this.dgvGjcfx.TabIndex = 3;
            // Keywords
            this.Keywords.DataPropertyName = "Keywords";
            this.Keywords.HeaderText = "关键词";
            this.Keywords.MinimumWidth = 114;
            this.Keywords.Name = "Keywords";
            this.Keywords.ReadOnly = true;
            // Url
            this.Url.DataPropertyName = "Url";
            this.Url.HeaderText = "推广URL";
            this.Url.MinimumWidth = 80;
            this.Url.Name = "Url";
            this.Url.ReadOnly = true;
            // Rank
            this.Rank.DataPropertyName = "Rank";
            this.Rank.HeaderText = "排名";
            this.Rank.MinimumWidth = 70;
            this.Rank.Name = "Rank";
            this.Rank.ReadOnly = true;
            // Spreadstate
            this.Spreadstate.DataPropertyName = "Spreadstate";
            this.Spreadstate.HeaderText = "状态";
            this.Spreadstate.MinimumWidth = 80;
            this.Spreadstate.Name = "Spreadstate";
            this.Spreadstate.ReadOnly = true;
            // Title
            this.Title.DataPropertyName = "Title";
            this.Title.HeaderText = "推广标题";
            this.Title.MinimumWidth = 240;
            this.Title.Name = "Title";
            this.Title.ReadOnly = true;
            // Pv
            this.Pv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Pv.DataPropertyName = "Pv";
            this.Pv.HeaderText = "点击量";
            this.Pv.MinimumWidth = 80;
            this.Pv.Name = "Pv";
            this.Pv.ReadOnly = true;
            // lblNotice
            this.lblNotice.AutoSize = true;
            this.lblNotice.Location = new System.Drawing.Point(7, 65);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(257, 12);
            this.lblNotice.TabIndex = 2;
            this.lblNotice.Text = "当前有【0】个关键词，【0】个关键词有推广！";
            // mpbKeyWords
            this.mpbKeyWords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mpbKeyWords.Location = new System.Drawing.Point(6, 33);
            this.mpbKeyWords.Name = "mpbKeyWords";
            this.mpbKeyWords.Size = new System.Drawing.Size(688, 29);
            this.mpbKeyWords.TabIndex = 0;
            // ctmsExportData
            this.ctmsExportData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAllData,
            this.tsmiYtgData,
            this.tsmiWtgData});
            this.ctmsExportData.Name = "ctmsExportData";
            this.ctmsExportData.Size = new System.Drawing.Size(173, 92);
            // tsmiAllData
            this.tsmiAllData.Name = "tsmiAllData";
            this.tsmiAllData.Size = new System.Drawing.Size(172, 22);
            this.tsmiAllData.Text = "导出全部关键词";
            this.tsmiAllData.Click += new System.EventHandler(this.tsmiAllData_Click);
            // tsmiYtgData
            this.tsmiYtgData.Name = "tsmiYtgData";
            this.tsmiYtgData.Size = new System.Drawing.Size(172, 22);
            this.tsmiYtgData.Text = "导出已推广关键词";
            this.tsmiYtgData.Click += new System.EventHandler(this.tsmiYtgData_Click);
            // tsmiWtgData
            this.tsmiWtgData.Name = "tsmiWtgData";
            this.tsmiWtgData.Size = new System.Drawing.Size(172, 22);
            this.tsmiWtgData.Text = "导出未推广关键词";
            this.tsmiWtgData.Click += new System.EventHandler(this.tsmiWtgData_Click);
            // CompetitorAnalysis
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbKeyWords);
            this.Controls.Add(this.gbAnalysisOfHistory);
            this.Controls.Add(this.gbAnalysisOfPanel);
            this.Name = "CompetitorAnalysis";
            this.Size = new System.Drawing.Size(1014, 552);
            this.gbAnalysisOfPanel.ResumeLayout(false);
            this.gbAnalysisOfPanel.PerformLayout();
            this.gbAnalysisOfHistory.ResumeLayout(false);
            this.gbAnalysisOfHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.cmpClear.ResumeLayout(false);
            this.gbKeyWords.ResumeLayout(false);
            this.gbKeyWords.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGjcfx)).EndInit();
            this.ctmsExportData.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbAnalysisOfPanel;
        private MetroFramework.Controls.MetroButton mbtnStopAnalysis;
        private MetroFramework.Controls.MetroButton mbtnStartAnalysis;
        private MetroFramework.Controls.MetroRadioButton mrbIdentikit;
        private MetroFramework.Controls.MetroRadioButton mrbOverall;
        private MetroFramework.Controls.MetroRadioButton mrbSimple;
        private MetroFramework.Controls.MetroTextBox mtxtURL;
        private MetroFramework.Controls.MetroTextBox mtxtKeyWord;
        private System.Windows.Forms.GroupBox gbAnalysisOfHistory;
        private System.Windows.Forms.GroupBox gbKeyWords;
        private System.Windows.Forms.TreeView tvAnalysisOfHistory;
        private System.Windows.Forms.DataGridView dgvGjcfx;
        private System.Windows.Forms.Label lblNotice;
        private MetroFramework.Controls.MetroProgressBar mpbKeyWords;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Keywords;
        private System.Windows.Forms.DataGridViewTextBoxColumn Url;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rank;
        private System.Windows.Forms.DataGridViewTextBoxColumn Spreadstate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pv;
        private System.Windows.Forms.Label lbTs;
        private System.Windows.Forms.PictureBox pbLoading;
        private System.Windows.Forms.Label lbNoHistory;
        private System.Windows.Forms.ContextMenuStrip cmpClear;
        private System.Windows.Forms.ToolStripMenuItem 清空分析历史数据ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ctmsExportData;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllData;
        private System.Windows.Forms.ToolStripMenuItem tsmiYtgData;
        private System.Windows.Forms.ToolStripMenuItem tsmiWtgData;
    }
}
