namespace BaiduHelperV2.Guard
{
    partial class GuardUc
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mlbCount = new MetroFramework.Controls.MetroLabel();
            this.mbtnAdd = new MetroFramework.Controls.MetroButton();
            this.mbtnShowWords = new MetroFramework.Controls.MetroButton();
            this.lbts = new System.Windows.Forms.Label();
            this.dgvGuard = new System.Windows.Forms.DataGridView();
            this.Foldername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Moniwordcount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Clks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shows = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Paysum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGuard)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.mlbCount);
            this.splitContainer1.Panel1.Controls.Add(this.mbtnAdd);
            this.splitContainer1.Panel1.Controls.Add(this.mbtnShowWords);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lbts);
            this.splitContainer1.Panel2.Controls.Add(this.dgvGuard);
            this.splitContainer1.Size = new System.Drawing.Size(1014, 552);
            this.splitContainer1.SplitterDistance = 70;
            this.splitContainer1.TabIndex = 0;
            // 
            // mlbCount
            // 
            this.mlbCount.AutoSize = true;
            this.mlbCount.Location = new System.Drawing.Point(20, 45);
            this.mlbCount.Name = "mlbCount";
            this.mlbCount.Size = new System.Drawing.Size(0, 0);
            this.mlbCount.TabIndex = 3;
            // 
            // mbtnAdd
            // 
            this.mbtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mbtnAdd.Location = new System.Drawing.Point(790, 17);
            this.mbtnAdd.Name = "mbtnAdd";
            this.mbtnAdd.Size = new System.Drawing.Size(96, 35);
            this.mbtnAdd.TabIndex = 1;
            this.mbtnAdd.Text = "添加文件夹";
            this.mbtnAdd.UseSelectable = true;
            // 
            // mbtnShowWords
            // 
            this.mbtnShowWords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mbtnShowWords.Location = new System.Drawing.Point(896, 17);
            this.mbtnShowWords.Name = "mbtnShowWords";
            this.mbtnShowWords.Size = new System.Drawing.Size(96, 35);
            this.mbtnShowWords.TabIndex = 2;
            this.mbtnShowWords.Text = "查看监控词";
            this.mbtnShowWords.UseSelectable = true;
            // 
            // lbts
            // 
            this.lbts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbts.AutoSize = true;
            this.lbts.BackColor = System.Drawing.Color.White;
            this.lbts.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(156)))), ((int)(((byte)(220)))));
            this.lbts.Location = new System.Drawing.Point(369, 201);
            this.lbts.Name = "lbts";
            this.lbts.Size = new System.Drawing.Size(212, 27);
            this.lbts.TabIndex = 1;
            this.lbts.Text = "暂无您的监控文件夹信息";
            this.lbts.Visible = false;
            // 
            // dgvGuard
            // 
            this.dgvGuard.AllowUserToAddRows = false;
            this.dgvGuard.AllowUserToDeleteRows = false;
            this.dgvGuard.AllowUserToResizeRows = false;
            this.dgvGuard.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvGuard.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGuard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGuard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Foldername,
            this.Moniwordcount,
            this.Clks,
            this.Shows,
            this.Paysum});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGuard.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGuard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGuard.Location = new System.Drawing.Point(0, 0);
            this.dgvGuard.MultiSelect = false;
            this.dgvGuard.Name = "dgvGuard";
            this.dgvGuard.ReadOnly = true;
            this.dgvGuard.RowHeadersVisible = false;
            this.dgvGuard.RowTemplate.Height = 23;
            this.dgvGuard.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGuard.Size = new System.Drawing.Size(1014, 478);
            this.dgvGuard.TabIndex = 0;
            // 
            // Foldername
            // 
            this.Foldername.DataPropertyName = "Foldername";
            this.Foldername.HeaderText = "监控文件夹名称";
            this.Foldername.Name = "Foldername";
            this.Foldername.ReadOnly = true;
            this.Foldername.Width = 250;
            // 
            // Moniwordcount
            // 
            this.Moniwordcount.DataPropertyName = "Moniwordcount";
            this.Moniwordcount.HeaderText = "监控关键词数";
            this.Moniwordcount.Name = "Moniwordcount";
            this.Moniwordcount.ReadOnly = true;
            this.Moniwordcount.Width = 120;
            // 
            // Clks
            // 
            this.Clks.DataPropertyName = "Clks";
            this.Clks.HeaderText = "点击";
            this.Clks.Name = "Clks";
            this.Clks.ReadOnly = true;
            this.Clks.Width = 100;
            // 
            // Shows
            // 
            this.Shows.DataPropertyName = "Shows";
            this.Shows.HeaderText = "展现";
            this.Shows.Name = "Shows";
            this.Shows.ReadOnly = true;
            this.Shows.Width = 100;
            // 
            // Paysum
            // 
            this.Paysum.DataPropertyName = "Paysum";
            this.Paysum.HeaderText = "消费";
            this.Paysum.Name = "Paysum";
            this.Paysum.ReadOnly = true;
            this.Paysum.Width = 100;
            // 
            // GuardUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "GuardUc";
            this.Size = new System.Drawing.Size(1014, 552);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGuard)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private MetroFramework.Controls.MetroButton mbtnAdd;
        private MetroFramework.Controls.MetroButton mbtnShowWords;
        public MetroFramework.Controls.MetroLabel mlbCount;
        public System.Windows.Forms.Label lbts;
        private System.Windows.Forms.DataGridView dgvGuard;
        private System.Windows.Forms.DataGridViewTextBoxColumn Foldername;
        private System.Windows.Forms.DataGridViewTextBoxColumn Moniwordcount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clks;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shows;
        private System.Windows.Forms.DataGridViewTextBoxColumn Paysum;
    }
}
