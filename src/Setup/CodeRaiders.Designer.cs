namespace BaiduHelperV2.Setup
{
    partial class CodeRaiders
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
            this.txtSteps = new MetroFramework.Controls.MetroTextBox();
            this.mbtnClose = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // txtSteps
            // 
            this.txtSteps.Location = new System.Drawing.Point(23, 65);
            this.txtSteps.MaxLength = 32767;
            this.txtSteps.Multiline = true;
            this.txtSteps.Name = "txtSteps";
            this.txtSteps.PasswordChar = '\0';
            this.txtSteps.ReadOnly = true;
            this.txtSteps.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSteps.SelectedText = "";
            this.txtSteps.Size = new System.Drawing.Size(474, 290);
            this.txtSteps.TabIndex = 0;
            this.txtSteps.TabStop = false;
            this.txtSteps.Text = "第一步：在“设置 → 统计代码”页面点击“复制代码”，复制您的统计代码。\r\n\r\n" +
    "第二步：打开每一个推广落地页（创意中填写的访问网址）所对应的网页文件；网站使用公共模板时，打开模板的页脚文件即可。\r\n\r\n" +
    "第三步：在网页源代码中找到 </body> 标签，把统计代码粘贴在 </body> 之前，不要改动统计代码的内容。\r\n\r\n" +
    "第四步：保存网页文件并上传到网站服务器，所有推广页面都要放置统计代码。\r\n\r\n" +
    "第五步：在浏览器中打开推广页面，查看网页源代码，确认统计代码已经在 </body> 之前。\r\n\r\n" +
    "提示：在“设置 → 状态检测”中勾选“统计代码检测”后，程序每天检测一次推广页面，并列出没有统计代码的页面。";
            this.txtSteps.UseSelectable = true;
            // 
            // mbtnClose
            // 
            this.mbtnClose.Location = new System.Drawing.Point(419, 370);
            this.mbtnClose.Name = "mbtnClose";
            this.mbtnClose.Size = new System.Drawing.Size(78, 27);
            this.mbtnClose.TabIndex = 1;
            this.mbtnClose.Text = "我知道了";
            this.mbtnClose.UseSelectable = true;
            // 
            // CodeRaiders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mbtnClose;
            this.ClientSize = new System.Drawing.Size(520, 415);
            this.Controls.Add(this.mbtnClose);
            this.Controls.Add(this.txtSteps);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CodeRaiders";
            this.Resizable = false;
            this.Text = "代码安装攻略";
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTextBox txtSteps;
        private MetroFramework.Controls.MetroButton mbtnClose;
    }
}
