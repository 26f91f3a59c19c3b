namespace BaiduHelperV2.Bodyguard
{
    partial class BodyguardUC
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mtcBodyguard = new MetroFramework.Controls.MetroTabControl();
            this.mtpDefenseSet = new MetroFramework.Controls.MetroTabPage();
            this.mlbNotice = new MetroFramework.Controls.MetroLabel();
            this.mbtnDefendSet = new MetroFramework.Controls.MetroButton();
            this.mlbDetail = new MetroFramework.Controls.MetroLabel();
            this.mlbState = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.mtpMaliceLog = new MetroFramework.Controls.MetroTabPage();
            this.dgvMaliceLog = new System.Windows.Forms.DataGridView();
            this.MonitorTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MonitorInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mbtnRefresh = new MetroFramework.Controls.MetroButton();
            this.mlbLogCount = new MetroFramework.Controls.MetroLabel();
            this.mtcBodyguard.SuspendLayout();
            this.mtpDefenseSet.SuspendLayout();
            this.mtpMaliceLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaliceLog)).BeginInit();
            this.SuspendLayout();
            // 
            // mtcBodyguard
            // 
            this.mtcBodyguard.Controls.Add(this.mtpDefenseSet);
            this.mtcBodyguard.Controls.Add(this.mtpMaliceLog);
            this.mtcBodyguard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtcBodyguard.Location = new System.Drawing.Point(0, 0);
            this.mtcBodyguard.Name = "mtcBodyguard";
            this.mtcBodyguard.SelectedIndex = 0;
            this.mtcBodyguard.Size = new System.Drawing.Size(1014, 552);
            this.mtcBodyguard.TabIndex = 0;
            this.mtcBodyguard.UseSelectable = true;
            // 
            // mtpDefenseSet
            // 
            this.mtpDefenseSet.Controls.Add(this.mlbNotice);
            this.mtpDefenseSet.Controls.Add(this.mbtnDefendSet);
            this.mtpDefenseSet.Controls.Add(this.mlbDetail);
            this.mtpDefenseSet.Controls.Add(this.mlbState);
            this.mtpDefenseSet.Controls.Add(this.metroLabel1);
            this.mtpDefenseSet.HorizontalScrollbarBarColor = true;
            this.mtpDefenseSet.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpDefenseSet.HorizontalScrollbarSize = 10;
            this.mtpDefenseSet.Location = new System.Drawing.Point(4, 38);
            this.mtpDefenseSet.Name = "mtpDefenseSet";
            this.mtpDefenseSet.Size = new System.Drawing.Size(1006, 510);
            this.mtpDefenseSet.TabIndex = 0;
            this.mtpDefenseSet.Text = "防恶意点击";
            this.mtpDefenseSet.VerticalScrollbarBarColor = true;
            this.mtpDefenseSet.VerticalScrollbarHighlightOnWheel = false;
            this.mtpDefenseSet.VerticalScrollbarSize = 10;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(30, 30);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(121, 19);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "防恶意点击状态：";
            // 
            // mlbState
            // 
            this.mlbState.AutoSize = true;
            this.mlbState.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.mlbState.Location = new System.Drawing.Point(160, 30);
            this.mlbState.Name = "mlbState";
            this.mlbState.Size = new System.Drawing.Size(51, 19);
            this.mlbState.TabIndex = 1;
            this.mlbState.Text = "未开启";
            this.mlbState.UseCustomForeColor = true;
            // 
            // mlbDetail
            // 
            this.mlbDetail.AutoSize = true;
            this.mlbDetail.Location = new System.Drawing.Point(30, 70);
            this.mlbDetail.Name = "mlbDetail";
            this.mlbDetail.Size = new System.Drawing.Size(0, 19);
            this.mlbDetail.TabIndex = 2;
            // 
            // mbtnDefendSet
            // 
            this.mbtnDefendSet.Location = new System.Drawing.Point(30, 110);
            this.mbtnDefendSet.Name = "mbtnDefendSet";
            this.mbtnDefendSet.Size = new System.Drawing.Size(120, 30);
            this.mbtnDefendSet.TabIndex = 3;
            this.mbtnDefendSet.Text = "防恶点设置";
            this.mbtnDefendSet.UseSelectable = true;
            // 
            // mlbNotice
            // 
            this.mlbNotice.FontSize = MetroFramework.MetroLabelSize.Small;
            this.mlbNotice.Location = new System.Drawing.Point(30, 160);
            this.mlbNotice.Name = "mlbNotice";
            this.mlbNotice.Size = new System.Drawing.Size(900, 60);
            this.mlbNotice.TabIndex = 4;
            this.mlbNotice.Text = "开启后，关键词在当前时段的点击量与昨日同一时段相比，倍数超过恶点次数时，该关键词将被暂停推广，经过开启时间（分钟）后重新启用；" +
    "IP过滤大于0时，当天访问次数超过该值的IP将加入IP排除。\r\n设置保存后，重新登录时生效。";
            // 
            // mtpMaliceLog
            // 
            this.mtpMaliceLog.Controls.Add(this.dgvMaliceLog);
            this.mtpMaliceLog.Controls.Add(this.mbtnRefresh);
            this.mtpMaliceLog.Controls.Add(this.mlbLogCount);
            this.mtpMaliceLog.HorizontalScrollbarBarColor = true;
            this.mtpMaliceLog.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpMaliceLog.HorizontalScrollbarSize = 10;
            this.mtpMaliceLog.Location = new System.Drawing.Point(4, 38);
            this.mtpMaliceLog.Name = "mtpMaliceLog";
            this.mtpMaliceLog.Size = new System.Drawing.Size(1006, 510);
            this.mtpMaliceLog.TabIndex = 1;
            this.mtpMaliceLog.Text = "防护日志";
            this.mtpMaliceLog.VerticalScrollbarBarColor = true;
            this.mtpMaliceLog.VerticalScrollbarHighlightOnWheel = false;
            this.mtpMaliceLog.VerticalScrollbarSize = 10;
            // 
            // mlbLogCount
            // 
            this.mlbLogCount.AutoSize = true;
            this.mlbLogCount.Location = new System.Drawing.Point(3, 12);
            this.mlbLogCount.Name = "mlbLogCount";
            this.mlbLogCount.Size = new System.Drawing.Size(177, 19);
            this.mlbLogCount.TabIndex = 0;
            this.mlbLogCount.Text = "当前共有【0】条记录！";
            // 
            // mbtnRefresh
            // 
            this.mbtnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mbtnRefresh.Location = new System.Drawing.Point(918, 8);
            this.mbtnRefresh.Name = "mbtnRefresh";
            this.mbtnRefresh.Size = new System.Drawing.Size(85, 27);
            this.mbtnRefresh.TabIndex = 1;
            this.mbtnRefresh.Text = "刷  新";
            this.mbtnRefresh.UseSelectable = true;
            // 
            // dgvMaliceLog
            // 
            this.dgvMaliceLog.AllowUserToAddRows = false;
            this.dgvMaliceLog.AllowUserToDeleteRows = false;
            this.dgvMaliceLog.AllowUserToResizeRows = false;
            this.dgvMaliceLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMaliceLog.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvMaliceLog.BackgroundColor = System.Drawing.Color.White;
            this.dgvMaliceLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaliceLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MonitorTime,
            this.MonitorInfo});
            this.dgvMaliceLog.Location = new System.Drawing.Point(3, 41);
            this.dgvMaliceLog.Name = "dgvMaliceLog";
            this.dgvMaliceLog.ReadOnly = true;
            this.dgvMaliceLog.RowHeadersVisible = false;
            this.dgvMaliceLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaliceLog.Size = new System.Drawing.Size(1000, 466);
            this.dgvMaliceLog.TabIndex = 2;
            // 
            // MonitorTime
            // 
            this.MonitorTime.DataPropertyName = "MonitorTime";
            dataGridViewCellStyle1.Format = "yyyy-MM-dd HH:mm:ss";
            this.MonitorTime.DefaultCellStyle = dataGridViewCellStyle1;
            this.MonitorTime.HeaderText = "时间";
            this.MonitorTime.Name = "MonitorTime";
            this.MonitorTime.ReadOnly = true;
            this.MonitorTime.Width = 150;
            // 
            // MonitorInfo
            // 
            this.MonitorInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MonitorInfo.DataPropertyName = "MonitorInfo";
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MonitorInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.MonitorInfo.HeaderText = "防护记录";
            this.MonitorInfo.Name = "MonitorInfo";
            this.MonitorInfo.ReadOnly = true;
            // 
            // BodyguardUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mtcBodyguard);
            this.Name = "BodyguardUC";
            this.Size = new System.Drawing.Size(1014, 552);
            this.mtcBodyguard.ResumeLayout(false);
            this.mtpDefenseSet.ResumeLayout(false);
            this.mtpDefenseSet.PerformLayout();
            this.mtpMaliceLog.ResumeLayout(false);
            this.mtpMaliceLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaliceLog)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public MetroFramework.Controls.MetroTabControl mtcBodyguard;
        private MetroFramework.Controls.MetroTabPage mtpDefenseSet;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel mlbState;
        private MetroFramework.Controls.MetroLabel mlbDetail;
        private MetroFramework.Controls.MetroButton mbtnDefendSet;
        private MetroFramework.Controls.MetroLabel mlbNotice;
        private MetroFramework.Controls.MetroTabPage mtpMaliceLog;
        private MetroFramework.Controls.MetroLabel mlbLogCount;
        private MetroFramework.Controls.MetroButton mbtnRefresh;
        private System.Windows.Forms.DataGridView dgvMaliceLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitorTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitorInfo;
    }
}
