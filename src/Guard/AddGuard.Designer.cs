using MetroFramework;
namespace BaiduHelperV2.Guard
{
    partial class AddGuard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddGuard));
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.txtFoldName = new MetroFramework.Controls.MetroTextBox();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.btnClose = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(23, 75);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(121, 19); 
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "监控文件夹名称：";
            // 
            // txtFoldName
            // 
            this.txtFoldName.Location = new System.Drawing.Point(23, 117);
            this.txtFoldName.MaxLength = 30;
            this.txtFoldName.Name = "txtFoldName";
            this.txtFoldName.PasswordChar = '\0';
            this.txtFoldName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtFoldName.SelectedText = "";
            this.txtFoldName.Size = new System.Drawing.Size(219, 23);
            this.txtFoldName.TabIndex = 1;
            this.txtFoldName.PromptText = "请输入监控文件夹名称";
            this.txtFoldName.UseSelectable = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(52, 175);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 27);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseSelectable = true;

            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(164, 175);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 27);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "取消";
            this.btnClose.UseSelectable = true;

            // AddGuard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 225);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtFoldName);
            this.Controls.Add(this.metroLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AddGuard";
            this.Resizable = false;
            this.Text = "添加监控文件夹";
            this.ResumeLayout(false);
            this.PerformLayout(); 
        }

        #endregion
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox txtFoldName;
        private MetroFramework.Controls.MetroButton btnOK;
        private MetroFramework.Controls.MetroButton btnClose;
    }
}
