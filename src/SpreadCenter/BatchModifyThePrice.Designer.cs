namespace BaiduHelperV2.SpreadCenter
{
    partial class BatchModifyThePrice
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
            this.mtxtBid = new MetroFramework.Controls.MetroTextBox();
            this.mbtnOK = new MetroFramework.Controls.MetroButton();
            this.mbtnCancel = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // mtxtBid
            // 
            this.mtxtBid.Location = new System.Drawing.Point(38, 81);
            this.mtxtBid.MaxLength = 6;
            this.mtxtBid.Name = "mtxtBid";
            this.mtxtBid.PasswordChar = '\0';
            this.mtxtBid.PromptText = "出价";
            this.mtxtBid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtBid.SelectedText = "";
            this.mtxtBid.Size = new System.Drawing.Size(200, 23);
            this.mtxtBid.TabIndex = 3;
            this.mtxtBid.UseSelectable = true;
            // 
            // mbtnOK
            // 
            this.mbtnOK.Location = new System.Drawing.Point(35, 139);
            this.mbtnOK.Name = "mbtnOK";
            this.mbtnOK.Size = new System.Drawing.Size(75, 23);
            this.mbtnOK.TabIndex = 4;
            this.mbtnOK.Text = "确  定";
            this.mbtnOK.UseSelectable = true;
            // 
            // mbtnCancel
            // 
            this.mbtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mbtnCancel.Location = new System.Drawing.Point(163, 139);
            this.mbtnCancel.Name = "mbtnCancel";
            this.mbtnCancel.Size = new System.Drawing.Size(75, 23);
            this.mbtnCancel.TabIndex = 5;
            this.mbtnCancel.Text = "取  消";
            this.mbtnCancel.UseSelectable = true;
            // 
            // BatchModifyThePrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mbtnCancel;
            this.ClientSize = new System.Drawing.Size(279, 185);
            this.Controls.Add(this.mbtnOK);
            this.Controls.Add(this.mbtnCancel);
            this.Controls.Add(this.mtxtBid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchModifyThePrice";
            this.Resizable = false;
            this.Text = "修改出价";
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTextBox mtxtBid;
        private MetroFramework.Controls.MetroButton mbtnOK;
        private MetroFramework.Controls.MetroButton mbtnCancel;
    }
}
