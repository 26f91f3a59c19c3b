namespace BaiduHelperV2.SmartPricing
{
    partial class OneKeySetPlan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneKeySetPlan));
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.mcbbLeftRank = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.mtxtLeftPrice = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.mcbbRightRank = new MetroFramework.Controls.MetroComboBox();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.mcbbArea = new MetroFramework.Controls.MetroComboBox();
            this.mtxtRightPrice = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.mcbbHighPrice = new MetroFramework.Controls.MetroComboBox();
            this.mckbAutoArea = new MetroFramework.Controls.MetroCheckBox();
            this.mckbSkipSetedPlan = new MetroFramework.Controls.MetroCheckBox();
            this.mbtnSave = new MetroFramework.Controls.MetroButton();
            this.mbtnClose = new MetroFramework.Controls.MetroButton();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(42, 82);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(51, 19);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "左侧：";
            // 
            // mcbbLeftRank
            // 
            this.mcbbLeftRank.FormattingEnabled = true;
            this.mcbbLeftRank.ItemHeight = 23;
            this.mcbbLeftRank.Location = new System.Drawing.Point(92, 76);
            this.mcbbLeftRank.Name = "mcbbLeftRank";
            this.mcbbLeftRank.Size = new System.Drawing.Size(87, 29);
            this.mcbbLeftRank.TabIndex = 1;
            this.mcbbLeftRank.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(185, 82);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(51, 19);
            this.metroLabel2.TabIndex = 0;
            this.metroLabel2.Text = "限价：";
            // 
            // mtxtLeftPrice
            // 
            this.mtxtLeftPrice.Location = new System.Drawing.Point(230, 82);
            this.mtxtLeftPrice.MaxLength = 32767;
            this.mtxtLeftPrice.Name = "mtxtLeftPrice";
            this.mtxtLeftPrice.PasswordChar = '\0';
            this.mtxtLeftPrice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtLeftPrice.SelectedText = "";
            this.mtxtLeftPrice.Size = new System.Drawing.Size(72, 23);
            this.mtxtLeftPrice.TabIndex = 2;
            this.mtxtLeftPrice.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(308, 82);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(23, 19);
            this.metroLabel3.TabIndex = 0;
            this.metroLabel3.Text = "元";
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(386, 82);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(51, 19);
            this.metroLabel4.TabIndex = 0;
            this.metroLabel4.Text = "右侧：";
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(529, 82);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(51, 19);
            this.metroLabel5.TabIndex = 0;
            this.metroLabel5.Text = "限价：";
            // 
            // mcbbRightRank
            // 
            this.mcbbRightRank.FormattingEnabled = true;
            this.mcbbRightRank.ItemHeight = 23;
            this.mcbbRightRank.Location = new System.Drawing.Point(436, 76);
            this.mcbbRightRank.Name = "mcbbRightRank";
            this.mcbbRightRank.Size = new System.Drawing.Size(87, 29);
            this.mcbbRightRank.TabIndex = 1;
            this.mcbbRightRank.UseSelectable = true;
            // 
            // metroButton1
            // 
            this.metroButton1.Location = new System.Drawing.Point(566, 28);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(75, 23);
            this.metroButton1.TabIndex = 3;
            this.metroButton1.Text = "推荐设置";
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Visible = false;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.Location = new System.Drawing.Point(14, 129);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(79, 19);
            this.metroLabel7.TabIndex = 0;
            this.metroLabel7.Text = "调价地区：";
            // 
            // mcbbArea
            // 
            this.mcbbArea.FormattingEnabled = true;
            this.mcbbArea.ItemHeight = 23;
            this.mcbbArea.Location = new System.Drawing.Point(92, 123);
            this.mcbbArea.Name = "mcbbArea";
            this.mcbbArea.Size = new System.Drawing.Size(210, 29);
            this.mcbbArea.TabIndex = 1;
            this.mcbbArea.UseSelectable = true;
            // 
            // mtxtRightPrice
            // 
            this.mtxtRightPrice.Location = new System.Drawing.Point(575, 82);
            this.mtxtRightPrice.MaxLength = 32767;
            this.mtxtRightPrice.Name = "mtxtRightPrice";
            this.mtxtRightPrice.PasswordChar = '\0';
            this.mtxtRightPrice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRightPrice.SelectedText = "";
            this.mtxtRightPrice.Size = new System.Drawing.Size(72, 23);
            this.mtxtRightPrice.TabIndex = 2;
            this.mtxtRightPrice.UseSelectable = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.Location = new System.Drawing.Point(330, 129);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(107, 19);
            this.metroLabel8.TabIndex = 0;
            this.metroLabel8.Text = "超出最高限价：";
            // 
            // mcbbHighPrice
            // 
            this.mcbbHighPrice.FormattingEnabled = true;
            this.mcbbHighPrice.ItemHeight = 23;
            this.mcbbHighPrice.Items.AddRange(new object[] {
            "设为最大价",
            "恢复原价"});
            this.mcbbHighPrice.Location = new System.Drawing.Point(436, 123);
            this.mcbbHighPrice.Name = "mcbbHighPrice";
            this.mcbbHighPrice.Size = new System.Drawing.Size(211, 29);
            this.mcbbHighPrice.TabIndex = 1;
            this.mcbbHighPrice.UseSelectable = true;
            // 
            // mckbAutoArea
            // 
            this.mckbAutoArea.AutoSize = true;
            this.mckbAutoArea.Location = new System.Drawing.Point(84, 178);
            this.mckbAutoArea.Name = "mckbAutoArea";
            this.mckbAutoArea.Size = new System.Drawing.Size(95, 15);
            this.mckbAutoArea.TabIndex = 4;
            this.mckbAutoArea.Text = "自动匹配地区";
            this.mckbAutoArea.UseSelectable = true;
            // 
            // mckbSkipSetedPlan
            // 
            this.mckbSkipSetedPlan.AutoSize = true;
            this.mckbSkipSetedPlan.Location = new System.Drawing.Point(428, 189);
            this.mckbSkipSetedPlan.Name = "mckbSkipSetedPlan";
            this.mckbSkipSetedPlan.Size = new System.Drawing.Size(95, 15);
            this.mckbSkipSetedPlan.TabIndex = 4;
            this.mckbSkipSetedPlan.Text = "跳过已设方案";
            this.mckbSkipSetedPlan.UseSelectable = true;
            // 
            // mbtnSave
            // 
            this.mbtnSave.Location = new System.Drawing.Point(473, 224);
            this.mbtnSave.Name = "mbtnSave";
            this.mbtnSave.Size = new System.Drawing.Size(75, 23);
            this.mbtnSave.TabIndex = 3;
            this.mbtnSave.Text = "保存设置";
            this.mbtnSave.UseSelectable = true;
            this.mbtnSave.Click += new System.EventHandler(this.mbtnSave_Click);
            // 
            // mbtnClose
            // 
            this.mbtnClose.Location = new System.Drawing.Point(572, 224);
            this.mbtnClose.Name = "mbtnClose";
            this.mbtnClose.Size = new System.Drawing.Size(75, 23);
            this.mbtnClose.TabIndex = 3;
            this.mbtnClose.Text = "关  闭";
            this.mbtnClose.UseSelectable = true;
            this.mbtnClose.Click += new System.EventHandler(this.mbtnClose_Click);
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.Location = new System.Drawing.Point(653, 82);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(23, 19);
            this.metroLabel6.TabIndex = 0;
            this.metroLabel6.Text = "元";
            // 
            // OneKeySetPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 269);
            this.Controls.Add(this.mckbSkipSetedPlan);
            this.Controls.Add(this.mckbAutoArea);
            this.Controls.Add(this.mbtnClose);
            this.Controls.Add(this.mbtnSave);
            this.Controls.Add(this.metroButton1);
            this.Controls.Add(this.mcbbRightRank);
            this.Controls.Add(this.mtxtRightPrice);
            this.Controls.Add(this.mtxtLeftPrice);
            this.Controls.Add(this.mcbbHighPrice);
            this.Controls.Add(this.mcbbArea);
            this.Controls.Add(this.mcbbLeftRank);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel8);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "OneKeySetPlan";
            this.Resizable = false;
            this.Text = "一键方案设置";
            this.Load += new System.EventHandler(this.OneKeySetPlan_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroComboBox mcbbLeftRank;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroTextBox mtxtLeftPrice;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroComboBox mcbbRightRank;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroComboBox mcbbArea;
        private MetroFramework.Controls.MetroTextBox mtxtRightPrice;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroComboBox mcbbHighPrice;
        private MetroFramework.Controls.MetroCheckBox mckbAutoArea;
        private MetroFramework.Controls.MetroCheckBox mckbSkipSetedPlan;
        private MetroFramework.Controls.MetroButton mbtnSave;
        private MetroFramework.Controls.MetroButton mbtnClose;
        private MetroFramework.Controls.MetroLabel metroLabel6;
    }
}
