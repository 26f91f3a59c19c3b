/*
 * Builds a fixed-size, Metro-styled dialog for editing a keyword. Each of three checkboxes sits
 * beside its own input: a bid text box, a start/pause state list and an exact/phrase/broad match
 * list. An OK button sits below them.
 */
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace BaiduHelperV2.SpreadCenter
{
    public class ModKeywordInfo : MetroForm
    {
        private System.ComponentModel.IContainer components = null;

        public ModKeywordInfo()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Disposes the designer's components only on an explicit dispose, then lets the base form
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModKeywordInfo));
            this.txtkeywordbid = new MetroFramework.Controls.MetroTextBox();
            this.cbbid = new MetroFramework.Controls.MetroCheckBox();
            this.chechbstate = new MetroFramework.Controls.MetroCheckBox();
            this.cbkeywordstate = new MetroFramework.Controls.MetroComboBox();
            this.cbmatch = new MetroFramework.Controls.MetroComboBox();
            this.checkbmatch = new MetroFramework.Controls.MetroCheckBox();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // txtkeywordbid
            // 
            this.txtkeywordbid.Location = new System.Drawing.Point(109, 63);
            this.txtkeywordbid.MaxLength = 32767;
            this.txtkeywordbid.Name = "txtkeywordbid";
            this.txtkeywordbid.PasswordChar = '\0';
            this.txtkeywordbid.PromptText = "请输入关键词出价";
            this.txtkeywordbid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtkeywordbid.SelectedText = "";
            this.txtkeywordbid.Size = new System.Drawing.Size(152, 23);
            this.txtkeywordbid.TabIndex = 0;
            this.txtkeywordbid.UseSelectable = true;
            // 
            // cbbid
            // 
            this.cbbid.AutoSize = true;
            this.cbbid.Location = new System.Drawing.Point(23, 68);
            this.cbbid.Name = "cbbid";
            this.cbbid.Size = new System.Drawing.Size(83, 15);
            this.cbbid.TabIndex = 1;
            this.cbbid.Text = "关键词出价";
            this.cbbid.UseSelectable = true;
            // 
            // chechbstate
            // 
            this.chechbstate.AutoSize = true;
            this.chechbstate.Location = new System.Drawing.Point(23, 100);
            this.chechbstate.Name = "chechbstate";
            this.chechbstate.Size = new System.Drawing.Size(83, 15);
            this.chechbstate.TabIndex = 3;
            this.chechbstate.Text = "关键词状态";
            this.chechbstate.UseSelectable = true;
            // 
            // cbkeywordstate
            // 
            this.cbkeywordstate.FormattingEnabled = true;
            this.cbkeywordstate.ItemHeight = 23;
            this.cbkeywordstate.Items.AddRange(new object[] {
            "启动",
            "暂停"});
            this.cbkeywordstate.Location = new System.Drawing.Point(109, 92);
            this.cbkeywordstate.Name = "cbkeywordstate";
            this.cbkeywordstate.PromptText = "请选择关键词状态";
            this.cbkeywordstate.Size = new System.Drawing.Size(152, 29);
            this.cbkeywordstate.TabIndex = 4;
            this.cbkeywordstate.UseSelectable = true;
            // 
            // cbmatch
            // 
            this.cbmatch.FormattingEnabled = true;
            this.cbmatch.ItemHeight = 23;
            this.cbmatch.Items.AddRange(new object[] {
            "精准",
            "短语",
            "广泛"});
            this.cbmatch.Location = new System.Drawing.Point(109, 127);
            this.cbmatch.Name = "cbmatch";
            this.cbmatch.PromptText = "请选择关键词匹配模式";
            this.cbmatch.Size = new System.Drawing.Size(152, 29);
            this.cbmatch.TabIndex = 6;
            this.cbmatch.UseSelectable = true;
            // 
            // checkbmatch
            // 
            this.checkbmatch.AutoSize = true;
            this.checkbmatch.Location = new System.Drawing.Point(23, 135);
            this.checkbmatch.Name = "checkbmatch";
            this.checkbmatch.Size = new System.Drawing.Size(83, 15);
            this.checkbmatch.TabIndex = 5;
            this.checkbmatch.Text = "关键词匹配";
            this.checkbmatch.UseSelectable = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(105, 167);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseSelectable = true;
            // 
            // ModKeywordInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 208);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbmatch);
            this.Controls.Add(this.checkbmatch);
            this.Controls.Add(this.cbkeywordstate);
            this.Controls.Add(this.chechbstate);
            this.Controls.Add(this.cbbid);
            this.Controls.Add(this.txtkeywordbid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ModKeywordInfo";
            this.Resizable = false;
            this.Text = "更新关键词信息";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MetroFramework.Controls.MetroTextBox txtkeywordbid;
        private MetroFramework.Controls.MetroCheckBox cbbid;
        private MetroFramework.Controls.MetroCheckBox chechbstate;
        private MetroFramework.Controls.MetroComboBox cbkeywordstate;
        private MetroFramework.Controls.MetroComboBox cbmatch;
        private MetroFramework.Controls.MetroCheckBox checkbmatch;
        private MetroFramework.Controls.MetroButton btnOK;


    }
}
