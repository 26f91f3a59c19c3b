namespace BaiduHelperV2.SmartPricing
{
    partial class EditKeywords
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditKeywords));
            this.mtxtBid = new MetroFramework.Controls.MetroTextBox();
            this.mtxtWurl = new MetroFramework.Controls.MetroTextBox();
            this.mcbbWmatch = new MetroFramework.Controls.MetroComboBox();
            this.mcbbPausestat = new MetroFramework.Controls.MetroComboBox();
            this.mbtnOK = new MetroFramework.Controls.MetroButton();
            this.mbtnCancel = new MetroFramework.Controls.MetroButton();
            this.mpnlEdit = new MetroFramework.Controls.MetroPanel();
            this.mpnlEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // mtxtBid
            // 
            this.mtxtBid.Location = new System.Drawing.Point(14, 8);
            this.mtxtBid.MaxLength = 32767;
            this.mtxtBid.Name = "mtxtBid";
            this.mtxtBid.PasswordChar = '\0';
            this.mtxtBid.PromptText = "出价";
            this.mtxtBid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtBid.SelectedText = "";
            this.mtxtBid.Size = new System.Drawing.Size(201, 23);
            this.mtxtBid.TabIndex = 1;
            this.mtxtBid.UseSelectable = true;
            // 
            // mtxtWurl
            // 
            this.mtxtWurl.Location = new System.Drawing.Point(14, 47);
            this.mtxtWurl.MaxLength = 32767;
            this.mtxtWurl.Name = "mtxtWurl";
            this.mtxtWurl.PasswordChar = '\0';
            this.mtxtWurl.PromptText = "访问URL";
            this.mtxtWurl.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtWurl.SelectedText = "";
            this.mtxtWurl.Size = new System.Drawing.Size(201, 23);
            this.mtxtWurl.TabIndex = 1;
            this.mtxtWurl.UseSelectable = true;
            // 
            // mcbbWmatch
            // 
            this.mcbbWmatch.FormattingEnabled = true;
            this.mcbbWmatch.ItemHeight = 23;
            this.mcbbWmatch.Items.AddRange(new object[] {
            "短语",
            "广泛",
            "精确"});
            this.mcbbWmatch.Location = new System.Drawing.Point(15, 91);
            this.mcbbWmatch.Name = "mcbbWmatch";
            this.mcbbWmatch.PromptText = "匹配模式";
            this.mcbbWmatch.Size = new System.Drawing.Size(200, 29);
            this.mcbbWmatch.TabIndex = 2;
            this.mcbbWmatch.UseSelectable = true;
            // 
            // mcbbPausestat
            // 
            this.mcbbPausestat.FormattingEnabled = true;
            this.mcbbPausestat.ItemHeight = 23;
            this.mcbbPausestat.Items.AddRange(new object[] {
            "启用",
            "暂停"});
            this.mcbbPausestat.Location = new System.Drawing.Point(15, 140);
            this.mcbbPausestat.Name = "mcbbPausestat";
            this.mcbbPausestat.PromptText = "启用/暂停";
            this.mcbbPausestat.Size = new System.Drawing.Size(200, 29);
            this.mcbbPausestat.TabIndex = 2;
            this.mcbbPausestat.UseSelectable = true;
            // 
            // mbtnOK
            // 
            this.mbtnOK.Location = new System.Drawing.Point(14, 202);
            this.mbtnOK.Name = "mbtnOK";
            this.mbtnOK.Size = new System.Drawing.Size(75, 23);
            this.mbtnOK.TabIndex = 3;
            this.mbtnOK.Text = "确  定";
            this.mbtnOK.UseSelectable = true;
            this.mbtnOK.Click += new System.EventHandler(this.mbtnOK_Click);
            // 
            // mbtnCancel
            // 
            this.mbtnCancel.Location = new System.Drawing.Point(142, 202);
            this.mbtnCancel.Name = "mbtnCancel";
            this.mbtnCancel.Size = new System.Drawing.Size(75, 23);
            this.mbtnCancel.TabIndex = 3;
            this.mbtnCancel.Text = "取  消";
            this.mbtnCancel.UseSelectable = true;
            // 
            // mpnlEdit
            // 
            this.mpnlEdit.Controls.Add(this.mbtnOK);
            this.mpnlEdit.Controls.Add(this.mbtnCancel);
            this.mpnlEdit.Controls.Add(this.mtxtBid);
            this.mpnlEdit.Controls.Add(this.mcbbPausestat);
            this.mpnlEdit.Controls.Add(this.mtxtWurl);
            this.mpnlEdit.Controls.Add(this.mcbbWmatch);
            this.mpnlEdit.HorizontalScrollbarBarColor = true;
            this.mpnlEdit.HorizontalScrollbarHighlightOnWheel = false;
            this.mpnlEdit.HorizontalScrollbarSize = 10;
            this.mpnlEdit.Location = new System.Drawing.Point(36, 55);
            this.mpnlEdit.Name = "mpnlEdit";
            this.mpnlEdit.Size = new System.Drawing.Size(244, 253);
            this.mpnlEdit.TabIndex = 4;
            this.mpnlEdit.VerticalScrollbarBarColor = true;
            this.mpnlEdit.VerticalScrollbarHighlightOnWheel = false;
            this.mpnlEdit.VerticalScrollbarSize = 10;
            // 
            // EditKeywords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 331);
            this.Controls.Add(this.mpnlEdit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "EditKeywords";
            this.Resizable = false;
            this.Text = "修改关键词";
            this.mpnlEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroTextBox mtxtBid;
        private MetroFramework.Controls.MetroTextBox mtxtWurl;
        private MetroFramework.Controls.MetroComboBox mcbbWmatch;
        private MetroFramework.Controls.MetroComboBox mcbbPausestat;
        private MetroFramework.Controls.MetroButton mbtnOK;
        private MetroFramework.Controls.MetroButton mbtnCancel;
        private MetroFramework.Controls.MetroPanel mpnlEdit;
    }
}
