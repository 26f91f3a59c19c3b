namespace BaiduHelperV2.SpreadCenter
{
    partial class AddPlan
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPlan));
            this.txtplanname = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.spOptimization = new MetroFramework.Controls.MetroRadioButton();
            this.spRotate = new MetroFramework.Controls.MetroRadioButton();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.wregion = new MetroFramework.Controls.MetroRadioButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.nupPrice = new System.Windows.Forms.NumericUpDown();
            this.btnAddPlan = new MetroFramework.Controls.MetroButton();
            this.btnClose = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // txtplanname
            // 
            this.txtplanname.Location = new System.Drawing.Point(23, 63);
            this.txtplanname.MaxLength = 30;
            this.txtplanname.Name = "txtplanname";
            this.txtplanname.PasswordChar = '\0';
            this.txtplanname.PromptText = "请输入推广计划名称";
            this.txtplanname.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtplanname.SelectedText = "";
            this.txtplanname.Size = new System.Drawing.Size(237, 23);
            this.txtplanname.TabIndex = 0;
            this.txtplanname.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(23, 100);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(96, 19);
            this.metroLabel1.TabIndex = 1;
            this.metroLabel1.Text = "创意展现方式:";
            // 
            // spOptimization
            // 
            this.spOptimization.AutoSize = true;
            this.spOptimization.Checked = true;
            this.spOptimization.Location = new System.Drawing.Point(6, 10);
            this.spOptimization.Name = "spOptimization";
            this.spOptimization.Size = new System.Drawing.Size(47, 15);
            this.spOptimization.TabIndex = 2;
            this.spOptimization.TabStop = true;
            this.spOptimization.Text = "优选";
            this.spOptimization.UseSelectable = true;
            // 
            // spRotate
            // 
            this.spRotate.AutoSize = true;
            this.spRotate.Location = new System.Drawing.Point(124, 10);
            this.spRotate.Name = "spRotate";
            this.spRotate.Size = new System.Drawing.Size(47, 15);
            this.spRotate.TabIndex = 3;
            this.spRotate.Text = "轮替";
            this.spRotate.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(23, 164);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(68, 19);
            this.metroLabel2.TabIndex = 4;
            this.metroLabel2.Text = "推广地域:";
            // 
            // wregion
            // 
            this.wregion.AutoSize = true;
            this.wregion.Checked = true;
            this.wregion.Location = new System.Drawing.Point(29, 189);
            this.wregion.Name = "wregion";
            this.wregion.Size = new System.Drawing.Size(122, 15);
            this.wregion.TabIndex = 5;
            this.wregion.TabStop = true;
            this.wregion.Text = "使用账户推广地域 ";
            this.wregion.UseSelectable = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.spOptimization);
            this.metroPanel1.Controls.Add(this.spRotate);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(23, 122);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(237, 36);
            this.metroPanel1.TabIndex = 6;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(23, 209);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(138, 19);
            this.metroLabel3.TabIndex = 7;
            this.metroLabel3.Text = "移动设备投放的价格:";
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(23, 238);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(82, 19);
            this.metroLabel4.TabIndex = 8;
            this.metroLabel4.Text = "关键词出价:";
            // 
            // nupPrice
            // 
            this.nupPrice.DecimalPlaces = 2;
            this.nupPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nupPrice.Location = new System.Drawing.Point(111, 238);
            this.nupPrice.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.nupPrice.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nupPrice.Name = "nupPrice";
            this.nupPrice.Size = new System.Drawing.Size(120, 21);
            this.nupPrice.TabIndex = 9;
            this.nupPrice.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnAddPlan
            // 
            this.btnAddPlan.Location = new System.Drawing.Point(30, 271);
            this.btnAddPlan.Name = "btnAddPlan";
            this.btnAddPlan.Size = new System.Drawing.Size(75, 23);
            this.btnAddPlan.TabIndex = 10;
            this.btnAddPlan.Text = "确定";
            this.btnAddPlan.UseSelectable = true;
            this.btnAddPlan.Click += new System.EventHandler(this.btnAddPlan_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(176, 271);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "取消";
            this.btnClose.UseSelectable = true;
            // 
            // AddPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 300);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAddPlan);
            this.Controls.Add(this.nupPrice);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.wregion);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.txtplanname);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddPlan";
            this.Resizable = false;
            this.Text = "新建推广计划";
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MetroFramework.Controls.MetroTextBox txtplanname;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroRadioButton spOptimization;
        private MetroFramework.Controls.MetroRadioButton spRotate;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroRadioButton wregion;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private System.Windows.Forms.NumericUpDown nupPrice;
        private MetroFramework.Controls.MetroButton btnAddPlan;
        private MetroFramework.Controls.MetroButton btnClose;
    }
}
