namespace BaiduHelperV2.SpreadCenter
{
    partial class UnitShow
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
            this.mlabUnitCount = new MetroFramework.Controls.MetroLabel();
            this.mbtnAdd = new MetroFramework.Controls.MetroButton();
            this.dgvUnit = new System.Windows.Forms.DataGridView();
            this.unitname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.planname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pausestat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitstat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitbid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shows = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paysum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.avgprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clkrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnit)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.mlabUnitCount);
            this.splitContainer1.Panel1.Controls.Add(this.mbtnAdd);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvUnit);
            this.splitContainer1.Size = new System.Drawing.Size(1014, 552);
            this.splitContainer1.SplitterDistance = 70;
            this.splitContainer1.TabIndex = 0;
            // 
            // mlabUnitCount
            // 
            this.mlabUnitCount.AutoSize = true;
            this.mlabUnitCount.Location = new System.Drawing.Point(20, 45);
            this.mlabUnitCount.Name = "mlabUnitCount";
            this.mlabUnitCount.Size = new System.Drawing.Size(0, 0);
            this.mlabUnitCount.TabIndex = 2;
            // 
            // mbtnAdd
            // 
            this.mbtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mbtnAdd.Location = new System.Drawing.Point(896, 17);
            this.mbtnAdd.Name = "mbtnAdd";
            this.mbtnAdd.Size = new System.Drawing.Size(96, 35);
            this.mbtnAdd.TabIndex = 1;
            this.mbtnAdd.Text = "新建单元";
            this.mbtnAdd.UseSelectable = true;
            // 
            // dgvUnit
            // 
            this.dgvUnit.AllowUserToAddRows = false;
            this.dgvUnit.AllowUserToDeleteRows = false;
            this.dgvUnit.AllowUserToResizeRows = false;
            this.dgvUnit.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvUnit.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUnit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUnit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.unitname,
            this.planname,
            this.pausestat,
            this.unitstat,
            this.unitbid,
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
            this.dgvUnit.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUnit.Location = new System.Drawing.Point(0, 0);
            this.dgvUnit.MultiSelect = false;
            this.dgvUnit.Name = "dgvUnit";
            this.dgvUnit.ReadOnly = true;
            this.dgvUnit.RowHeadersVisible = false;
            this.dgvUnit.RowTemplate.Height = 23;
            this.dgvUnit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUnit.Size = new System.Drawing.Size(1014, 478);
            this.dgvUnit.TabIndex = 0;
            // 
            // unitname
            // 
            this.unitname.DataPropertyName = "unitname";
            this.unitname.HeaderText = "推广单元名称";
            this.unitname.Name = "unitname";
            this.unitname.ReadOnly = true;
            this.unitname.Width = 200;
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
            // unitstat
            // 
            this.unitstat.DataPropertyName = "unitstat";
            this.unitstat.HeaderText = "状态";
            this.unitstat.Name = "unitstat";
            this.unitstat.ReadOnly = true;
            this.unitstat.Width = 80;
            // 
            // unitbid
            // 
            this.unitbid.DataPropertyName = "unitbid";
            this.unitbid.HeaderText = "单元出价";
            this.unitbid.Name = "unitbid";
            this.unitbid.ReadOnly = true;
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
            // UnitShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UnitShow";
            this.Size = new System.Drawing.Size(1014, 552);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private MetroFramework.Controls.MetroButton mbtnAdd;
        public MetroFramework.Controls.MetroLabel mlabUnitCount;
        private System.Windows.Forms.DataGridView dgvUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitname;
        private System.Windows.Forms.DataGridViewTextBoxColumn planname;
        private System.Windows.Forms.DataGridViewTextBoxColumn pausestat;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitstat;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitbid;
        private System.Windows.Forms.DataGridViewTextBoxColumn clks;
        private System.Windows.Forms.DataGridViewTextBoxColumn shows;
        private System.Windows.Forms.DataGridViewTextBoxColumn paysum;
        private System.Windows.Forms.DataGridViewTextBoxColumn avgprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clkrate;
    }
}
