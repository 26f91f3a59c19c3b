namespace BaiduHelperV2.About
{
    partial class Abouts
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
            this.mlbName = new MetroFramework.Controls.MetroLabel();
            this.mlbVersion = new MetroFramework.Controls.MetroLabel();
            this.mlbIntro = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // mlbName
            // 
            this.mlbName.AutoSize = true;
            this.mlbName.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.mlbName.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.mlbName.Location = new System.Drawing.Point(60, 60);
            this.mlbName.Name = "mlbName";
            this.mlbName.Size = new System.Drawing.Size(110, 25);
            this.mlbName.TabIndex = 0;
            this.mlbName.Text = "紫光云助手";
            // 
            // mlbVersion
            // 
            this.mlbVersion.AutoSize = true;
            this.mlbVersion.Location = new System.Drawing.Point(60, 105);
            this.mlbVersion.Name = "mlbVersion";
            this.mlbVersion.Size = new System.Drawing.Size(0, 19);
            this.mlbVersion.TabIndex = 1;
            // 
            // mlbIntro
            // 
            this.mlbIntro.Location = new System.Drawing.Point(60, 150);
            this.mlbIntro.Name = "mlbIntro";
            this.mlbIntro.Size = new System.Drawing.Size(860, 160);
            this.mlbIntro.TabIndex = 2;
            this.mlbIntro.Text = "紫光云助手是百度推广账户的管理工具：\r\n" +
    "　・登录推广账户，把账户同步到本地；\r\n" +
    "　・按设定的目标排名和调价方案自动调整关键词出价，并记录调价日志；\r\n" +
    "　・管理推广计划、推广单元、关键词、创意、附加创意和监控文件夹；\r\n" +
    "　・搜索卫士防恶意点击，暂停被恶意点击的关键词并过滤恶意IP；\r\n" +
    "　・挖掘竞争对手、估算流量、推荐关键词，检测网站访问与统计代码。";
            // 
            // Abouts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mlbIntro);
            this.Controls.Add(this.mlbVersion);
            this.Controls.Add(this.mlbName);
            this.Name = "Abouts";
            this.Size = new System.Drawing.Size(1014, 552);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel mlbName;
        private MetroFramework.Controls.MetroLabel mlbVersion;
        private MetroFramework.Controls.MetroLabel mlbIntro;
    }
}
