using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using BaiduHelperV2.BaiduHelperService;
using BaiduHelperV2.Common;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using BaiduHelperV2.Properties;

namespace BaiduHelperV2.TrialApplication
{
    partial class Confirmation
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Confirmation));
            this.mbtnConfirm = new MetroFramework.Controls.MetroButton();
            this.mtxtConfirmation = new MetroFramework.Controls.MetroTextBox();
            this.mbtnAgainTBR = new MetroFramework.Controls.MetroButton();
            this.mlabTime = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // mbtnConfirm
            // 
            this.mbtnConfirm.Location = new System.Drawing.Point(23, 95);
            this.mbtnConfirm.Name = "mbtnConfirm";
            this.mbtnConfirm.Size = new System.Drawing.Size(75, 23);
            this.mbtnConfirm.TabIndex = 0;
            this.mbtnConfirm.Text = "确定";
            this.mbtnConfirm.UseSelectable = true;

            // 
            // mtxtConfirmation
            // 
            this.mtxtConfirmation.Location = new System.Drawing.Point(23, 55);
            this.mtxtConfirmation.MaxLength = 6;
            this.mtxtConfirmation.Name = "mtxtConfirmation";
            this.mtxtConfirmation.PasswordChar = '\0';
            this.mtxtConfirmation.PromptText = "请输入手机验证码";
            this.mtxtConfirmation.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtConfirmation.SelectedText = "";
            this.mtxtConfirmation.Size = new System.Drawing.Size(108, 23);
            this.mtxtConfirmation.TabIndex = 1;
            this.mtxtConfirmation.UseSelectable = true;
            // 
            // mbtnAgainTBR
            // 
            this.mbtnAgainTBR.Enabled = false;
            this.mbtnAgainTBR.Location = new System.Drawing.Point(136, 55);
            this.mbtnAgainTBR.Name = "mbtnAgainTBR";
            this.mbtnAgainTBR.Size = new System.Drawing.Size(75, 23);
            this.mbtnAgainTBR.TabIndex = 2;
            this.mbtnAgainTBR.Text = "重新发送";
            this.mbtnAgainTBR.UseSelectable = true;
            // 
            // mlabTime
            // 
            this.mlabTime.AutoSize = true;
            this.mlabTime.Location = new System.Drawing.Point(217, 55);
            this.mlabTime.Name = "mlabTime";
            this.mlabTime.Size = new System.Drawing.Size(0, 0);
            this.mlabTime.TabIndex = 3;
            // 
            // Confirmation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 131);
            this.Controls.Add(this.mlabTime);
            this.Controls.Add(this.mbtnAgainTBR);
            this.Controls.Add(this.mtxtConfirmation);
            this.Controls.Add(this.mbtnConfirm);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Confirmation";
            this.Resizable = false;
            this.Text = "确认验证码";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroButton mbtnConfirm;
        private MetroTextBox mtxtConfirmation;
        private MetroButton mbtnAgainTBR;
        private MetroLabel mlabTime;
    }
}
