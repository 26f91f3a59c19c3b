namespace BaiduHelperV2.SpreadCenter
{
    partial class AddOrModIdea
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddOrModIdea));
            this.cbplan = new MetroFramework.Controls.MetroComboBox();
            this.cbunit = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.txtideatitle = new MetroFramework.Controls.MetroTextBox();
            this.txtideadesc1 = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.mlbDesc1Wildcard = new MetroFramework.Controls.MetroLabel();
            this.mlbDesc2Wildcard = new MetroFramework.Controls.MetroLabel();
            this.txtideadesc2 = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.txturl = new MetroFramework.Controls.MetroTextBox();
            this.txtshowurl = new MetroFramework.Controls.MetroTextBox();
            this.txtmiurl = new MetroFramework.Controls.MetroTextBox();
            this.txtmshowurl = new MetroFramework.Controls.MetroTextBox();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.lbTsTitle = new System.Windows.Forms.Label();
            this.lbTsDesc1 = new System.Windows.Forms.Label();
            this.lbTsUrl = new System.Windows.Forms.Label();
            this.mlbTitleWildcard = new MetroFramework.Controls.MetroLabel();
            this.lbsurl = new System.Windows.Forms.Label();
            this.lbmurl = new System.Windows.Forms.Label();
            this.lbmsurl = new System.Windows.Forms.Label();
            this.lbDesc1Count = new MetroFramework.Controls.MetroLabel();
            this.lbDesc2Count = new MetroFramework.Controls.MetroLabel();
            this.lbTitleCount = new MetroFramework.Controls.MetroLabel();
            this.lbTsDesc2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbplan
            // 
            this.cbplan.DisplayMember = "planname";
            this.cbplan.DropDownHeight = 150;
            this.cbplan.FormattingEnabled = true;
            this.cbplan.IntegralHeight = false;
            this.cbplan.ItemHeight = 23;
            this.cbplan.Location = new System.Drawing.Point(23, 63);
            this.cbplan.Name = "cbplan";
            this.cbplan.PromptText = "请选择推广计划";
            this.cbplan.Size = new System.Drawing.Size(362, 29);
            this.cbplan.TabIndex = 0;
            this.cbplan.UseSelectable = true;
            this.cbplan.ValueMember = "planid";
            this.cbplan.SelectedIndexChanged += new System.EventHandler(this.cbplan_SelectedIndexChanged);
            // 
            // cbunit
            // 
            this.cbunit.DisplayMember = "unitname";
            this.cbunit.DropDownHeight = 150;
            this.cbunit.FormattingEnabled = true;
            this.cbunit.IntegralHeight = false;
            this.cbunit.ItemHeight = 23;
            this.cbunit.Location = new System.Drawing.Point(23, 98);
            this.cbunit.Name = "cbunit";
            this.cbunit.PromptText = "请选择推广单元";
            this.cbunit.Size = new System.Drawing.Size(362, 29);
            this.cbunit.TabIndex = 1;
            this.cbunit.UseSelectable = true;
            this.cbunit.ValueMember = "unitid";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(23, 132);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(79, 19);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "创意标题：";
            // 
            // txtideatitle
            // 
            this.txtideatitle.Location = new System.Drawing.Point(23, 154);
            this.txtideatitle.MaxLength = 50;
            this.txtideatitle.Name = "txtideatitle";
            this.txtideatitle.PasswordChar = '\0';
            this.txtideatitle.PromptText = "请输入创意标题";
            this.txtideatitle.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtideatitle.SelectedText = "";
            this.txtideatitle.Size = new System.Drawing.Size(297, 23);
            this.txtideatitle.TabIndex = 1;
            this.txtideatitle.UseSelectable = true;
            this.txtideatitle.TextChanged += new System.EventHandler(this.txtideatitle_TextChanged);
            this.txtideatitle.Enter += new System.EventHandler(this.txtideatitle_Enter);
            // 
            // txtideadesc1
            // 
            this.txtideadesc1.Location = new System.Drawing.Point(23, 202);
            this.txtideadesc1.MaxLength = 80;
            this.txtideadesc1.Multiline = true;
            this.txtideadesc1.Name = "txtideadesc1";
            this.txtideadesc1.PasswordChar = '\0';
            this.txtideadesc1.PromptText = "请输入创意描述1";
            this.txtideadesc1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtideadesc1.SelectedText = "";
            this.txtideadesc1.Size = new System.Drawing.Size(297, 73);
            this.txtideadesc1.TabIndex = 2;
            this.txtideadesc1.UseSelectable = true;
            this.txtideadesc1.TextChanged += new System.EventHandler(this.txtideadesc1_TextChanged);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(23, 180);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(86, 19);
            this.metroLabel2.TabIndex = 4;
            this.metroLabel2.Text = "创意描述1：";
            // 
            // mlbDesc1Wildcard
            // 
            this.mlbDesc1Wildcard.AutoSize = true;
            this.mlbDesc1Wildcard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mlbDesc1Wildcard.Location = new System.Drawing.Point(330, 256);
            this.mlbDesc1Wildcard.Name = "mlbDesc1Wildcard";
            this.mlbDesc1Wildcard.Size = new System.Drawing.Size(59, 19);
            this.mlbDesc1Wildcard.TabIndex = 63;
            this.mlbDesc1Wildcard.Text = "通配符{}";
            this.mlbDesc1Wildcard.Click += new System.EventHandler(this.mlbDesc1Wildcard_Click);
            // 
            // mlbDesc2Wildcard
            // 
            this.mlbDesc2Wildcard.AutoSize = true;
            this.mlbDesc2Wildcard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mlbDesc2Wildcard.Location = new System.Drawing.Point(327, 354);
            this.mlbDesc2Wildcard.Name = "mlbDesc2Wildcard";
            this.mlbDesc2Wildcard.Size = new System.Drawing.Size(59, 19);
            this.mlbDesc2Wildcard.TabIndex = 92;
            this.mlbDesc2Wildcard.Text = "通配符{}";
            this.mlbDesc2Wildcard.Click += new System.EventHandler(this.mlbDesc2Wildcard_Click);
            // 
            // txtideadesc2
            // 
            this.txtideadesc2.Location = new System.Drawing.Point(23, 300);
            this.txtideadesc2.MaxLength = 80;
            this.txtideadesc2.Multiline = true;
            this.txtideadesc2.Name = "txtideadesc2";
            this.txtideadesc2.PasswordChar = '\0';
            this.txtideadesc2.PromptText = "请输入创意描述2";
            this.txtideadesc2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtideadesc2.SelectedText = "";
            this.txtideadesc2.Size = new System.Drawing.Size(297, 73);
            this.txtideadesc2.TabIndex = 3;
            this.txtideadesc2.UseSelectable = true;
            this.txtideadesc2.TextChanged += new System.EventHandler(this.txtideadesc2_TextChanged);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(23, 278);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(86, 19);
            this.metroLabel5.TabIndex = 7;
            this.metroLabel5.Text = "创意描述2：";
            // 
            // txturl
            // 
            this.txturl.Location = new System.Drawing.Point(23, 395);
            this.txturl.MaxLength = 32767;
            this.txturl.Name = "txturl";
            this.txturl.PasswordChar = '\0';
            this.txturl.PromptText = "请输入默认访问URL";
            this.txturl.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txturl.SelectedText = "";
            this.txturl.Size = new System.Drawing.Size(362, 23);
            this.txturl.TabIndex = 4;
            this.txturl.UseSelectable = true;
            this.txturl.Enter += new System.EventHandler(this.txturl_Enter);
            // 
            // txtshowurl
            // 
            this.txtshowurl.Location = new System.Drawing.Point(23, 442);
            this.txtshowurl.MaxLength = 32767;
            this.txtshowurl.Name = "txtshowurl";
            this.txtshowurl.PasswordChar = '\0';
            this.txtshowurl.PromptText = "请输入默认显示URL";
            this.txtshowurl.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtshowurl.SelectedText = "";
            this.txtshowurl.Size = new System.Drawing.Size(362, 23);
            this.txtshowurl.TabIndex = 5;
            this.txtshowurl.UseSelectable = true;
            this.txtshowurl.Enter += new System.EventHandler(this.txtshowurl_Enter);
            // 
            // txtmiurl
            // 
            this.txtmiurl.Location = new System.Drawing.Point(23, 487);
            this.txtmiurl.MaxLength = 32767;
            this.txtmiurl.Name = "txtmiurl";
            this.txtmiurl.PasswordChar = '\0';
            this.txtmiurl.PromptText = "请输入移动默认访问URL(可空)";
            this.txtmiurl.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtmiurl.SelectedText = "";
            this.txtmiurl.Size = new System.Drawing.Size(362, 23);
            this.txtmiurl.TabIndex = 6;
            this.txtmiurl.UseSelectable = true;
            this.txtmiurl.Enter += new System.EventHandler(this.txtmiurl_Enter);
            // 
            // txtmshowurl
            // 
            this.txtmshowurl.Location = new System.Drawing.Point(23, 531);
            this.txtmshowurl.MaxLength = 32767;
            this.txtmshowurl.Name = "txtmshowurl";
            this.txtmshowurl.PasswordChar = '\0';
            this.txtmshowurl.PromptText = "请输入移动默认显示URL(可空)";
            this.txtmshowurl.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtmshowurl.SelectedText = "";
            this.txtmshowurl.Size = new System.Drawing.Size(362, 23);
            this.txtmshowurl.TabIndex = 7;
            this.txtmshowurl.UseSelectable = true;
            this.txtmshowurl.Enter += new System.EventHandler(this.txtmshowurl_Enter);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(153, 569);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseSelectable = true;
            // 
            // lbTsTitle
            // 
            this.lbTsTitle.AutoSize = true;
            this.lbTsTitle.ForeColor = System.Drawing.Color.Red;
            this.lbTsTitle.Location = new System.Drawing.Point(92, 136);
            this.lbTsTitle.Name = "lbTsTitle";
            this.lbTsTitle.Size = new System.Drawing.Size(0, 12);
            this.lbTsTitle.TabIndex = 15;
            this.lbTsTitle.Visible = false;
            // 
            // lbTsDesc1
            // 
            this.lbTsDesc1.AutoSize = true;
            this.lbTsDesc1.ForeColor = System.Drawing.Color.Red;
            this.lbTsDesc1.Location = new System.Drawing.Point(99, 184);
            this.lbTsDesc1.Name = "lbTsDesc1";
            this.lbTsDesc1.Size = new System.Drawing.Size(0, 12);
            this.lbTsDesc1.TabIndex = 15;
            this.lbTsDesc1.Visible = false;
            // 
            // lbTsUrl
            // 
            this.lbTsUrl.AutoSize = true;
            this.lbTsUrl.ForeColor = System.Drawing.Color.Red;
            this.lbTsUrl.Location = new System.Drawing.Point(25, 378);
            this.lbTsUrl.Name = "lbTsUrl";
            this.lbTsUrl.Size = new System.Drawing.Size(0, 12);
            this.lbTsUrl.TabIndex = 16;
            this.lbTsUrl.Visible = false;
            // 
            // mlbTitleWildcard
            // 
            this.mlbTitleWildcard.AutoSize = true;
            this.mlbTitleWildcard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mlbTitleWildcard.Location = new System.Drawing.Point(331, 158);
            this.mlbTitleWildcard.Name = "mlbTitleWildcard";
            this.mlbTitleWildcard.Size = new System.Drawing.Size(59, 19);
            this.mlbTitleWildcard.TabIndex = 62;
            this.mlbTitleWildcard.Text = "通配符{}";
            this.mlbTitleWildcard.Click += new System.EventHandler(this.mlbTitleWildcard_Click);
            // 
            // lbsurl
            // 
            this.lbsurl.AutoSize = true;
            this.lbsurl.ForeColor = System.Drawing.Color.Red;
            this.lbsurl.Location = new System.Drawing.Point(25, 427);
            this.lbsurl.Name = "lbsurl";
            this.lbsurl.Size = new System.Drawing.Size(0, 12);
            this.lbsurl.TabIndex = 16;
            this.lbsurl.Visible = false;
            // 
            // lbmurl
            // 
            this.lbmurl.AutoSize = true;
            this.lbmurl.ForeColor = System.Drawing.Color.Red;
            this.lbmurl.Location = new System.Drawing.Point(25, 470);
            this.lbmurl.Name = "lbmurl";
            this.lbmurl.Size = new System.Drawing.Size(0, 12);
            this.lbmurl.TabIndex = 16;
            this.lbmurl.Visible = false;
            // 
            // lbmsurl
            // 
            this.lbmsurl.AutoSize = true;
            this.lbmsurl.ForeColor = System.Drawing.Color.Red;
            this.lbmsurl.Location = new System.Drawing.Point(25, 516);
            this.lbmsurl.Name = "lbmsurl";
            this.lbmsurl.Size = new System.Drawing.Size(0, 12);
            this.lbmsurl.TabIndex = 16;
            this.lbmsurl.Visible = false;
            // 
            // lbDesc1Count
            // 
            this.lbDesc1Count.AutoSize = true;
            this.lbDesc1Count.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbDesc1Count.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbDesc1Count.Location = new System.Drawing.Point(337, 204);
            this.lbDesc1Count.Name = "lbDesc1Count";
            this.lbDesc1Count.Size = new System.Drawing.Size(43, 19);
            this.lbDesc1Count.TabIndex = 17;
            this.lbDesc1Count.Text = "0 / 80";
            // 
            // lbDesc2Count
            // 
            this.lbDesc2Count.AutoSize = true;
            this.lbDesc2Count.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbDesc2Count.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbDesc2Count.Location = new System.Drawing.Point(335, 300);
            this.lbDesc2Count.Name = "lbDesc2Count";
            this.lbDesc2Count.Size = new System.Drawing.Size(43, 19);
            this.lbDesc2Count.TabIndex = 18;
            this.lbDesc2Count.Text = "0 / 80";
            // 
            // lbTitleCount
            // 
            this.lbTitleCount.AutoSize = true;
            this.lbTitleCount.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbTitleCount.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbTitleCount.Location = new System.Drawing.Point(339, 131);
            this.lbTitleCount.Name = "lbTitleCount";
            this.lbTitleCount.Size = new System.Drawing.Size(43, 19);
            this.lbTitleCount.TabIndex = 19;
            this.lbTitleCount.Text = "0 / 50";
            // 
            // lbTsDesc2
            // 
            this.lbTsDesc2.AutoSize = true;
            this.lbTsDesc2.ForeColor = System.Drawing.Color.Red;
            this.lbTsDesc2.Location = new System.Drawing.Point(101, 282);
            this.lbTsDesc2.Name = "lbTsDesc2";
            this.lbTsDesc2.Size = new System.Drawing.Size(0, 12);
            this.lbTsDesc2.TabIndex = 20;
            // 
            // AddOrModIdea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 605);
            this.Controls.Add(this.lbTsDesc2);
            this.Controls.Add(this.lbTitleCount);
            this.Controls.Add(this.lbDesc2Count);
            this.Controls.Add(this.lbDesc1Count);
            this.Controls.Add(this.lbmsurl);
            this.Controls.Add(this.lbmurl);
            this.Controls.Add(this.lbsurl);
            this.Controls.Add(this.lbTsUrl);
            this.Controls.Add(this.lbTsDesc1);
            this.Controls.Add(this.lbTsTitle);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtmshowurl);
            this.Controls.Add(this.txtmiurl);
            this.Controls.Add(this.txtshowurl);
            this.Controls.Add(this.txturl);
            this.Controls.Add(this.mlbDesc2Wildcard);
            this.Controls.Add(this.txtideadesc2);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.mlbTitleWildcard);
            this.Controls.Add(this.mlbDesc1Wildcard);
            this.Controls.Add(this.txtideadesc1);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.txtideatitle);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.cbunit);
            this.Controls.Add(this.cbplan);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddOrModIdea";
            this.Resizable = false;
            this.Text = "添加创意";
            this.Load += new System.EventHandler(this.AddOrModIdea_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroComboBox cbplan;
        private MetroFramework.Controls.MetroComboBox cbunit;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox txtideatitle;
        private MetroFramework.Controls.MetroTextBox txtideadesc1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel mlbDesc1Wildcard;
        private MetroFramework.Controls.MetroLabel mlbDesc2Wildcard;
        private MetroFramework.Controls.MetroTextBox txtideadesc2;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroTextBox txturl;
        private MetroFramework.Controls.MetroTextBox txtshowurl;
        private MetroFramework.Controls.MetroTextBox txtmiurl;
        private MetroFramework.Controls.MetroTextBox txtmshowurl;
        private MetroFramework.Controls.MetroButton btnOK;
        private System.Windows.Forms.Label lbTsTitle;
        private System.Windows.Forms.Label lbTsDesc1;
        private System.Windows.Forms.Label lbTsUrl;
        private MetroFramework.Controls.MetroLabel mlbTitleWildcard;
        private System.Windows.Forms.Label lbsurl;
        private System.Windows.Forms.Label lbmurl;
        private System.Windows.Forms.Label lbmsurl;
        private MetroFramework.Controls.MetroLabel lbDesc1Count;
        private MetroFramework.Controls.MetroLabel lbDesc2Count;
        private MetroFramework.Controls.MetroLabel lbTitleCount;
        private System.Windows.Forms.Label lbTsDesc2;
    }
}
