using System.ComponentModel;
using MetroFramework.Controls;

namespace BaiduHelperV2.EstimationTool
{
    public partial class AddToAccount
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.mbtnAddWord = new MetroFramework.Controls.MetroButton();
            this.mcbPatternMatching = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.mcbUnit = new MetroFramework.Controls.MetroComboBox();
            this.mcbPlan = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.mbtnAddWord);
            this.metroPanel1.Controls.Add(this.mcbPatternMatching);
            this.metroPanel1.Controls.Add(this.metroLabel3);
            this.metroPanel1.Controls.Add(this.mcbUnit);
            this.metroPanel1.Controls.Add(this.mcbPlan);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(23, 56);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(426, 100);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // mbtnAddWord
            // 
            this.mbtnAddWord.Location = new System.Drawing.Point(284, 49);
            this.mbtnAddWord.Name = "mbtnAddWord";
            this.mbtnAddWord.Size = new System.Drawing.Size(124, 42);
            this.mbtnAddWord.TabIndex = 8;
            this.mbtnAddWord.Text = "保存到账户";
            this.mbtnAddWord.UseSelectable = true;
            // 
            // mcbPatternMatching
            // 
            this.mcbPatternMatching.DisplayMember = "PatterMatchingName";
            this.mcbPatternMatching.DropDownHeight = 150;
            this.mcbPatternMatching.FormattingEnabled = true;
            this.mcbPatternMatching.IntegralHeight = false;
            this.mcbPatternMatching.ItemHeight = 23;
            this.mcbPatternMatching.Location = new System.Drawing.Point(87, 49);
            this.mcbPatternMatching.Name = "mcbPatternMatching";
            this.mcbPatternMatching.Size = new System.Drawing.Size(121, 29);
            this.mcbPatternMatching.TabIndex = 7;
            this.mcbPatternMatching.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(14, 55);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(79, 19);
            this.metroLabel3.TabIndex = 6;
            this.metroLabel3.Text = "匹配模式：";
            // 
            // mcbUnit
            // 
            this.mcbUnit.DisplayMember = "unitname";
            this.mcbUnit.DropDownHeight = 150;
            this.mcbUnit.FormattingEnabled = true;
            this.mcbUnit.IntegralHeight = false;
            this.mcbUnit.ItemHeight = 23;
            this.mcbUnit.Location = new System.Drawing.Point(287, 7);
            this.mcbUnit.Name = "mcbUnit";
            this.mcbUnit.Size = new System.Drawing.Size(121, 29);
            this.mcbUnit.TabIndex = 5;
            this.mcbUnit.UseSelectable = true;
            // 
            // mcbPlan
            // 
            this.mcbPlan.DisplayMember = "planname";
            this.mcbPlan.DropDownHeight = 150;
            this.mcbPlan.FormattingEnabled = true;
            this.mcbPlan.IntegralHeight = false;
            this.mcbPlan.ItemHeight = 23;
            this.mcbPlan.Location = new System.Drawing.Point(87, 7);
            this.mcbPlan.Name = "mcbPlan";
            this.mcbPlan.Size = new System.Drawing.Size(121, 29);
            this.mcbPlan.TabIndex = 4;
            this.mcbPlan.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(214, 13);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(79, 19);
            this.metroLabel2.TabIndex = 3;
            this.metroLabel2.Text = "推广单元：";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(14, 13);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(79, 19);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "推广计划：";
            // 
            // AddToAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 179);
            this.Controls.Add(this.metroPanel1);
            this.Name = "AddToAccount";
            this.Resizable = false;
            this.Text = "保存到账户";
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        private MetroPanel metroPanel1;
        private MetroButton mbtnAddWord;
        private MetroComboBox mcbPatternMatching;
        private MetroLabel metroLabel3;
        private MetroComboBox mcbUnit;
        private MetroComboBox mcbPlan;
        private MetroLabel metroLabel2;
        private MetroLabel metroLabel1;
        #endregion
    }
}
