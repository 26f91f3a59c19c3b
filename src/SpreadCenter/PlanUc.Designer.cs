namespace BaiduHelperV2.SpreadCenter
{
    partial class PlanUc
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
            this.mbtnEdit = new MetroFramework.Controls.MetroButton();
            this.lbts = new System.Windows.Forms.Label();
            this.dgvPlan = new System.Windows.Forms.DataGridView();
            this.planname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pausestat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.planstat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wbudget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.showprob = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shows = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paysum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.avgprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clkrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlan)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.mbtnEdit);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lbts);
            this.splitContainer1.Panel2.Controls.Add(this.dgvPlan);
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
            this.mbtnAdd.Text = "新建计划";
            this.mbtnAdd.UseSelectable = true;
            // 
            // mbtnEdit
            // 
            this.mbtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mbtnEdit.Location = new System.Drawing.Point(896, 17);
            this.mbtnEdit.Name = "mbtnEdit";
            this.mbtnEdit.Size = new System.Drawing.Size(96, 35);
            this.mbtnEdit.TabIndex = 2;
            this.mbtnEdit.Text = "编辑计划";
            this.mbtnEdit.UseSelectable = true;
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
            this.lbts.Text = "暂无您的推广计划信息";
            this.lbts.Visible = false;
            // 
            // dgvPlan
            // 
            this.dgvPlan.AllowUserToAddRows = false;
            this.dgvPlan.AllowUserToDeleteRows = false;
            this.dgvPlan.AllowUserToResizeRows = false;
            this.dgvPlan.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvPlan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPlan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPlan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.planname,
            this.pausestat,
            this.planstat,
            this.wbudget,
            this.showprob,
            this.clks,
            this.shows,
            this.paysum,
            this.avgprice,
            this.clkrate});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPlan.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPlan.Location = new System.Drawing.Point(0, 0);
            this.dgvPlan.MultiSelect = false;
            this.dgvPlan.Name = "dgvPlan";
            this.dgvPlan.ReadOnly = true;
            this.dgvPlan.RowHeadersVisible = false;
            this.dgvPlan.RowTemplate.Height = 23;
            this.dgvPlan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPlan.Size = new System.Drawing.Size(1014, 478);
            this.dgvPlan.TabIndex = 0;
            // 
            // planname
            // 
            this.planname.DataPropertyName = "planname";
            this.planname.HeaderText = "推广计划名称";
            this.planname.Name = "planname";
            this.planname.ReadOnly = true;
            this.planname.Width = 200;
            // 
            // pausestat
            // 
            this.pausestat.DataPropertyName = "pausestat";
            this.pausestat.HeaderText = "启用/暂停";
            this.pausestat.Name = "pausestat";
            this.pausestat.ReadOnly = true;
            this.pausestat.Width = 80;
            // 
            // planstat
            // 
            this.planstat.DataPropertyName = "planstat";
            this.planstat.HeaderText = "状态";
            this.planstat.Name = "planstat";
            this.planstat.ReadOnly = true;
            this.planstat.Width = 80;
            // 
            // wbudget
            // 
            this.wbudget.DataPropertyName = "wbudget";
            this.wbudget.HeaderText = "每日预算";
            this.wbudget.Name = "wbudget";
            this.wbudget.ReadOnly = true;
            // 
            // showprob
            // 
            this.showprob.DataPropertyName = "showprob";
            this.showprob.HeaderText = "创意展现方式";
            this.showprob.Name = "showprob";
            this.showprob.ReadOnly = true;
            // 
            // clks
            // 
            this.clks.DataPropertyName = "clks";
            this.clks.HeaderText = "点击";
            this.clks.Name = "clks";
            this.clks.ReadOnly = true;
            this.clks.Width = 80;
            // 
            // shows
            // 
            this.shows.DataPropertyName = "shows";
            this.shows.HeaderText = "展现";
            this.shows.Name = "shows";
            this.shows.ReadOnly = true;
            this.shows.Width = 80;
            // 
            // paysum
            // 
            this.paysum.DataPropertyName = "paysum";
            this.paysum.HeaderText = "消费";
            this.paysum.Name = "paysum";
            this.paysum.ReadOnly = true;
            // 
            // avgprice
            // 
            this.avgprice.DataPropertyName = "avgprice";
            this.avgprice.HeaderText = "平均点击价格";
            this.avgprice.Name = "avgprice";
            this.avgprice.ReadOnly = true;
            // 
            // clkrate
            // 
            this.clkrate.DataPropertyName = "clkrate";
            this.clkrate.HeaderText = "点击率";
            this.clkrate.Name = "clkrate";
            this.clkrate.ReadOnly = true;
            this.clkrate.Width = 80;
            // 
            // PlanUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "PlanUc";
            this.Size = new System.Drawing.Size(1014, 552);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlan)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private MetroFramework.Controls.MetroButton mbtnAdd;
        private MetroFramework.Controls.MetroButton mbtnEdit;
        public MetroFramework.Controls.MetroLabel mlbCount;
        public System.Windows.Forms.Label lbts;
        public System.Windows.Forms.DataGridView dgvPlan;
        private System.Windows.Forms.DataGridViewTextBoxColumn planname;
        private System.Windows.Forms.DataGridViewTextBoxColumn pausestat;
        private System.Windows.Forms.DataGridViewTextBoxColumn planstat;
        private System.Windows.Forms.DataGridViewTextBoxColumn wbudget;
        private System.Windows.Forms.DataGridViewTextBoxColumn showprob;
        private System.Windows.Forms.DataGridViewTextBoxColumn clks;
        private System.Windows.Forms.DataGridViewTextBoxColumn shows;
        private System.Windows.Forms.DataGridViewTextBoxColumn paysum;
        private System.Windows.Forms.DataGridViewTextBoxColumn avgprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clkrate;
    }
}
