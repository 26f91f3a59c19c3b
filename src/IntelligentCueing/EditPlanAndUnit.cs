/*
 * Dialog that assigns one target plan and unit, chosen from the current user's stored plans and
 * units, to every item of the list it is given. The plan list loads when the form loads. Each plan
 * selection reloads the unit list for that plan. OK writes the choice into the caller's items in
 * place, and Cancel closes with them untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using BdCore.Core;
using BdCore.Model;
using BdCore.Model.nikon;
using MetroFramework.Forms;

namespace BaiduHelperV2.IntelligentCueing
{
    public class EditPlanAndUnit : MetroForm
    {
        /// <summary>
        /// The caller's own list. OK changes its items directly, so the caller sees the result
        /// after the dialog closes.
        /// </summary>
        private readonly List<Data> words;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="words"></param>
        public EditPlanAndUnit(List<Data> words)
        {
            InitializeComponent();
            // The selection handler is attached in the constructor before this runs. When binding
            // selects the first plan, its units are loaded too.
            this.Load += (s, e) => {
                using (var planTable = TableAdapter<PlanInfo>.Open()) {
                    mcbbPlan.ValueMember = "planid";
                    mcbbPlan.DisplayMember = "planname";
                    mcbbPlan.DataSource =
                        planTable.Select().Where(Where.Equal("userid",UserInfo.userid)).ToList();
                }
            };
            this.words = words;
            mcbbPlan.SelectedIndexChanged += mcbbPlan_SelectedIndexChanged;
            mbtnCancel.Click += (s, e) =>
                Close();
            mbtnOK.Click += mbtnOK_Click;
        }

        /// <summary>
        /// Runs on every plan change. SelectedValue is the plan's planid through ValueMember, and
        /// it limits the units to that plan for this user.
        /// </summary>
        private void mcbbPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (var unitTable = TableAdapter<UnitInfo>.Open()) {
                mcbbUnit.ValueMember = "unitid";
                mcbbUnit.DisplayMember = "unitname";
                mcbbUnit.DataSource =
                    unitTable.Select()
                        .Where(Where.And(Where.Equal("userid", UserInfo.userid), Where.Equal("planid", mcbbPlan.SelectedValue)))
                        .ToList();
            }
        }

        private void mbtnOK_Click(object sender, EventArgs e)
        {
            // Both checks use the combo text. An empty text stops the dialog with a message and
            // leaves the items unchanged.
            if (String.IsNullOrEmpty(mcbbPlan.Text))
            {
                MessageBox.Show(String.Format(Resources.IsNull, "计划"), Resources.Tips);
                return;
            }
            if (String.IsNullOrEmpty(mcbbUnit.Text))
            {
                MessageBox.Show(Resources.IsNullUnit, Resources.Tips);
                return;
            }
            // Each item gets the same ids from SelectedValue and the same names from the display
            // text.
            words.ForEach(x =>
            {
                x.recmplanid = mcbbPlan.SelectedValue.ToString();
                x.recmplanname = mcbbPlan.Text;
                x.recmunitid = mcbbUnit.SelectedValue.ToString();
                x.recmunitname = mcbbUnit.Text;
            });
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
            var resources = new ComponentResourceManager(typeof(EditPlanAndUnit));
            this.mbtnOK = new MetroFramework.Controls.MetroButton();
            this.mbtnCancel = new MetroFramework.Controls.MetroButton();
            this.mcbbPlan = new MetroFramework.Controls.MetroComboBox();
            this.mcbbUnit = new MetroFramework.Controls.MetroComboBox();
            this.SuspendLayout();
            // 
            // mbtnOK
            // 
            this.mbtnOK.Location = new System.Drawing.Point(50, 213);
            this.mbtnOK.Name = "mbtnOK";
            this.mbtnOK.Size = new System.Drawing.Size(75, 23);
            this.mbtnOK.TabIndex = 7;
            this.mbtnOK.Text = "确  定";
            this.mbtnOK.UseSelectable = true;
            // 
            // mbtnCancel
            // 
            this.mbtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mbtnCancel.Location = new System.Drawing.Point(175, 213);
            this.mbtnCancel.Name = "mbtnCancel";
            this.mbtnCancel.Size = new System.Drawing.Size(75, 23);
            this.mbtnCancel.TabIndex = 8;
            this.mbtnCancel.Text = "取  消";
            this.mbtnCancel.UseSelectable = true;
            // 
            // mcbbPlan
            // 
            this.mcbbPlan.DropDownHeight = 150;
            this.mcbbPlan.FormattingEnabled = true;
            this.mcbbPlan.IntegralHeight = false;
            this.mcbbPlan.ItemHeight = 23;
            this.mcbbPlan.Location = new System.Drawing.Point(50, 80);
            this.mcbbPlan.Name = "mcbbPlan";
            this.mcbbPlan.PromptText = "请选择计划";
            this.mcbbPlan.Size = new System.Drawing.Size(200, 29);
            this.mcbbPlan.TabIndex = 6;
            this.mcbbPlan.UseSelectable = true;
            // 
            // mcbbUnit
            // 
            this.mcbbUnit.DropDownHeight = 150;
            this.mcbbUnit.FormattingEnabled = true;
            this.mcbbUnit.IntegralHeight = false;
            this.mcbbUnit.ItemHeight = 23;
            this.mcbbUnit.Location = new System.Drawing.Point(50, 136);
            this.mcbbUnit.Name = "mcbbUnit";
            this.mcbbUnit.PromptText = "请选择单元";
            this.mcbbUnit.Size = new System.Drawing.Size(200, 29);
            this.mcbbUnit.TabIndex = 9;
            this.mcbbUnit.UseSelectable = true;
            // 
            // EditPlanAndUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mbtnCancel;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.mcbbUnit);
            this.Controls.Add(this.mbtnOK);
            this.Controls.Add(this.mbtnCancel);
            this.Controls.Add(this.mcbbPlan);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "EditPlanAndUnit";
            this.Resizable = false;
            this.Text = "修改目标计划与单元";
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroButton mbtnOK;
        private MetroFramework.Controls.MetroButton mbtnCancel;
        private MetroFramework.Controls.MetroComboBox mcbbPlan;
        private MetroFramework.Controls.MetroComboBox mcbbUnit;
    }
}
