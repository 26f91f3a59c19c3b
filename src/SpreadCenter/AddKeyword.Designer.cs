namespace BaiduHelperV2.SpreadCenter
{
    partial class AddKeyword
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddKeyword));
            this.cbplan = new MetroFramework.Controls.MetroComboBox();
            this.cbunit = new MetroFramework.Controls.MetroComboBox();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.mtxtKeywords = new MetroFramework.Controls.MetroTextBox();
            this.lbCount = new System.Windows.Forms.Label();
            this.mpnlInput = new MetroFramework.Controls.MetroPanel();
            this.mpnlInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbplan
            // 
            this.cbplan.FormattingEnabled = true;
            this.cbplan.ItemHeight = 23;
            this.cbplan.Location = new System.Drawing.Point(16, 240);
            this.cbplan.Name = "cbplan";
            this.cbplan.PromptText = "请选择推广计划";
            this.cbplan.Size = new System.Drawing.Size(369, 29);
            this.cbplan.TabIndex = 1;
            this.cbplan.UseSelectable = true;
            this.cbplan.SelectionChangeCommitted += new System.EventHandler(this.cbplan_SelectionChangeCommitted);
            this.cbplan.TextChanged += new System.EventHandler(this.Inputs_TextChanged);
            // 
            // cbunit
            // 
            this.cbunit.FormattingEnabled = true;
            this.cbunit.ItemHeight = 23;
            this.cbunit.Location = new System.Drawing.Point(16, 275);
            this.cbunit.Name = "cbunit";
            this.cbunit.PromptText = "请选择推广单元";
            this.cbunit.Size = new System.Drawing.Size(369, 29);
            this.cbunit.TabIndex = 2;
            this.cbunit.UseSelectable = true;
            this.cbunit.TextChanged += new System.EventHandler(this.Inputs_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(149, 314);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseSelectable = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel1.Location = new System.Drawing.Point(23, 70);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(319, 15);
            this.metroLabel1.TabIndex = 4;
            this.metroLabel1.Text = "注：每行一个关键词，每个最多20个汉字或40个英文字符。";
            // 
            // mtxtKeywords
            // 
            this.mtxtKeywords.Location = new System.Drawing.Point(16, 3);
            this.mtxtKeywords.MaxLength = 32767;
            this.mtxtKeywords.Multiline = true;
            this.mtxtKeywords.Name = "mtxtKeywords";
            this.mtxtKeywords.PasswordChar = '\0';
            this.mtxtKeywords.PromptText = "请输入关键词";
            this.mtxtKeywords.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mtxtKeywords.SelectedText = "";
            this.mtxtKeywords.Size = new System.Drawing.Size(369, 231);
            this.mtxtKeywords.TabIndex = 5;
            this.mtxtKeywords.UseSelectable = true;
            this.mtxtKeywords.TextChanged += new System.EventHandler(this.Inputs_TextChanged);
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(356, 72);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(35, 12);
            this.lbCount.TabIndex = 6;
            this.lbCount.Text = "0/100";
            // 
            // mpnlInput
            // 
            this.mpnlInput.Controls.Add(this.mtxtKeywords);
            this.mpnlInput.Controls.Add(this.btnOK);
            this.mpnlInput.Controls.Add(this.cbplan);
            this.mpnlInput.Controls.Add(this.cbunit);
            this.mpnlInput.HorizontalScrollbarBarColor = true;
            this.mpnlInput.HorizontalScrollbarHighlightOnWheel = false;
            this.mpnlInput.HorizontalScrollbarSize = 10;
            this.mpnlInput.Location = new System.Drawing.Point(6, 98);
            this.mpnlInput.Name = "mpnlInput";
            this.mpnlInput.Size = new System.Drawing.Size(400, 353);
            this.mpnlInput.TabIndex = 7;
            this.mpnlInput.VerticalScrollbarBarColor = true;
            this.mpnlInput.VerticalScrollbarHighlightOnWheel = false;
            this.mpnlInput.VerticalScrollbarSize = 10;
            // 
            // AddKeyword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 474);
            this.Controls.Add(this.mpnlInput);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.metroLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddKeyword";
            this.Resizable = false;
            this.Text = "添加关键词";
            this.mpnlInput.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroComboBox cbplan;
        private MetroFramework.Controls.MetroComboBox cbunit;
        private MetroFramework.Controls.MetroButton btnOK;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox mtxtKeywords;
        private System.Windows.Forms.Label lbCount;
        private MetroFramework.Controls.MetroPanel mpnlInput;
    }
}
