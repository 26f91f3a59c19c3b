namespace BaiduHelperV2.SmartPricing
{
    partial class frmLoading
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoading));
            this.mlblNotice = new MetroFramework.Controls.MetroLabel();
            this.timerDots = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // mlblNotice
            // 
            this.mlblNotice.AutoSize = true;
            this.mlblNotice.Location = new System.Drawing.Point(67, 48);
            this.mlblNotice.Name = "mlblNotice";
            this.mlblNotice.Size = new System.Drawing.Size(177, 19);
            this.mlblNotice.TabIndex = 0;
            this.mlblNotice.Text = "配置载入中，请稍后。。。";
            // 
            // timerDots
            // 
            this.timerDots.Interval = 500;
            this.timerDots.Tick += new System.EventHandler(this.timerDots_Tick);
            // 
            // frmLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 125);
            this.Controls.Add(this.mlblNotice);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Movable = false;
            this.Name = "frmLoading";
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroLabel mlblNotice;
        private System.Windows.Forms.Timer timerDots;
    }
}
