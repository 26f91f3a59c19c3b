namespace BaiduHelperV2.Login
{
    partial class BatchLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchLogin));
            this.mcbAccount = new MetroFramework.Controls.MetroComboBox();
            this.mtxtPassword = new MetroFramework.Controls.MetroTextBox();
            this.mtxtVerificationCode = new MetroFramework.Controls.MetroTextBox();
            this.pbVerificationCode = new System.Windows.Forms.PictureBox();
            this.lbCode = new System.Windows.Forms.LinkLabel();
            this.mbtnLogin = new MetroFramework.Controls.MetroButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbVerificationCode)).BeginInit();
            this.SuspendLayout();
            // 
            // mcbAccount
            // 
            this.mcbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.mcbAccount.FormattingEnabled = true;
            this.mcbAccount.ItemHeight = 23;
            this.mcbAccount.Location = new System.Drawing.Point(90, 80);
            this.mcbAccount.Name = "mcbAccount";
            this.mcbAccount.PromptText = "百度推广账户";
            this.mcbAccount.Size = new System.Drawing.Size(200, 29);
            this.mcbAccount.TabIndex = 1;
            this.mcbAccount.UseSelectable = true;
            // 
            // mtxtPassword
            // 
            this.mtxtPassword.Location = new System.Drawing.Point(90, 123);
            this.mtxtPassword.MaxLength = 32767;
            this.mtxtPassword.Name = "mtxtPassword";
            this.mtxtPassword.PasswordChar = '*';
            this.mtxtPassword.PromptText = "已保存密码的账户可不填";
            this.mtxtPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtPassword.SelectedText = "";
            this.mtxtPassword.Size = new System.Drawing.Size(200, 23);
            this.mtxtPassword.TabIndex = 2;
            this.mtxtPassword.UseSelectable = true;
            // 
            // mtxtVerificationCode
            // 
            this.mtxtVerificationCode.Location = new System.Drawing.Point(90, 166);
            this.mtxtVerificationCode.MaxLength = 4;
            this.mtxtVerificationCode.Name = "mtxtVerificationCode";
            this.mtxtVerificationCode.PasswordChar = '\0';
            this.mtxtVerificationCode.PromptText = "验证码不能为空";
            this.mtxtVerificationCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtVerificationCode.SelectedText = "";
            this.mtxtVerificationCode.Size = new System.Drawing.Size(90, 23);
            this.mtxtVerificationCode.TabIndex = 3;
            this.mtxtVerificationCode.UseSelectable = true;
            // 
            // pbVerificationCode
            // 
            this.pbVerificationCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbVerificationCode.Location = new System.Drawing.Point(190, 160);
            this.pbVerificationCode.Name = "pbVerificationCode";
            this.pbVerificationCode.Size = new System.Drawing.Size(100, 33);
            this.pbVerificationCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbVerificationCode.TabIndex = 6;
            this.pbVerificationCode.TabStop = false;
            // 
            // lbCode
            // 
            this.lbCode.AutoSize = true;
            this.lbCode.Location = new System.Drawing.Point(296, 170);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new System.Drawing.Size(77, 12);
            this.lbCode.TabIndex = 5;
            this.lbCode.TabStop = true;
            this.lbCode.Text = "看不清，换一张";
            // 
            // mbtnLogin
            // 
            this.mbtnLogin.Location = new System.Drawing.Point(90, 210);
            this.mbtnLogin.Name = "mbtnLogin";
            this.mbtnLogin.Size = new System.Drawing.Size(200, 30);
            this.mbtnLogin.TabIndex = 4;
            this.mbtnLogin.Text = "登录";
            this.mbtnLogin.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(23, 84);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(37, 19);
            this.metroLabel1.TabIndex = 7;
            this.metroLabel1.Text = "账户";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(23, 125);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(37, 19);
            this.metroLabel2.TabIndex = 8;
            this.metroLabel2.Text = "密码";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(23, 168);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(51, 19);
            this.metroLabel3.TabIndex = 9;
            this.metroLabel3.Text = "验证码";
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(23, 255);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(350, 19);
            this.metroLabel4.TabIndex = 10;
            this.metroLabel4.Text = "请使用百度推广账户登录，保存过密码的账户可直接登录。";
            // 
            // BatchLogin
            // 
            this.AcceptButton = this.mbtnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.mbtnLogin);
            this.Controls.Add(this.lbCode);
            this.Controls.Add(this.pbVerificationCode);
            this.Controls.Add(this.mtxtVerificationCode);
            this.Controls.Add(this.mtxtPassword);
            this.Controls.Add(this.mcbAccount);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BatchLogin";
            this.Resizable = false;
            this.Text = "登录";
            ((System.ComponentModel.ISupportInitialize)(this.pbVerificationCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroComboBox mcbAccount;
        private MetroFramework.Controls.MetroTextBox mtxtPassword;
        public MetroFramework.Controls.MetroTextBox mtxtVerificationCode;
        public System.Windows.Forms.PictureBox pbVerificationCode;
        private System.Windows.Forms.LinkLabel lbCode;
        private MetroFramework.Controls.MetroButton mbtnLogin;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
    }
}
