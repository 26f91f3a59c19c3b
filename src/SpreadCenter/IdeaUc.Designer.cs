namespace BaiduHelperV2.SpreadCenter
{
    partial class IdeaUc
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
            this.dgvIdea = new System.Windows.Forms.DataGridView();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desc1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desc2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ideastat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.planname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.showurl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIdea)).BeginInit();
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
            this.splitContainer1.Panel2.Controls.Add(this.dgvIdea);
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
            this.mbtnAdd.Text = "添加创意";
            this.mbtnAdd.UseSelectable = true;
            // 
            // mbtnEdit
            // 
            this.mbtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mbtnEdit.Location = new System.Drawing.Point(896, 17);
            this.mbtnEdit.Name = "mbtnEdit";
            this.mbtnEdit.Size = new System.Drawing.Size(96, 35);
            this.mbtnEdit.TabIndex = 2;
            this.mbtnEdit.Text = "修改创意";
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
            this.lbts.Text = "暂无您的创意信息";
            this.lbts.Visible = false;
            // 
            // dgvIdea
            // 
            this.dgvIdea.AllowUserToAddRows = false;
            this.dgvIdea.AllowUserToDeleteRows = false;
            this.dgvIdea.AllowUserToResizeRows = false;
            this.dgvIdea.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvIdea.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvIdea.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvIdea.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.title,
            this.desc1,
            this.desc2,
            this.ideastat,
            this.planname,
            this.unitname,
            this.url,
            this.showurl});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIdea.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvIdea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIdea.Location = new System.Drawing.Point(0, 0);
            this.dgvIdea.MultiSelect = false;
            this.dgvIdea.Name = "dgvIdea";
            this.dgvIdea.ReadOnly = true;
            this.dgvIdea.RowHeadersVisible = false;
            this.dgvIdea.RowTemplate.Height = 23;
            this.dgvIdea.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIdea.Size = new System.Drawing.Size(1014, 478);
            this.dgvIdea.TabIndex = 0;
            // 
            // title
            // 
            this.title.DataPropertyName = "title";
            this.title.HeaderText = "创意标题";
            this.title.Name = "title";
            this.title.ReadOnly = true;
            this.title.Width = 200;
            // 
            // desc1
            // 
            this.desc1.DataPropertyName = "desc1";
            this.desc1.HeaderText = "描述1";
            this.desc1.Name = "desc1";
            this.desc1.ReadOnly = true;
            this.desc1.Width = 250;
            // 
            // desc2
            // 
            this.desc2.DataPropertyName = "desc2";
            this.desc2.HeaderText = "描述2";
            this.desc2.Name = "desc2";
            this.desc2.ReadOnly = true;
            this.desc2.Width = 250;
            // 
            // ideastat
            // 
            this.ideastat.DataPropertyName = "ideastat";
            this.ideastat.HeaderText = "状态";
            this.ideastat.Name = "ideastat";
            this.ideastat.ReadOnly = true;
            this.ideastat.Width = 80;
            // 
            // planname
            // 
            this.planname.DataPropertyName = "planname";
            this.planname.HeaderText = "推广计划名称";
            this.planname.Name = "planname";
            this.planname.ReadOnly = true;
            this.planname.Width = 150;
            // 
            // unitname
            // 
            this.unitname.DataPropertyName = "unitname";
            this.unitname.HeaderText = "推广单元名称";
            this.unitname.Name = "unitname";
            this.unitname.ReadOnly = true;
            this.unitname.Width = 150;
            // 
            // url
            // 
            this.url.DataPropertyName = "url";
            this.url.HeaderText = "访问URL";
            this.url.Name = "url";
            this.url.ReadOnly = true;
            this.url.Width = 150;
            // 
            // showurl
            // 
            this.showurl.DataPropertyName = "showurl";
            this.showurl.HeaderText = "显示URL";
            this.showurl.Name = "showurl";
            this.showurl.ReadOnly = true;
            this.showurl.Width = 150;
            // 
            // IdeaUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "IdeaUc";
            this.Size = new System.Drawing.Size(1014, 552);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIdea)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private MetroFramework.Controls.MetroButton mbtnAdd;
        private MetroFramework.Controls.MetroButton mbtnEdit;
        public MetroFramework.Controls.MetroLabel mlbCount;
        public System.Windows.Forms.Label lbts;
        private System.Windows.Forms.DataGridView dgvIdea;
        private System.Windows.Forms.DataGridViewTextBoxColumn title;
        private System.Windows.Forms.DataGridViewTextBoxColumn desc1;
        private System.Windows.Forms.DataGridViewTextBoxColumn desc2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ideastat;
        private System.Windows.Forms.DataGridViewTextBoxColumn planname;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitname;
        private System.Windows.Forms.DataGridViewTextBoxColumn url;
        private System.Windows.Forms.DataGridViewTextBoxColumn showurl;
    }
}
