using MetroFramework.Controls;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BaiduHelperV2.Login
{
    partial class PasswordProtection : MetroFramework.Forms.MetroForm
    {
        private MetroTextBox mtxtAnswer;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel2;
        private MetroLabel mlbTheProblem;
        private MetroButton mbtnDetermine;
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

        private IContainer components;
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordProtection));
            this.mtxtAnswer = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.mlbTheProblem = new MetroFramework.Controls.MetroLabel();
            this.mbtnDetermine = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // mtxtAnswer
            // 
            this.mtxtAnswer.Location = new System.Drawing.Point(111, 110);
            this.mtxtAnswer.MaxLength = 32767;
            this.mtxtAnswer.Name = "mtxtAnswer";
            this.mtxtAnswer.PasswordChar = '\0';
            this.mtxtAnswer.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtAnswer.SelectedText = "";
            this.mtxtAnswer.Size = new System.Drawing.Size(171, 23);
            this.mtxtAnswer.TabIndex = 1;
            this.mtxtAnswer.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(42, 110);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(79, 19);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "密保答案：";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(42, 60);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(79, 19);
            this.metroLabel2.TabIndex = 4;
            this.metroLabel2.Text = "密保问题：";
            // 
            // mlbTheProblem
            // 
            this.mlbTheProblem.AutoSize = true;
            this.mlbTheProblem.Location = new System.Drawing.Point(111, 60);
            this.mlbTheProblem.Name = "mlbTheProblem";
            this.mlbTheProblem.Size = new System.Drawing.Size(79, 19);
            this.mlbTheProblem.TabIndex = 5;
            this.mlbTheProblem.Text = "密保问题：";
            // 
            // mbtnDetermine
            // 
            this.mbtnDetermine.Location = new System.Drawing.Point(111, 150);
            this.mbtnDetermine.Name = "mbtnDetermine";
            this.mbtnDetermine.Size = new System.Drawing.Size(69, 23);
            this.mbtnDetermine.TabIndex = 2;
            this.mbtnDetermine.Text = "确定";
            this.mbtnDetermine.UseSelectable = true;
            // 
            // PasswordProtection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 196);
            this.Controls.Add(this.mbtnDetermine);
            this.Controls.Add(this.mlbTheProblem);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.mtxtAnswer);
            this.Controls.Add(this.metroLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordProtection";
            this.Resizable = false;
            this.Text = "密保";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
