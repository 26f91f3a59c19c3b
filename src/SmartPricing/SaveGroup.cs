/*
 * Lets the user file a list of keyword ids into a saved group, either one picked from the current
 * user's existing groups or a newly named one. The constructor builds the controls, loads and
 * binds the user's groups into the combo box, then keeps the ids. The OK handler writes the group
 * row, adds only the ids the group does not already hold, updates the group's count and time, and
 * asks the owning SmartPricingUc to reload before closing. The group list is cached in a field and
 * reused by the duplicate-name check. Errors in loading or saving are logged and not shown to the
 * user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using BdCore.Core;
using BdCore.Model;
using MetroFramework.Forms;
using BaiduHelperV2.Common;

namespace BaiduHelperV2.SmartPricing
{
    public class SaveGroup : MetroForm
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(SaveGroup));

        /// <summary>
        /// Keyword ids to save; assigned after LoadData runs in the constructor, so LoadData must
        /// not read it.
        /// </summary>
        private List<string> wordIdList;
        /// <summary>
        /// Every group row from the table, for all users, cached by LoadData and reloaded only when
        /// null or empty.
        /// </summary>
        private List<JustmentGroup> groupList;
        private SmartPricingUc spu;

        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroComboBox mcbbGroupName;
        private MetroFramework.Controls.MetroButton mbtnOK;
        private MetroFramework.Controls.MetroButton mbtnCancel;
        private MetroFramework.Controls.MetroTextBox mtxtGroupName;
        private MetroFramework.Controls.MetroCheckBox mckbNewGroup;

        public SaveGroup(List<string> _wordIdList, SmartPricingUc _spu)
        {
            this.InitializeComponent();
            this.spu = _spu;
            this.LoadData();
            this.wordIdList = _wordIdList;
            // Combo text is non-empty here only if LoadData bound at least one group, since the
            // name box starts hidden and empty.
            this.mbtnOK.Enabled = this.mcbbGroupName.Text != "";
        }

        public void LoadData()
        {
            try
            {
                using (var adapter = TableAdapter<JustmentGroup>.Open())
                {
                    //查询当前用户的分组信息
                    if (this.groupList == null || groupList.Count == 0)
                    {
                        // Loads all users' groups; filtering by user happens below, so the same
                        // cache also serves the duplicate-name check in mbtnOK_Click.
                        this.groupList = adapter.Select().ToList();
                    }

                        if (groupList != null && groupList.Count > 0)
                        {
                            // Binding happens only when at least one group exists; with none, the
                            // combo keeps its prompt text and OK stays disabled.
                            List<JustmentGroup> userGroups = this.groupList.Where(t => t.Userid == UserInfo.userid).ToList();
                            userGroups = userGroups.Distinct().ToList();
                            //绑定数据到下拉列表
                            this.mcbbGroupName.DataSource = userGroups;
                            this.mcbbGroupName.DisplayMember = "GroupName";
                            this.mcbbGroupName.ValueMember = "GroupId";
                        }

                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void mbtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                long groupId = 0;
                JustmentGroup group = null;
                using (var adapter = TableAdapter<JustmentGroup>.Open())
                {
                    //新建分组
                    if (this.mckbNewGroup.Checked && this.mtxtGroupName.Text != "")
                    {
                        //判断当前用户的分组信息中是否含有该分组名称
                        if (groupList != null && groupList.Count > 0)
                        {
                            // Counts this user's cached groups with the same name; any match shows
                            // a tip and returns before anything is written, leaving the dialog
                            // open.
                            int count = this.groupList.Count(t => t.Userid == UserInfo.userid && t.GroupName == this.mtxtGroupName.Text);
                            if (count > 0)
                            {
                                MessageBox.Show(Properties.Resources.groupNamehave, Properties.Resources.Tips);
                                return;
                            }
                        }
                        group = new JustmentGroup();
                        group.GroupName = this.mtxtGroupName.Text.Trim();
                        group.CreateTime = DateTime.Now;
                        group.Userid = UserInfo.userid;
                        group.KeywordCount = wordIdList.Count;
                        // The value returned by CreateUpdate is taken as the new group's id and
                        // used for the detail rows below.
                        groupId = adapter.CreateUpdate(group);
                    }
                    else//保存至原有分组
                    {
                        group = new JustmentGroup();
                        // Also reached when the new-group box is checked but its text is empty;
                        // the selected value is the bound GroupId, and CreateUpdate rewrites that
                        // row's name, time and count.
                        group.GroupId = Convert.ToInt32(this.mcbbGroupName.SelectedValue);
                        group.GroupName = this.mcbbGroupName.Text;
                        group.CreateTime = DateTime.Now;
                        group.Userid = UserInfo.userid;
                        group.KeywordCount = wordIdList.Count;
                        groupId = group.GroupId;
                        adapter.CreateUpdate(group);
                    }
                    using (var detAdapter = TableAdapter<JustmentGroupDetails>.Open())
                    {
                        //查询当前分组中已有的关键词
                        DirectSql sql = new DirectSql();
                        string query = string.Format("select * from JustmentGroupDetails where GroupId={0}", groupId);
                        IEnumerable<dynamic> winfoidListDynamic = sql.ExecuteDynamic(query);
                        List<JustmentGroupDetails> list = new List<JustmentGroupDetails>();

                        foreach (string wordId in wordIdList)
                        {
                            // Skips ids already in the group, compared as strings; e.g. saving 11,
                            // 12 and 13 into a group holding 12 inserts only 11 and 13.
                            if (!winfoidListDynamic.Any(d => Convert.ToString(d.Winfoid) == wordId))
                            {
                                JustmentGroupDetails detail = new JustmentGroupDetails();
                                detail.GroupId = groupId;
                                detail.Winfoid = wordId;
                                detail.Userid = UserInfo.userid;
                                list.Add(detail);
                            }
                        }
                        detAdapter.InsertBatch(list);

                        //更新分组中的关键词数量
                        int count = winfoidListDynamic.Count();
                        // Sets KeywordCount to count and CreateTime to now in yyyy-MM-dd HH:mm:ss
                        // form, on the row matching both this user and the group id.
                        query = string.Format("update JustmentGroup set KeywordCount={0},CreateTime='{1}' where Userid={2} and GroupId={3}", count, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), UserInfo.userid, groupId);
                        sql.Execute(query);
                    }
                }
                // Reached only after a successful save; on any exception the error is logged and
                // the form stays open.
                this.spu.LoadToolBoxData(false, false, true);
                this.Close();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        //是否为新建分组
        private void mckbNewGroup_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling either way clears the name, so text typed before unchecking cannot reach a
            // later save.
            this.mtxtGroupName.Visible = this.mckbNewGroup.Checked;
            this.mtxtGroupName.Text = "";
        }

        //判断确定按钮是否可用
        private void mcbbGroupName_TextChanged(object sender, EventArgs e)
        {
            // Handles TextChanged for both the combo and the name box, so OK is enabled when
            // either has text.
            this.mbtnOK.Enabled = this.mcbbGroupName.Text != "" || this.mtxtGroupName.Text != "";
        }

        //取消
        private void mbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mcbbGroupName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Picking an existing group leaves new-group mode, which through
            // mckbNewGroup_CheckedChanged hides and clears the name box.
            this.mckbNewGroup.Checked = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: OK starts disabled and the name box hidden; both TextChanged events are
        /// wired to mcbbGroupName_TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveGroup));
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.mcbbGroupName = new MetroFramework.Controls.MetroComboBox();
            this.mbtnOK = new MetroFramework.Controls.MetroButton();
            this.mbtnCancel = new MetroFramework.Controls.MetroButton();
            this.mtxtGroupName = new MetroFramework.Controls.MetroTextBox();
            this.mckbNewGroup = new MetroFramework.Controls.MetroCheckBox();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel1.Location = new System.Drawing.Point(25, 65);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(72, 15);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "分组说明：";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel2.Location = new System.Drawing.Point(89, 65);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(247, 15);
            this.metroLabel2.TabIndex = 0;
            this.metroLabel2.Text = "可以将当前列表中不同计划单元下的关键词保";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel3.Location = new System.Drawing.Point(25, 80);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(313, 15);
            this.metroLabel3.TabIndex = 0;
            this.metroLabel3.Text = "存到一个分组中，下次您在左侧的[分组管理]中即可快速找";
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel4.Location = new System.Drawing.Point(25, 95);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(91, 15);
            this.metroLabel4.TabIndex = 0;
            this.metroLabel4.Text = "到这些关键词！";
            // 
            // mcbbGroupName
            // 
            this.mcbbGroupName.FormattingEnabled = true;
            this.mcbbGroupName.ItemHeight = 23;
            this.mcbbGroupName.Location = new System.Drawing.Point(25, 132);
            this.mcbbGroupName.Name = "mcbbGroupName";
            this.mcbbGroupName.PromptText = "请选择已有分组或新建分组";
            this.mcbbGroupName.Size = new System.Drawing.Size(311, 29);
            this.mcbbGroupName.TabIndex = 1;
            this.mcbbGroupName.UseSelectable = true;
            this.mcbbGroupName.SelectionChangeCommitted += new System.EventHandler(this.mcbbGroupName_SelectionChangeCommitted);
            this.mcbbGroupName.TextChanged += new System.EventHandler(this.mcbbGroupName_TextChanged);
            // 
            // mbtnOK
            // 
            this.mbtnOK.Enabled = false;
            this.mbtnOK.Location = new System.Drawing.Point(58, 234);
            this.mbtnOK.Name = "mbtnOK";
            this.mbtnOK.Size = new System.Drawing.Size(75, 23);
            this.mbtnOK.TabIndex = 2;
            this.mbtnOK.Text = "确  定";
            this.mbtnOK.UseSelectable = true;
            this.mbtnOK.Click += new System.EventHandler(this.mbtnOK_Click);
            // 
            // mbtnCancel
            // 
            this.mbtnCancel.Location = new System.Drawing.Point(203, 234);
            this.mbtnCancel.Name = "mbtnCancel";
            this.mbtnCancel.Size = new System.Drawing.Size(75, 23);
            this.mbtnCancel.TabIndex = 2;
            this.mbtnCancel.Text = "取  消";
            this.mbtnCancel.UseSelectable = true;
            this.mbtnCancel.Click += new System.EventHandler(this.mbtnCancel_Click);
            // 
            // mtxtGroupName
            // 
            this.mtxtGroupName.Location = new System.Drawing.Point(26, 188);
            this.mtxtGroupName.MaxLength = 32767;
            this.mtxtGroupName.Name = "mtxtGroupName";
            this.mtxtGroupName.PasswordChar = '\0';
            this.mtxtGroupName.PromptText = "请输入分组名称";
            this.mtxtGroupName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtGroupName.SelectedText = "";
            this.mtxtGroupName.Size = new System.Drawing.Size(310, 23);
            this.mtxtGroupName.TabIndex = 3;
            this.mtxtGroupName.UseSelectable = true;
            this.mtxtGroupName.Visible = false;
            this.mtxtGroupName.TextChanged += new System.EventHandler(this.mcbbGroupName_TextChanged);
            // 
            // mckbNewGroup
            // 
            this.mckbNewGroup.AutoSize = true;
            this.mckbNewGroup.Location = new System.Drawing.Point(26, 165);
            this.mckbNewGroup.Name = "mckbNewGroup";
            this.mckbNewGroup.Size = new System.Drawing.Size(71, 15);
            this.mckbNewGroup.TabIndex = 4;
            this.mckbNewGroup.Text = "新建分组";
            this.mckbNewGroup.UseSelectable = true;
            this.mckbNewGroup.CheckedChanged += new System.EventHandler(this.mckbNewGroup_CheckedChanged);
            // 
            // SaveGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 280);
            this.Controls.Add(this.mckbNewGroup);
            this.Controls.Add(this.mtxtGroupName);
            this.Controls.Add(this.mbtnCancel);
            this.Controls.Add(this.mbtnOK);
            this.Controls.Add(this.mcbbGroupName);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SaveGroup";
            this.Resizable = false;
            this.Text = "保存分组";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
