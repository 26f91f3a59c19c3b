namespace BaiduHelperV2.CountCode
{
    partial class websiteDetection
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
            this.lbUrls = new System.Windows.Forms.ListBox();
            this.mbtnClose = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.Location = new System.Drawing.Point(23, 65);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(434, 40);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "检测到以下推广网址无法正常访问，请尽快检查网站：";
            // 
            // lbUrls
            // 
            this.lbUrls.FormattingEnabled = true;
            this.lbUrls.HorizontalScrollbar = true;
            this.lbUrls.ItemHeight = 12;
            this.lbUrls.Location = new System.Drawing.Point(23, 110);
            this.lbUrls.Name = "lbUrls";
            this.lbUrls.Size = new System.Drawing.Size(434, 220);
            this.lbUrls.TabIndex = 1;
            // 
            // mbtnClose
            // 
            this.mbtnClose.Location = new System.Drawing.Point(379, 345);
            this.mbtnClose.Name = "mbtnClose";
            this.mbtnClose.Size = new System.Drawing.Size(78, 27);
            this.mbtnClose.TabIndex = 2;
            this.mbtnClose.Text = "关闭";
            this.mbtnClose.UseSelectable = true;
            // 
            // websiteDetection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mbtnClose;
            this.ClientSize = new System.Drawing.Size(480, 390);
            this.Controls.Add(this.mbtnClose);
            this.Controls.Add(this.lbUrls);
            this.Controls.Add(this.metroLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "websiteDetection";
            this.Resizable = false;
            this.Text = "网站访问异常";
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private System.Windows.Forms.ListBox lbUrls;
        private MetroFramework.Controls.MetroButton mbtnClose;
    }
}
