namespace BaiduHelperV2.Setup
{
    partial class BasicCtrol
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
            this.components = new System.ComponentModel.Container();
            this.cbMiniright = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.cbStyleenable = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // cbMiniright
            // 
            this.cbMiniright.AutoSize = true;
            this.cbMiniright.Location = new System.Drawing.Point(38, 51);
            this.cbMiniright.Name = "cbMiniright";
            this.cbMiniright.Size = new System.Drawing.Size(131, 15);
            this.cbMiniright.TabIndex = 1;
            this.cbMiniright.Text = "最小化到系统托盘";
            this.cbMiniright.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel1.Location = new System.Drawing.Point(175, 51);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(301, 15);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "(最小化时不在任务栏显示，双击托盘图标恢复，勾选有效)";
            // 
            // cbStyleenable
            // 
            this.cbStyleenable.AutoSize = true;
            this.cbStyleenable.Location = new System.Drawing.Point(38, 104);
            this.cbStyleenable.Name = "cbStyleenable";
            this.cbStyleenable.Size = new System.Drawing.Size(95, 15);
            this.cbStyleenable.TabIndex = 3;
            this.cbStyleenable.Text = "启用界面风格";
            this.cbStyleenable.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel2.Location = new System.Drawing.Point(139, 104);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(61, 15);
            this.metroLabel2.TabIndex = 4;
            this.metroLabel2.Text = "(勾选有效)";
            // 
            // timerLoad
            // 
            this.timerLoad.Interval = 200;
            // 
            // BasicCtrol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.cbStyleenable);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.cbMiniright);
            this.Name = "BasicCtrol";
            this.Size = new System.Drawing.Size(534, 408);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroCheckBox cbMiniright;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroCheckBox cbStyleenable;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private System.Windows.Forms.Timer timerLoad;
    }
}
