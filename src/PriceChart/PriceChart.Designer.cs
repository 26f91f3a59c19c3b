namespace BaiduHelperV2.PriceChart
{
    partial class PriceChart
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.mcbKeyword = new MetroFramework.Controls.MetroComboBox();
            this.mlbCount = new MetroFramework.Controls.MetroLabel();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.dgvHistory = new System.Windows.Forms.DataGridView();
            this.justtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(23, 70);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(65, 19);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "关键词：";
            // 
            // mcbKeyword
            // 
            this.mcbKeyword.DropDownHeight = 300;
            this.mcbKeyword.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mcbKeyword.FormattingEnabled = true;
            this.mcbKeyword.IntegralHeight = false;
            this.mcbKeyword.ItemHeight = 23;
            this.mcbKeyword.Location = new System.Drawing.Point(94, 65);
            this.mcbKeyword.Name = "mcbKeyword";
            this.mcbKeyword.PromptText = "请选择关键词";
            this.mcbKeyword.Size = new System.Drawing.Size(360, 29);
            this.mcbKeyword.TabIndex = 1;
            this.mcbKeyword.UseSelectable = true;
            // 
            // mlbCount
            // 
            this.mlbCount.AutoSize = true;
            this.mlbCount.Location = new System.Drawing.Point(600, 70);
            this.mlbCount.Name = "mlbCount";
            this.mlbCount.Size = new System.Drawing.Size(177, 19);
            this.mlbCount.TabIndex = 2;
            this.mlbCount.Text = "当前共有【0】条记录！";
            // 
            // pnlChart
            // 
            this.pnlChart.BackColor = System.Drawing.Color.White;
            this.pnlChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChart.Location = new System.Drawing.Point(23, 105);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(567, 420);
            this.pnlChart.TabIndex = 3;
            // 
            // dgvHistory
            // 
            this.dgvHistory.AllowUserToAddRows = false;
            this.dgvHistory.AllowUserToDeleteRows = false;
            this.dgvHistory.AllowUserToResizeRows = false;
            this.dgvHistory.BackgroundColor = System.Drawing.Color.White;
            this.dgvHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.justtime,
            this.bid});
            this.dgvHistory.Location = new System.Drawing.Point(600, 105);
            this.dgvHistory.Name = "dgvHistory";
            this.dgvHistory.ReadOnly = true;
            this.dgvHistory.RowHeadersVisible = false;
            this.dgvHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistory.Size = new System.Drawing.Size(277, 420);
            this.dgvHistory.TabIndex = 4;
            // 
            // justtime
            // 
            this.justtime.DataPropertyName = "justtime";
            dataGridViewCellStyle1.Format = "yyyy-MM-dd HH:mm:ss";
            this.justtime.DefaultCellStyle = dataGridViewCellStyle1;
            this.justtime.HeaderText = "调价时间";
            this.justtime.Name = "justtime";
            this.justtime.ReadOnly = true;
            this.justtime.Width = 150;
            // 
            // bid
            // 
            this.bid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.bid.DataPropertyName = "bid";
            this.bid.HeaderText = "出价";
            this.bid.Name = "bid";
            this.bid.ReadOnly = true;
            // 
            // PriceChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 548);
            this.Controls.Add(this.dgvHistory);
            this.Controls.Add(this.pnlChart);
            this.Controls.Add(this.mlbCount);
            this.Controls.Add(this.mcbKeyword);
            this.Controls.Add(this.metroLabel1);
            this.MaximizeBox = false;
            this.Name = "PriceChart";
            this.Resizable = false;
            this.Text = "出价走势";
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroComboBox mcbKeyword;
        private MetroFramework.Controls.MetroLabel mlbCount;
        private System.Windows.Forms.Panel pnlChart;
        private System.Windows.Forms.DataGridView dgvHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn justtime;
        private System.Windows.Forms.DataGridViewTextBoxColumn bid;
    }
}
