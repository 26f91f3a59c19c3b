namespace BaiduHelperV2.SpreadCenter
{
    partial class AddOrModAppendIdea
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddOrModAppendIdea));
            this.cbplan = new MetroFramework.Controls.MetroComboBox();
            this.cbunit = new MetroFramework.Controls.MetroComboBox();
            this.mlbLink1 = new MetroFramework.Controls.MetroLabel();
            this.chainsName1 = new MetroFramework.Controls.MetroTextBox();
            this.chainsURL1 = new MetroFramework.Controls.MetroTextBox();
            this.chainsURL2 = new MetroFramework.Controls.MetroTextBox();
            this.chainsName2 = new MetroFramework.Controls.MetroTextBox();
            this.mlbLink2 = new MetroFramework.Controls.MetroLabel();
            this.chainsURL3 = new MetroFramework.Controls.MetroTextBox();
            this.chainsName3 = new MetroFramework.Controls.MetroTextBox();
            this.mlbLink3 = new MetroFramework.Controls.MetroLabel();
            this.chainsURL4 = new MetroFramework.Controls.MetroTextBox();
            this.chainsName4 = new MetroFramework.Controls.MetroTextBox();
            this.mlbLink4 = new MetroFramework.Controls.MetroLabel();
            this.chainsURL5 = new MetroFramework.Controls.MetroTextBox();
            this.chainsName5 = new MetroFramework.Controls.MetroTextBox();
            this.mlbLink5 = new MetroFramework.Controls.MetroLabel();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // cbplan
            // 
            this.cbplan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbplan.DisplayMember = "planname";
            this.cbplan.DropDownHeight = 150;
            this.cbplan.FormattingEnabled = true;
            this.cbplan.IntegralHeight = false;
            this.cbplan.ItemHeight = 23;
            this.cbplan.Location = new System.Drawing.Point(23, 63);
            this.cbplan.Name = "cbplan";
            this.cbplan.PromptText = "请选择推广计划";
            this.cbplan.Size = new System.Drawing.Size(409, 29);
            this.cbplan.TabIndex = 0;
            this.cbplan.UseSelectable = true;
            // 
            // cbunit
            // 
            this.cbunit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbunit.DisplayMember = "unitname";
            this.cbunit.DropDownHeight = 150;
            this.cbunit.FormattingEnabled = true;
            this.cbunit.IntegralHeight = false;
            this.cbunit.ItemHeight = 23;
            this.cbunit.Location = new System.Drawing.Point(23, 98);
            this.cbunit.Name = "cbunit";
            this.cbunit.PromptText = "请选择推广单元";
            this.cbunit.Size = new System.Drawing.Size(409, 29);
            this.cbunit.TabIndex = 1;
            this.cbunit.UseSelectable = true;
            // 
            // mlbLink1
            // 
            this.mlbLink1.AutoSize = true;
            this.mlbLink1.Location = new System.Drawing.Point(23, 139);
            this.mlbLink1.Name = "mlbLink1";
            this.mlbLink1.Size = new System.Drawing.Size(54, 19);
            this.mlbLink1.TabIndex = 2;
            this.mlbLink1.Text = "子链一:";
            // 
            // chainsName1
            // 
            this.chainsName1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chainsName1.Location = new System.Drawing.Point(23, 161);
            this.chainsName1.MaxLength = 16;
            this.chainsName1.Name = "chainsName1";
            this.chainsName1.PasswordChar = '\0';
            this.chainsName1.PromptText = "请输入子链名称";
            this.chainsName1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.chainsName1.SelectedText = "";
            this.chainsName1.Size = new System.Drawing.Size(409, 23);
            this.chainsName1.TabIndex = 3;
            this.chainsName1.UseSelectable = true;
            // 
            // chainsURL1
            // 
            this.chainsURL1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chainsURL1.Location = new System.Drawing.Point(23, 190);
            this.chainsURL1.MaxLength = 32767;
            this.chainsURL1.Name = "chainsURL1";
            this.chainsURL1.PasswordChar = '\0';
            this.chainsURL1.PromptText = "请输入子链URL";
            this.chainsURL1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.chainsURL1.SelectedText = "";
            this.chainsURL1.Size = new System.Drawing.Size(409, 23);
            this.chainsURL1.TabIndex = 4;
            this.chainsURL1.UseSelectable = true;
            // 
            // chainsURL2
            // 
            this.chainsURL2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chainsURL2.Location = new System.Drawing.Point(23, 272);
            this.chainsURL2.MaxLength = 32767;
            this.chainsURL2.Name = "chainsURL2";
            this.chainsURL2.PasswordChar = '\0';
            this.chainsURL2.PromptText = "请输入子链URL";
            this.chainsURL2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.chainsURL2.SelectedText = "";
            this.chainsURL2.Size = new System.Drawing.Size(409, 23);
            this.chainsURL2.TabIndex = 7;
            this.chainsURL2.UseSelectable = true;
            // 
            // chainsName2
            // 
            this.chainsName2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chainsName2.Location = new System.Drawing.Point(23, 243);
            this.chainsName2.MaxLength = 16;
            this.chainsName2.Name = "chainsName2";
            this.chainsName2.PasswordChar = '\0';
            this.chainsName2.PromptText = "请输入子链名称";
            this.chainsName2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.chainsName2.SelectedText = "";
            this.chainsName2.Size = new System.Drawing.Size(409, 23);
            this.chainsName2.TabIndex = 6;
            this.chainsName2.UseSelectable = true;
            // 
            // mlbLink2
            // 
            this.mlbLink2.AutoSize = true;
            this.mlbLink2.Location = new System.Drawing.Point(23, 221);
            this.mlbLink2.Name = "mlbLink2";
            this.mlbLink2.Size = new System.Drawing.Size(54, 19);
            this.mlbLink2.TabIndex = 5;
            this.mlbLink2.Text = "子链二:";
            // 
            // chainsURL3
            // 
            this.chainsURL3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chainsURL3.Location = new System.Drawing.Point(23, 357);
            this.chainsURL3.MaxLength = 32767;
            this.chainsURL3.Name = "chainsURL3";
            this.chainsURL3.PasswordChar = '\0';
            this.chainsURL3.PromptText = "请输入子链URL";
            this.chainsURL3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.chainsURL3.SelectedText = "";
            this.chainsURL3.Size = new System.Drawing.Size(409, 23);
            this.chainsURL3.TabIndex = 10;
            this.chainsURL3.UseSelectable = true;
            // 
            // chainsName3
            // 
            this.chainsName3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chainsName3.Location = new System.Drawing.Point(23, 328);
            this.chainsName3.MaxLength = 16;
            this.chainsName3.Name = "chainsName3";
            this.chainsName3.PasswordChar = '\0';
            this.chainsName3.PromptText = "请输入子链名称";
            this.chainsName3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.chainsName3.SelectedText = "";
            this.chainsName3.Size = new System.Drawing.Size(409, 23);
            this.chainsName3.TabIndex = 9;
            this.chainsName3.UseSelectable = true;
            // 
            // mlbLink3
            // 
            this.mlbLink3.AutoSize = true;
            this.mlbLink3.Location = new System.Drawing.Point(23, 306);
            this.mlbLink3.Name = "mlbLink3";
            this.mlbLink3.Size = new System.Drawing.Size(54, 19);
            this.mlbLink3.TabIndex = 8;
            this.mlbLink3.Text = "子链三:";
            // 
            // chainsURL4
            // 
            this.chainsURL4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chainsURL4.Location = new System.Drawing.Point(23, 439);
            this.chainsURL4.MaxLength = 32767;
            this.chainsURL4.Name = "chainsURL4";
            this.chainsURL4.PasswordChar = '\0';
            this.chainsURL4.PromptText = "请输入子链URL";
            this.chainsURL4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.chainsURL4.SelectedText = "";
            this.chainsURL4.Size = new System.Drawing.Size(409, 23);
            this.chainsURL4.TabIndex = 13;
            this.chainsURL4.UseSelectable = true;
            // 
            // chainsName4
            // 
            this.chainsName4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chainsName4.Location = new System.Drawing.Point(23, 410);
            this.chainsName4.MaxLength = 16;
            this.chainsName4.Name = "chainsName4";
            this.chainsName4.PasswordChar = '\0';
            this.chainsName4.PromptText = "请输入子链名称";
            this.chainsName4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.chainsName4.SelectedText = "";
            this.chainsName4.Size = new System.Drawing.Size(409, 23);
            this.chainsName4.TabIndex = 12;
            this.chainsName4.UseSelectable = true;
            // 
            // mlbLink4
            // 
            this.mlbLink4.AutoSize = true;
            this.mlbLink4.Location = new System.Drawing.Point(23, 388);
            this.mlbLink4.Name = "mlbLink4";
            this.mlbLink4.Size = new System.Drawing.Size(54, 19);
            this.mlbLink4.TabIndex = 11;
            this.mlbLink4.Text = "子链四:";
            // 
            // chainsURL5
            // 
            this.chainsURL5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chainsURL5.Location = new System.Drawing.Point(23, 520);
            this.chainsURL5.MaxLength = 32767;
            this.chainsURL5.Name = "chainsURL5";
            this.chainsURL5.PasswordChar = '\0';
            this.chainsURL5.PromptText = "请输入子链URL";
            this.chainsURL5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.chainsURL5.SelectedText = "";
            this.chainsURL5.Size = new System.Drawing.Size(409, 23);
            this.chainsURL5.TabIndex = 16;
            this.chainsURL5.UseSelectable = true;
            // 
            // chainsName5
            // 
            this.chainsName5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chainsName5.Location = new System.Drawing.Point(23, 491);
            this.chainsName5.MaxLength = 16;
            this.chainsName5.Name = "chainsName5";
            this.chainsName5.PasswordChar = '\0';
            this.chainsName5.PromptText = "请输入子链名称";
            this.chainsName5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.chainsName5.SelectedText = "";
            this.chainsName5.Size = new System.Drawing.Size(409, 23);
            this.chainsName5.TabIndex = 15;
            this.chainsName5.UseSelectable = true;
            // 
            // mlbLink5
            // 
            this.mlbLink5.AutoSize = true;
            this.mlbLink5.Location = new System.Drawing.Point(23, 469);
            this.mlbLink5.Name = "mlbLink5";
            this.mlbLink5.Size = new System.Drawing.Size(54, 19);
            this.mlbLink5.TabIndex = 14;
            this.mlbLink5.Text = "子链五:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(176, 552);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "确定";
            this.btnOK.UseSelectable = true;
            // 
            // AddOrModAppendIdea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 584);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chainsURL5);
            this.Controls.Add(this.chainsName5);
            this.Controls.Add(this.mlbLink5);
            this.Controls.Add(this.chainsURL4);
            this.Controls.Add(this.chainsName4);
            this.Controls.Add(this.mlbLink4);
            this.Controls.Add(this.chainsURL3);
            this.Controls.Add(this.chainsName3);
            this.Controls.Add(this.mlbLink3);
            this.Controls.Add(this.chainsURL2);
            this.Controls.Add(this.chainsName2);
            this.Controls.Add(this.mlbLink2);
            this.Controls.Add(this.chainsURL1);
            this.Controls.Add(this.chainsName1);
            this.Controls.Add(this.mlbLink1);
            this.Controls.Add(this.cbunit);
            this.Controls.Add(this.cbplan);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddOrModAppendIdea";
            this.Resizable = false;
            this.Text = "新增蹊跷子链";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroComboBox cbplan;
        private MetroFramework.Controls.MetroComboBox cbunit;
        private MetroFramework.Controls.MetroLabel mlbLink1;
        private MetroFramework.Controls.MetroTextBox chainsName1;
        private MetroFramework.Controls.MetroTextBox chainsURL1;
        private MetroFramework.Controls.MetroTextBox chainsURL2;
        private MetroFramework.Controls.MetroTextBox chainsName2;
        private MetroFramework.Controls.MetroLabel mlbLink2;
        private MetroFramework.Controls.MetroTextBox chainsURL3;
        private MetroFramework.Controls.MetroTextBox chainsName3;
        private MetroFramework.Controls.MetroLabel mlbLink3;
        private MetroFramework.Controls.MetroTextBox chainsURL4;
        private MetroFramework.Controls.MetroTextBox chainsName4;
        private MetroFramework.Controls.MetroLabel mlbLink4;
        private MetroFramework.Controls.MetroTextBox chainsURL5;
        private MetroFramework.Controls.MetroTextBox chainsName5;
        private MetroFramework.Controls.MetroLabel mlbLink5;
        private MetroFramework.Controls.MetroButton btnOK;
    }
}
