/*
 * Dialog that sets the match-mode field of every item in the caller's list to the text chosen from
 * three fixed options. An empty choice shows a message, and Cancel closes without changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BaiduHelperV2.Properties;
using BdCore.Model.nikon;
using MetroFramework.Forms;
using BdCore.Core;

namespace BaiduHelperV2.IntelligentCueing
{
    public class EditWmatch : MetroForm
    {
        /// <summary>
        /// The caller's list; OK edits its items in place.
        /// </summary>
        private readonly List<Data> words;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="words"></param>
        public EditWmatch(List<Data> words)
        {
           
            InitializeComponent();
            this.words = words;
            mbtnOK.Click += mbtnOK_Click;
            mbtnCancel.Click += (s, e) =>Close();
        }

        private void mbtnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(mcbbWmatch.Text))
            {
                MessageBox.Show(Resources.SelectWmatch, Resources.Tips);
                return;
            }
            // Stores the option's display text itself, not a numeric code.
            words.ForEach(x => x.recmwmatch = mcbbWmatch.Text);
            Close();
        }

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
            var resources = new ComponentResourceManager(typeof(EditWmatch));
            this.mcbbWmatch = new MetroFramework.Controls.MetroComboBox();
            this.mbtnOK = new MetroFramework.Controls.MetroButton();
            this.mbtnCancel = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // mcbbWmatch
            // 
            this.mcbbWmatch.DropDownHeight = 150;
            this.mcbbWmatch.FormattingEnabled = true;
            this.mcbbWmatch.IntegralHeight = false;
            this.mcbbWmatch.ItemHeight = 23;
            this.mcbbWmatch.Items.AddRange(new object[] {
            "短语",
            "广泛",
            "精确"});
            this.mcbbWmatch.Location = new System.Drawing.Point(38, 78);
            this.mcbbWmatch.Name = "mcbbWmatch";
            this.mcbbWmatch.PromptText = "匹配模式";
            this.mcbbWmatch.Size = new System.Drawing.Size(200, 29);
            this.mcbbWmatch.TabIndex = 3;
            this.mcbbWmatch.UseSelectable = true;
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
            // EditWmatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mbtnCancel;
            this.ClientSize = new System.Drawing.Size(279, 185);
            this.Controls.Add(this.mbtnOK);
            this.Controls.Add(this.mbtnCancel);
            this.Controls.Add(this.mcbbWmatch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditWmatch";
            this.Resizable = false;
            this.Text = "修改匹配模式";
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroComboBox mcbbWmatch;
        private MetroFramework.Controls.MetroButton mbtnOK;
        private MetroFramework.Controls.MetroButton mbtnCancel;
    }
}
