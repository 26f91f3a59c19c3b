namespace BaiduHelperV2.CreativeAssistant
{
    partial class CreativeAssistant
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
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.mcbKeyword = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.mtxtPoints = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.mcbTemplate = new MetroFramework.Controls.MetroComboBox();
            this.mckbWildcard = new MetroFramework.Controls.MetroCheckBox();
            this.mbtnCompose = new MetroFramework.Controls.MetroButton();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.mtxtTitle = new MetroFramework.Controls.MetroTextBox();
            this.mlbTitleCount = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.mtxtDesc = new MetroFramework.Controls.MetroTextBox();
            this.mlbDescCount = new MetroFramework.Controls.MetroLabel();
            this.mbtnAddIdea = new MetroFramework.Controls.MetroButton();
            this.mbtnClose = new MetroFramework.Controls.MetroButton();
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
            this.mcbKeyword.DropDownHeight = 240;
            this.mcbKeyword.FormattingEnabled = true;
            this.mcbKeyword.IntegralHeight = false;
            this.mcbKeyword.ItemHeight = 23;
            this.mcbKeyword.Location = new System.Drawing.Point(104, 65);
            this.mcbKeyword.Name = "mcbKeyword";
            this.mcbKeyword.PromptText = "选择或输入关键词";
            this.mcbKeyword.Size = new System.Drawing.Size(300, 29);
            this.mcbKeyword.TabIndex = 1;
            this.mcbKeyword.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(23, 110);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(51, 19);
            this.metroLabel2.TabIndex = 2;
            this.metroLabel2.Text = "卖点：";
            // 
            // mtxtPoints
            // 
            this.mtxtPoints.Location = new System.Drawing.Point(104, 108);
            this.mtxtPoints.MaxLength = 200;
            this.mtxtPoints.Name = "mtxtPoints";
            this.mtxtPoints.PasswordChar = '\0';
            this.mtxtPoints.PromptText = "多个卖点用逗号分隔，如：免费咨询，十年经验";
            this.mtxtPoints.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtPoints.SelectedText = "";
            this.mtxtPoints.Size = new System.Drawing.Size(420, 23);
            this.mtxtPoints.TabIndex = 3;
            this.mtxtPoints.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(23, 150);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(51, 19);
            this.metroLabel3.TabIndex = 4;
            this.metroLabel3.Text = "模板：";
            // 
            // mcbTemplate
            // 
            this.mcbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mcbTemplate.FormattingEnabled = true;
            this.mcbTemplate.ItemHeight = 23;
            this.mcbTemplate.Location = new System.Drawing.Point(104, 145);
            this.mcbTemplate.Name = "mcbTemplate";
            this.mcbTemplate.Size = new System.Drawing.Size(200, 29);
            this.mcbTemplate.TabIndex = 5;
            this.mcbTemplate.UseSelectable = true;
            // 
            // mckbWildcard
            // 
            this.mckbWildcard.AutoSize = true;
            this.mckbWildcard.Checked = true;
            this.mckbWildcard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mckbWildcard.Location = new System.Drawing.Point(324, 152);
            this.mckbWildcard.Name = "mckbWildcard";
            this.mckbWildcard.Size = new System.Drawing.Size(155, 15);
            this.mckbWildcard.TabIndex = 6;
            this.mckbWildcard.Text = "关键词使用通配符{ }";
            this.mckbWildcard.UseSelectable = true;
            // 
            // mbtnCompose
            // 
            this.mbtnCompose.Location = new System.Drawing.Point(104, 190);
            this.mbtnCompose.Name = "mbtnCompose";
            this.mbtnCompose.Size = new System.Drawing.Size(100, 27);
            this.mbtnCompose.TabIndex = 7;
            this.mbtnCompose.Text = "生成创意";
            this.mbtnCompose.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(23, 240);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(79, 19);
            this.metroLabel4.TabIndex = 8;
            this.metroLabel4.Text = "创意标题：";
            // 
            // mtxtTitle
            // 
            this.mtxtTitle.Location = new System.Drawing.Point(104, 238);
            this.mtxtTitle.MaxLength = 100;
            this.mtxtTitle.Name = "mtxtTitle";
            this.mtxtTitle.PasswordChar = '\0';
            this.mtxtTitle.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtTitle.SelectedText = "";
            this.mtxtTitle.Size = new System.Drawing.Size(360, 23);
            this.mtxtTitle.TabIndex = 9;
            this.mtxtTitle.UseSelectable = true;
            // 
            // mlbTitleCount
            // 
            this.mlbTitleCount.AutoSize = true;
            this.mlbTitleCount.Location = new System.Drawing.Point(470, 240);
            this.mlbTitleCount.Name = "mlbTitleCount";
            this.mlbTitleCount.Size = new System.Drawing.Size(45, 19);
            this.mlbTitleCount.TabIndex = 10;
            this.mlbTitleCount.Text = "0 / 50";
            this.mlbTitleCount.UseCustomForeColor = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(23, 280);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(79, 19);
            this.metroLabel5.TabIndex = 11;
            this.metroLabel5.Text = "创意描述：";
            // 
            // mtxtDesc
            // 
            this.mtxtDesc.Location = new System.Drawing.Point(104, 278);
            this.mtxtDesc.MaxLength = 160;
            this.mtxtDesc.Multiline = true;
            this.mtxtDesc.Name = "mtxtDesc";
            this.mtxtDesc.PasswordChar = '\0';
            this.mtxtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtDesc.SelectedText = "";
            this.mtxtDesc.Size = new System.Drawing.Size(360, 70);
            this.mtxtDesc.TabIndex = 12;
            this.mtxtDesc.UseSelectable = true;
            // 
            // mlbDescCount
            // 
            this.mlbDescCount.AutoSize = true;
            this.mlbDescCount.Location = new System.Drawing.Point(470, 280);
            this.mlbDescCount.Name = "mlbDescCount";
            this.mlbDescCount.Size = new System.Drawing.Size(45, 19);
            this.mlbDescCount.TabIndex = 13;
            this.mlbDescCount.Text = "0 / 80";
            this.mlbDescCount.UseCustomForeColor = true;
            // 
            // mbtnAddIdea
            // 
            this.mbtnAddIdea.Location = new System.Drawing.Point(330, 375);
            this.mbtnAddIdea.Name = "mbtnAddIdea";
            this.mbtnAddIdea.Size = new System.Drawing.Size(100, 27);
            this.mbtnAddIdea.TabIndex = 14;
            this.mbtnAddIdea.Text = "添加为创意";
            this.mbtnAddIdea.UseSelectable = true;
            // 
            // mbtnClose
            // 
            this.mbtnClose.Location = new System.Drawing.Point(446, 375);
            this.mbtnClose.Name = "mbtnClose";
            this.mbtnClose.Size = new System.Drawing.Size(78, 27);
            this.mbtnClose.TabIndex = 15;
            this.mbtnClose.Text = "关闭";
            this.mbtnClose.UseSelectable = true;
            // 
            // CreativeAssistant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mbtnClose;
            this.ClientSize = new System.Drawing.Size(550, 425);
            this.Controls.Add(this.mbtnClose);
            this.Controls.Add(this.mbtnAddIdea);
            this.Controls.Add(this.mlbDescCount);
            this.Controls.Add(this.mtxtDesc);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.mlbTitleCount);
            this.Controls.Add(this.mtxtTitle);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.mbtnCompose);
            this.Controls.Add(this.mckbWildcard);
            this.Controls.Add(this.mcbTemplate);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.mtxtPoints);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.mcbKeyword);
            this.Controls.Add(this.metroLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreativeAssistant";
            this.Resizable = false;
            this.Text = "创意助手";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroComboBox mcbKeyword;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroTextBox mtxtPoints;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroComboBox mcbTemplate;
        private MetroFramework.Controls.MetroCheckBox mckbWildcard;
        private MetroFramework.Controls.MetroButton mbtnCompose;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroTextBox mtxtTitle;
        private MetroFramework.Controls.MetroLabel mlbTitleCount;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroTextBox mtxtDesc;
        private MetroFramework.Controls.MetroLabel mlbDescCount;
        private MetroFramework.Controls.MetroButton mbtnAddIdea;
        private MetroFramework.Controls.MetroButton mbtnClose;
    }
}
