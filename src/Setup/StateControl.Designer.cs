namespace BaiduHelperV2.Setup
{
    partial class StateControl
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbzhyy = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.cbwzycxxjc = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.htmlLabel1 = new MetroFramework.Drawing.Html.HtmlLabel();
            this.nudsj = new System.Windows.Forms.NumericUpDown();
            this.htmlLabel2 = new MetroFramework.Drawing.Html.HtmlLabel();
            this.cbtjdmcj = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.cbvyzts = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.txtmessageemail = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.nudsj)).BeginInit();
            this.SuspendLayout();
            // 
            // cbzhyy
            // 
            this.cbzhyy.AutoSize = true;
            this.cbzhyy.Location = new System.Drawing.Point(38, 51);
            this.cbzhyy.Name = "cbzhyy";
            this.cbzhyy.Size = new System.Drawing.Size(95, 15);
            this.cbzhyy.TabIndex = 1;
            this.cbzhyy.Text = "账户余额检测";
            this.cbzhyy.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel1.Location = new System.Drawing.Point(137, 51);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(229, 15);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "(当您账户余额不足时自动提醒，勾选有效)";
            // 
            // cbwzycxxjc
            // 
            this.cbwzycxxjc.AutoSize = true;
            this.cbwzycxxjc.Location = new System.Drawing.Point(38, 104);
            this.cbwzycxxjc.Name = "cbwzycxxjc";
            this.cbwzycxxjc.Size = new System.Drawing.Size(119, 15);
            this.cbwzycxxjc.TabIndex = 3;
            this.cbwzycxxjc.Text = "网站异常信息提醒";
            this.cbwzycxxjc.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel2.Location = new System.Drawing.Point(163, 104);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(301, 15);
            this.metroLabel2.TabIndex = 4;
            this.metroLabel2.Text = "(当您的网站发生异常，无法访问时自动提醒，勾选有效)";
            // 
            // htmlLabel1
            // 
            this.htmlLabel1.AutoScroll = true;
            this.htmlLabel1.AutoScrollMinSize = new System.Drawing.Size(94, 22);
            this.htmlLabel1.AutoSize = false;
            this.htmlLabel1.BackColor = System.Drawing.SystemColors.Window;
            this.htmlLabel1.Enabled = false;
            this.htmlLabel1.Location = new System.Drawing.Point(33, 140);
            this.htmlLabel1.Name = "htmlLabel1";
            this.htmlLabel1.Size = new System.Drawing.Size(95, 23);
            this.htmlLabel1.TabIndex = 6;
            this.htmlLabel1.Text = "提醒时间间隔：";
            // 
            // nudsj
            // 
            this.nudsj.DecimalPlaces = 1;
            this.nudsj.Enabled = false;
            this.nudsj.Location = new System.Drawing.Point(131, 142);
            this.nudsj.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudsj.Name = "nudsj";
            this.nudsj.Size = new System.Drawing.Size(62, 21);
            this.nudsj.TabIndex = 7;
            this.nudsj.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // htmlLabel2
            // 
            this.htmlLabel2.AutoScroll = true;
            this.htmlLabel2.AutoScrollMinSize = new System.Drawing.Size(34, 22);
            this.htmlLabel2.AutoSize = false;
            this.htmlLabel2.BackColor = System.Drawing.SystemColors.Window;
            this.htmlLabel2.Enabled = false;
            this.htmlLabel2.Location = new System.Drawing.Point(199, 140);
            this.htmlLabel2.Name = "htmlLabel2";
            this.htmlLabel2.Size = new System.Drawing.Size(40, 23);
            this.htmlLabel2.TabIndex = 7;
            this.htmlLabel2.Text = "分钟";
            // 
            // cbtjdmcj
            // 
            this.cbtjdmcj.AutoSize = true;
            this.cbtjdmcj.Location = new System.Drawing.Point(38, 210);
            this.cbtjdmcj.Name = "cbtjdmcj";
            this.cbtjdmcj.Size = new System.Drawing.Size(95, 15);
            this.cbtjdmcj.TabIndex = 8;
            this.cbtjdmcj.Text = "统计代码检测";
            this.cbtjdmcj.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel3.Location = new System.Drawing.Point(139, 210);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(265, 15);
            this.metroLabel3.TabIndex = 9;
            this.metroLabel3.Text = "(检测您的网站是否正确放置统计代码，勾选有效)";
            // 
            // cbvyzts
            // 
            this.cbvyzts.AutoSize = true;
            this.cbvyzts.Location = new System.Drawing.Point(38, 269);
            this.cbvyzts.Name = "cbvyzts";
            this.cbvyzts.Size = new System.Drawing.Size(78, 15);
            this.cbvyzts.TabIndex = 10;
            this.cbvyzts.Text = "V验证提示";
            this.cbvyzts.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel4.Location = new System.Drawing.Point(122, 269);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(224, 15);
            this.metroLabel4.TabIndex = 11;
            this.metroLabel4.Text = "(检测您的账户是否的加V账户，勾选有效)";
            // 
            // txtmessageemail
            // 
            this.txtmessageemail.Location = new System.Drawing.Point(151, 172);
            this.txtmessageemail.MaxLength = 32767;
            this.txtmessageemail.Name = "txtmessageemail";
            this.txtmessageemail.PasswordChar = '\0';
            this.txtmessageemail.PromptText = "请输入邮件地址";
            this.txtmessageemail.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtmessageemail.SelectedText = "";
            this.txtmessageemail.Size = new System.Drawing.Size(253, 23);
            this.txtmessageemail.TabIndex = 12;
            this.txtmessageemail.UseSelectable = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(38, 176);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(107, 19);
            this.metroLabel5.TabIndex = 13;
            this.metroLabel5.Text = "接收提醒地址：";
            // 
            // StateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.txtmessageemail);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.cbvyzts);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.cbtjdmcj);
            this.Controls.Add(this.htmlLabel2);
            this.Controls.Add(this.nudsj);
            this.Controls.Add(this.htmlLabel1);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.cbwzycxxjc);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.cbzhyy);
            this.Name = "StateControl";
            this.Size = new System.Drawing.Size(534, 408);
            ((System.ComponentModel.ISupportInitialize)(this.nudsj)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private MetroFramework.Controls.MetroCheckBox cbzhyy;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroCheckBox cbwzycxxjc;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Drawing.Html.HtmlLabel htmlLabel1;
        private System.Windows.Forms.NumericUpDown nudsj;
        private MetroFramework.Drawing.Html.HtmlLabel htmlLabel2;
        private MetroFramework.Controls.MetroCheckBox cbtjdmcj;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroCheckBox cbvyzts;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroTextBox txtmessageemail;
        private MetroFramework.Controls.MetroLabel metroLabel5;
    }
}
