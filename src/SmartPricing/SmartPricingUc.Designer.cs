using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using MetroFramework;
namespace BaiduHelperV2.SmartPricing
{
    public partial class SmartPricingUc : UserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartPricingUc));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            MetroFramework.Controls.MetroToolBoxCategory metroToolBoxCategory3 = new MetroFramework.Controls.MetroToolBoxCategory();
            MetroFramework.Controls.MetroToolBoxCategory metroToolBoxCategory2 = new MetroFramework.Controls.MetroToolBoxCategory();
            MetroFramework.Controls.MetroToolBoxCategory metroToolBoxCategory1 = new MetroFramework.Controls.MetroToolBoxCategory();
            this.ctmsMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmAddKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mpanelDgv = new MetroFramework.Controls.MetroPanel();
            this.splitCtUpDown = new System.Windows.Forms.SplitContainer();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.mckbTwoStar = new MetroFramework.Controls.MetroCheckBox();
            this.mcbbStates = new MetroFramework.Controls.MetroComboBox();
            this.mcbbMatchs = new MetroFramework.Controls.MetroComboBox();
            this.mckbThreeStar = new MetroFramework.Controls.MetroCheckBox();
            this.mcbbUnits = new MetroFramework.Controls.MetroComboBox();
            this.mckbOneStar = new MetroFramework.Controls.MetroCheckBox();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.lblNotice = new System.Windows.Forms.Label();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.mbtnMore = new MetroFramework.Controls.MetroButton();
            this.mbtnSaveGroup = new MetroFramework.Controls.MetroButton();
            this.mbtnShowLeftMenu = new MetroFramework.Controls.MetroButton();
            this.mbtnOneKeyPlanSet = new MetroFramework.Controls.MetroButton();
            this.mbtnSetPricePlan = new MetroFramework.Controls.MetroButton();
            this.mbtnDownLoadSet = new MetroFramework.Controls.MetroButton();
            this.mbtnUpLoadSet = new MetroFramework.Controls.MetroButton();
            this.dgvKeywordMng = new System.Windows.Forms.DataGridView();
            this.check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.showword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newwordstat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pricingState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Leftorright = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nowRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.juestmentTactics = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uprank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.downrank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newbid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Oldprice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Historyprice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newshowqstat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newwmatch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paysum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.avgprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.planname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updatetime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.winfoid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rankReview = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ctmsDgv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmLookRank = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mlblCount = new MetroFramework.Controls.MetroLabel();
            this.mtcbAll = new MetroFramework.Controls.MetroCheckBox();
            this.ckbAccurate = new MetroFramework.Controls.MetroCheckBox();
            this.mbtnAdvanced = new MetroFramework.Controls.MetroButton();
            this.btnSeach = new MetroFramework.Controls.MetroButton();
            this.txtSeach = new MetroFramework.Controls.MetroTextBox();
            this.cmbPlanFilter = new MetroFramework.Controls.MetroComboBox();
            this.splitCtLeftRight = new System.Windows.Forms.SplitContainer();
            this.pbox1 = new System.Windows.Forms.PictureBox();
            this.mtoolBox = new MetroFramework.Controls.MetroToolBox();
            this.mbtnStart = new MetroFramework.Controls.MetroButton();
            this.mbtnStop = new MetroFramework.Controls.MetroButton();
            this.ctmsMore.SuspendLayout();
            this.mpanelDgv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCtUpDown)).BeginInit();
            this.splitCtUpDown.Panel1.SuspendLayout();
            this.splitCtUpDown.Panel2.SuspendLayout();
            this.splitCtUpDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.metroPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeywordMng)).BeginInit();
            this.ctmsDgv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCtLeftRight)).BeginInit();
            this.splitCtLeftRight.Panel1.SuspendLayout();
            this.splitCtLeftRight.Panel2.SuspendLayout();
            this.splitCtLeftRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ctmsMore
            // 
            this.ctmsMore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAddKeyword,
            this.tsmEditKeyword,
            this.tsmDeleteKeyword,
            this.tsmDeleteGroup});
            this.ctmsMore.Name = "ctmsMore";
            this.ctmsMore.Size = new System.Drawing.Size(149, 92);
            // 
            // tsmAddKeyword
            // 
            this.tsmAddKeyword.Name = "tsmAddKeyword";
            this.tsmAddKeyword.Size = new System.Drawing.Size(148, 22);
            this.tsmAddKeyword.Text = "→添加关键词";
            this.tsmAddKeyword.Click += new System.EventHandler(this.tsmAddKeyword_Click);
            // 
            // tsmEditKeyword
            // 
            this.tsmEditKeyword.Name = "tsmEditKeyword";
            this.tsmEditKeyword.Size = new System.Drawing.Size(148, 22);
            this.tsmEditKeyword.Text = "→修改关键词";
            this.tsmEditKeyword.Click += new System.EventHandler(this.tsmEditKeyword_Click);
            // 
            // tsmDeleteKeyword
            // 
            this.tsmDeleteKeyword.Name = "tsmDeleteKeyword";
            this.tsmDeleteKeyword.Size = new System.Drawing.Size(148, 22);
            this.tsmDeleteKeyword.Text = "→删除关键词";
            this.tsmDeleteKeyword.Click += new System.EventHandler(this.tsmDeleteKeyword_Click);
            // 
            // tsmDeleteGroup
            // 
            this.tsmDeleteGroup.Name = "tsmDeleteGroup";
            this.tsmDeleteGroup.Size = new System.Drawing.Size(148, 22);
            this.tsmDeleteGroup.Text = "→删除分组";
            this.tsmDeleteGroup.Click += new System.EventHandler(this.tsmDeleteGroup_Click);
            // 
            // mpanelDgv
            // 
            this.mpanelDgv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.mpanelDgv.Controls.Add(this.splitCtUpDown);
            this.mpanelDgv.Controls.Add(this.ckbAccurate);
            this.mpanelDgv.Controls.Add(this.mbtnAdvanced);
            this.mpanelDgv.Controls.Add(this.btnSeach);
            this.mpanelDgv.Controls.Add(this.txtSeach);
            this.mpanelDgv.Controls.Add(this.cmbPlanFilter);
            this.mpanelDgv.HorizontalScrollbarBarColor = true;
            this.mpanelDgv.HorizontalScrollbarHighlightOnWheel = false;
            this.mpanelDgv.HorizontalScrollbarSize = 10;
            this.mpanelDgv.Location = new System.Drawing.Point(3, 3);
            this.mpanelDgv.Name = "mpanelDgv";
            this.mpanelDgv.Size = new System.Drawing.Size(817, 670);
            this.mpanelDgv.TabIndex = 10;
            this.mpanelDgv.VerticalScrollbarBarColor = true;
            this.mpanelDgv.VerticalScrollbarHighlightOnWheel = false;
            this.mpanelDgv.VerticalScrollbarSize = 10;
            // 
            // splitCtUpDown
            // 
            this.splitCtUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.splitCtUpDown.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitCtUpDown.Location = new System.Drawing.Point(3, 44);
            this.splitCtUpDown.Name = "splitCtUpDown";
            this.splitCtUpDown.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitCtUpDown.Panel1
            // 
            this.splitCtUpDown.Panel1.BackColor = System.Drawing.Color.White;
            this.splitCtUpDown.Panel1.Controls.Add(this.metroLabel1);
            this.splitCtUpDown.Panel1.Controls.Add(this.mckbTwoStar);
            this.splitCtUpDown.Panel1.Controls.Add(this.mcbbStates);
            this.splitCtUpDown.Panel1.Controls.Add(this.mcbbMatchs);
            this.splitCtUpDown.Panel1.Controls.Add(this.mckbThreeStar);
            this.splitCtUpDown.Panel1.Controls.Add(this.mcbbUnits);
            this.splitCtUpDown.Panel1.Controls.Add(this.mckbOneStar);
            // 
            // splitCtUpDown.Panel2
            // 
            this.splitCtUpDown.Panel2.Controls.Add(this.pbLoading);
            this.splitCtUpDown.Panel2.Controls.Add(this.lblNotice);
            this.splitCtUpDown.Panel2.Controls.Add(this.metroPanel3);
            this.splitCtUpDown.Panel2.Controls.Add(this.dgvKeywordMng);
            this.splitCtUpDown.Panel2.Controls.Add(this.mlblCount);
            this.splitCtUpDown.Panel2.Controls.Add(this.mtcbAll);
            this.splitCtUpDown.Size = new System.Drawing.Size(805, 623);
            this.splitCtUpDown.SplitterDistance = 39;
            this.splitCtUpDown.TabIndex = 150;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Location = new System.Drawing.Point(10, 13);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(107, 19);
            this.metroLabel1.TabIndex = 151;
            this.metroLabel1.Text = "按质量度查询：";
            // 
            // mckbTwoStar
            // 
            this.mckbTwoStar.AutoSize = true;
            this.mckbTwoStar.BackColor = System.Drawing.Color.Transparent;
            this.mckbTwoStar.Location = new System.Drawing.Point(170, 17);
            this.mckbTwoStar.Name = "mckbTwoStar";
            this.mckbTwoStar.Size = new System.Drawing.Size(47, 15);
            this.mckbTwoStar.TabIndex = 150;
            this.mckbTwoStar.Text = "二星";
            this.mckbTwoStar.UseSelectable = true;
            // 
            // mcbbStates
            // 
            this.mcbbStates.FormattingEnabled = true;
            this.mcbbStates.ItemHeight = 23;
            this.mcbbStates.Location = new System.Drawing.Point(297, 7);
            this.mcbbStates.Name = "mcbbStates";
            this.mcbbStates.PromptText = "按关键词状态查询";
            this.mcbbStates.Size = new System.Drawing.Size(143, 29);
            this.mcbbStates.TabIndex = 149;
            this.mcbbStates.UseSelectable = true;
            // 
            // mcbbMatchs
            // 
            this.mcbbMatchs.FormattingEnabled = true;
            this.mcbbMatchs.ItemHeight = 23;
            this.mcbbMatchs.Location = new System.Drawing.Point(454, 7);
            this.mcbbMatchs.Name = "mcbbMatchs";
            this.mcbbMatchs.PromptText = "按匹配模式查询";
            this.mcbbMatchs.Size = new System.Drawing.Size(130, 29);
            this.mcbbMatchs.TabIndex = 149;
            this.mcbbMatchs.UseSelectable = true;
            // 
            // mckbThreeStar
            // 
            this.mckbThreeStar.AutoSize = true;
            this.mckbThreeStar.BackColor = System.Drawing.Color.Transparent;
            this.mckbThreeStar.Location = new System.Drawing.Point(223, 17);
            this.mckbThreeStar.Name = "mckbThreeStar";
            this.mckbThreeStar.Size = new System.Drawing.Size(47, 15);
            this.mckbThreeStar.TabIndex = 150;
            this.mckbThreeStar.Text = "三星";
            this.mckbThreeStar.UseSelectable = true;
            // 
            // mcbbUnits
            // 
            this.mcbbUnits.FormattingEnabled = true;
            this.mcbbUnits.ItemHeight = 23;
            this.mcbbUnits.Location = new System.Drawing.Point(598, 7);
            this.mcbbUnits.Name = "mcbbUnits";
            this.mcbbUnits.PromptText = "按关键词所属单元查询";
            this.mcbbUnits.Size = new System.Drawing.Size(173, 29);
            this.mcbbUnits.TabIndex = 149;
            this.mcbbUnits.UseSelectable = true;
            // 
            // mckbOneStar
            // 
            this.mckbOneStar.AutoSize = true;
            this.mckbOneStar.BackColor = System.Drawing.Color.Transparent;
            this.mckbOneStar.Location = new System.Drawing.Point(117, 17);
            this.mckbOneStar.Name = "mckbOneStar";
            this.mckbOneStar.Size = new System.Drawing.Size(47, 15);
            this.mckbOneStar.TabIndex = 150;
            this.mckbOneStar.Text = "一星";
            this.mckbOneStar.UseSelectable = true;
            // 
            // pbLoading
            // 
            this.pbLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbLoading.BackColor = System.Drawing.Color.Transparent;
            this.pbLoading.Image = ((System.Drawing.Image)(resources.GetObject("pbLoading.Image")));
            this.pbLoading.Location = new System.Drawing.Point(400, 216);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(23, 18);
            this.pbLoading.TabIndex = 147;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.ForeColor = System.Drawing.Color.Red;
            this.lblNotice.Location = new System.Drawing.Point(234, 53);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(497, 12);
            this.lblNotice.TabIndex = 154;
            this.lblNotice.Text = "提示：本轮调价已完毕，当前程序处于休眠中，请等待下一轮调价开始或手动停止本次调价。";
            this.lblNotice.Visible = false;
            // 
            // metroPanel3
            // 
            this.metroPanel3.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel3.Controls.Add(this.mbtnMore);
            this.metroPanel3.Controls.Add(this.mbtnSaveGroup);
            this.metroPanel3.Controls.Add(this.mbtnShowLeftMenu);
            this.metroPanel3.Controls.Add(this.mbtnOneKeyPlanSet);
            this.metroPanel3.Controls.Add(this.mbtnSetPricePlan);
            this.metroPanel3.Controls.Add(this.mbtnDownLoadSet);
            this.metroPanel3.Controls.Add(this.mbtnUpLoadSet);
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(6, 6);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(800, 39);
            this.metroPanel3.TabIndex = 153;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // mbtnMore
            // 
            this.mbtnMore.Location = new System.Drawing.Point(667, 8);
            this.mbtnMore.Name = "mbtnMore";
            this.mbtnMore.Size = new System.Drawing.Size(75, 23);
            this.mbtnMore.TabIndex = 11;
            this.mbtnMore.Tag = "0";
            this.mbtnMore.Text = "更多操作>>";
            this.mbtnMore.UseSelectable = true;
            this.mbtnMore.Click += new System.EventHandler(this.mbtnMore_Click);
            // 
            // mbtnSaveGroup
            // 
            this.mbtnSaveGroup.Location = new System.Drawing.Point(230, 8);
            this.mbtnSaveGroup.Name = "mbtnSaveGroup";
            this.mbtnSaveGroup.Size = new System.Drawing.Size(75, 23);
            this.mbtnSaveGroup.TabIndex = 11;
            this.mbtnSaveGroup.Text = "保存分组";
            this.mbtnSaveGroup.UseSelectable = true;
            this.mbtnSaveGroup.Click += new System.EventHandler(this.mbtnSaveGroup_Click);
            // 
            // mbtnShowLeftMenu
            // 
            this.mbtnShowLeftMenu.Location = new System.Drawing.Point(324, 8);
            this.mbtnShowLeftMenu.Name = "mbtnShowLeftMenu";
            this.mbtnShowLeftMenu.Size = new System.Drawing.Size(110, 23);
            this.mbtnShowLeftMenu.TabIndex = 11;
            this.mbtnShowLeftMenu.Text = "隐藏侧边栏";
            this.mbtnShowLeftMenu.UseSelectable = true;
            this.mbtnShowLeftMenu.Click += new System.EventHandler(this.mbtnShowLeftMenu_Click);
            // 
            // mbtnOneKeyPlanSet
            // 
            this.mbtnOneKeyPlanSet.Location = new System.Drawing.Point(121, 8);
            this.mbtnOneKeyPlanSet.Name = "mbtnOneKeyPlanSet";
            this.mbtnOneKeyPlanSet.Size = new System.Drawing.Size(90, 23);
            this.mbtnOneKeyPlanSet.TabIndex = 12;
            this.mbtnOneKeyPlanSet.Text = "一键方案设置";
            this.mbtnOneKeyPlanSet.UseSelectable = true;
            this.mbtnOneKeyPlanSet.Click += new System.EventHandler(this.mbtnOneKeyPlanSet_Click);
            // 
            // mbtnSetPricePlan
            // 
            this.mbtnSetPricePlan.Location = new System.Drawing.Point(8, 8);
            this.mbtnSetPricePlan.Name = "mbtnSetPricePlan";
            this.mbtnSetPricePlan.Size = new System.Drawing.Size(94, 23);
            this.mbtnSetPricePlan.TabIndex = 13;
            this.mbtnSetPricePlan.Text = "设置调价方案";
            this.mbtnSetPricePlan.UseSelectable = true;
            this.mbtnSetPricePlan.Click += new System.EventHandler(this.mbtnSetPricePlan_Click);
            // 
            // mbtnDownLoadSet
            // 
            this.mbtnDownLoadSet.Location = new System.Drawing.Point(560, 8);
            this.mbtnDownLoadSet.Name = "mbtnDownLoadSet";
            this.mbtnDownLoadSet.Size = new System.Drawing.Size(88, 23);
            this.mbtnDownLoadSet.TabIndex = 4;
            this.mbtnDownLoadSet.Text = "下载调价配置";
            this.mbtnDownLoadSet.UseSelectable = true;
            this.mbtnDownLoadSet.Click += new System.EventHandler(this.mbtnDownLoadSet_Click);
            // 
            // mbtnUpLoadSet
            // 
            this.mbtnUpLoadSet.Location = new System.Drawing.Point(453, 8);
            this.mbtnUpLoadSet.Name = "mbtnUpLoadSet";
            this.mbtnUpLoadSet.Size = new System.Drawing.Size(88, 23);
            this.mbtnUpLoadSet.TabIndex = 4;
            this.mbtnUpLoadSet.Text = "上传调价配置";
            this.mbtnUpLoadSet.UseSelectable = true;
            this.mbtnUpLoadSet.Click += new System.EventHandler(this.mbtnUpLoadSet_Click);
            // 
            // dgvKeywordMng
            // 
            this.dgvKeywordMng.AllowUserToAddRows = false;
            this.dgvKeywordMng.AllowUserToDeleteRows = false;
            this.dgvKeywordMng.AllowUserToOrderColumns = true;
            this.dgvKeywordMng.AllowUserToResizeRows = false;
            this.dgvKeywordMng.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvKeywordMng.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvKeywordMng.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKeywordMng.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvKeywordMng.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvKeywordMng.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.showword,
            this.newwordstat,
            this.pricingState,
            this.Leftorright,
            this.nowRank,
            this.juestmentTactics,
            this.uprank,
            this.downrank,
            this.newbid,
            this.Oldprice1,
            this.Historyprice1,
            this.newshowqstat,
            this.newwmatch,
            this.clks,
            this.paysum,
            this.avgprice,
            this.planname,
            this.unitname,
            this.updatetime,
            this.winfoid,
            this.rankReview});
            this.dgvKeywordMng.ContextMenuStrip = this.ctmsDgv;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvKeywordMng.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvKeywordMng.Location = new System.Drawing.Point(6, 68);
            this.dgvKeywordMng.Name = "dgvKeywordMng";
            this.dgvKeywordMng.RowHeadersVisible = false;
            this.dgvKeywordMng.RowTemplate.Height = 23;
            this.dgvKeywordMng.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKeywordMng.Size = new System.Drawing.Size(796, 373);
            this.dgvKeywordMng.TabIndex = 152;
            this.dgvKeywordMng.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dgvKeywordMng_CellContextMenuStripNeeded);
            this.dgvKeywordMng.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKeywordMng_CellDoubleClick);
            this.dgvKeywordMng.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvKeywordMng_ColumnHeaderMouseClick);
            this.dgvKeywordMng.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvKeywordMng_RowsRemoved);
            // 
            // check
            // 
            this.check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.check.Frozen = true;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.Width = 40;
            // 
            // showword
            // 
            this.showword.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.showword.DataPropertyName = "showword";
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.showword.DefaultCellStyle = dataGridViewCellStyle6;
            this.showword.FillWeight = 84.60237F;
            this.showword.Frozen = true;
            this.showword.HeaderText = "关键词";
            this.showword.MinimumWidth = 120;
            this.showword.Name = "showword";
            this.showword.ReadOnly = true;
            this.showword.Width = 120;
            // 
            // newwordstat
            // 
            this.newwordstat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.newwordstat.DataPropertyName = "newwordstat";
            this.newwordstat.FillWeight = 84.60237F;
            this.newwordstat.Frozen = true;
            this.newwordstat.HeaderText = "关键词状态";
            this.newwordstat.MinimumWidth = 100;
            this.newwordstat.Name = "newwordstat";
            this.newwordstat.ReadOnly = true;
            // 
            // pricingState
            // 
            this.pricingState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.pricingState.DataPropertyName = "pricingState";
            this.pricingState.Frozen = true;
            this.pricingState.HeaderText = "调价状态";
            this.pricingState.MinimumWidth = 100;
            this.pricingState.Name = "pricingState";
            this.pricingState.ReadOnly = true;
            this.pricingState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.pricingState.Width = 108;
            // 
            // Leftorright
            // 
            this.Leftorright.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Leftorright.DataPropertyName = "Leftorright";
            this.Leftorright.Frozen = true;
            this.Leftorright.HeaderText = "左/右";
            this.Leftorright.Name = "Leftorright";
            this.Leftorright.ReadOnly = true;
            this.Leftorright.Width = 50;
            // 
            // nowRank
            // 
            this.nowRank.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.nowRank.DataPropertyName = "nowRank";
            this.nowRank.FillWeight = 84.60237F;
            this.nowRank.Frozen = true;
            this.nowRank.HeaderText = "当前排位";
            this.nowRank.MinimumWidth = 100;
            this.nowRank.Name = "nowRank";
            this.nowRank.ReadOnly = true;
            // 
            // juestmentTactics
            // 
            this.juestmentTactics.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.juestmentTactics.DataPropertyName = "juestmentTactics";
            this.juestmentTactics.FillWeight = 84.60237F;
            this.juestmentTactics.HeaderText = "竞价策略";
            this.juestmentTactics.MinimumWidth = 130;
            this.juestmentTactics.Name = "juestmentTactics";
            this.juestmentTactics.ReadOnly = true;
            this.juestmentTactics.Width = 130;
            // 
            // uprank
            // 
            this.uprank.DataPropertyName = "Uprank";
            this.uprank.FillWeight = 84.60237F;
            this.uprank.HeaderText = "上一位";
            this.uprank.MinimumWidth = 82;
            this.uprank.Name = "uprank";
            this.uprank.ReadOnly = true;
            // 
            // downrank
            // 
            this.downrank.DataPropertyName = "Downrank";
            this.downrank.FillWeight = 84.60237F;
            this.downrank.HeaderText = "下一位";
            this.downrank.MinimumWidth = 82;
            this.downrank.Name = "downrank";
            this.downrank.ReadOnly = true;
            // 
            // newbid
            // 
            this.newbid.DataPropertyName = "newbid";
            dataGridViewCellStyle9.NullValue = "0.00";
            this.newbid.DefaultCellStyle = dataGridViewCellStyle9;
            this.newbid.FillWeight = 84.60237F;
            this.newbid.HeaderText = "出价";
            this.newbid.MinimumWidth = 82;
            this.newbid.Name = "newbid";
            this.newbid.ReadOnly = true;
            // 
            // Oldprice1
            // 
            this.Oldprice1.DataPropertyName = "Oldprice1";
            this.Oldprice1.FillWeight = 84.60237F;
            this.Oldprice1.HeaderText = "上一次出价";
            this.Oldprice1.MinimumWidth = 82;
            this.Oldprice1.Name = "Oldprice1";
            this.Oldprice1.ReadOnly = true;
            // 
            // Historyprice1
            // 
            this.Historyprice1.DataPropertyName = "Historyprice1";
            this.Historyprice1.FillWeight = 84.60237F;
            this.Historyprice1.HeaderText = "原价";
            this.Historyprice1.MinimumWidth = 82;
            this.Historyprice1.Name = "Historyprice1";
            this.Historyprice1.ReadOnly = true;
            // 
            // newshowqstat
            // 
            this.newshowqstat.DataPropertyName = "newshowqstat";
            this.newshowqstat.FillWeight = 84.60237F;
            this.newshowqstat.HeaderText = "质量度";
            this.newshowqstat.MinimumWidth = 100;
            this.newshowqstat.Name = "newshowqstat";
            this.newshowqstat.ReadOnly = true;
            // 
            // newwmatch
            // 
            this.newwmatch.DataPropertyName = "newwmatch";
            this.newwmatch.FillWeight = 238.5787F;
            this.newwmatch.HeaderText = "匹配";
            this.newwmatch.MinimumWidth = 100;
            this.newwmatch.Name = "newwmatch";
            this.newwmatch.ReadOnly = true;
            // 
            // clks
            // 
            this.clks.DataPropertyName = "clks";
            dataGridViewCellStyle11.NullValue = "0";
            this.clks.DefaultCellStyle = dataGridViewCellStyle11;
            this.clks.FillWeight = 84.60237F;
            this.clks.HeaderText = "点击量";
            this.clks.MinimumWidth = 70;
            this.clks.Name = "clks";
            this.clks.ReadOnly = true;
            // 
            // paysum
            // 
            this.paysum.DataPropertyName = "paysum";
            dataGridViewCellStyle12.NullValue = "0.00";
            this.paysum.DefaultCellStyle = dataGridViewCellStyle12;
            this.paysum.FillWeight = 84.60237F;
            this.paysum.HeaderText = "历史消费";
            this.paysum.MinimumWidth = 85;
            this.paysum.Name = "paysum";
            this.paysum.ReadOnly = true;
            // 
            // avgprice
            // 
            this.avgprice.DataPropertyName = "avgprice";
            dataGridViewCellStyle13.NullValue = "0.00";
            this.avgprice.DefaultCellStyle = dataGridViewCellStyle13;
            this.avgprice.HeaderText = "平均点击价格";
            this.avgprice.MinimumWidth = 85;
            this.avgprice.Name = "avgprice";
            this.avgprice.ReadOnly = true;
            // 
            // planname
            // 
            this.planname.DataPropertyName = "planname";
            this.planname.HeaderText = "所在计划";
            this.planname.MinimumWidth = 100;
            this.planname.Name = "planname";
            this.planname.ReadOnly = true;
            // 
            // unitname
            // 
            this.unitname.DataPropertyName = "unitname";
            this.unitname.HeaderText = "所在单元";
            this.unitname.MinimumWidth = 100;
            this.unitname.Name = "unitname";
            this.unitname.ReadOnly = true;
            // 
            // updatetime
            // 
            this.updatetime.DataPropertyName = "Updatetime";
            this.updatetime.HeaderText = "更新时间";
            this.updatetime.MinimumWidth = 100;
            this.updatetime.Name = "updatetime";
            this.updatetime.ReadOnly = true;
            // 
            // winfoid
            // 
            this.winfoid.DataPropertyName = "winfoid";
            this.winfoid.HeaderText = "关键词编号";
            this.winfoid.Name = "winfoid";
            this.winfoid.ReadOnly = true;
            this.winfoid.Visible = false;
            // 
            // rankReview
            // 
            this.rankReview.HeaderText = "排名预览";
            this.rankReview.MinimumWidth = 100;
            this.rankReview.Name = "rankReview";
            this.rankReview.ReadOnly = true;
            this.rankReview.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.rankReview.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.rankReview.Text = "排名预览";
            this.rankReview.UseColumnTextForLinkValue = true;
            // 
            // ctmsDgv
            // 
            this.ctmsDgv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmLookRank,
            this.tsmExportExcel});
            this.ctmsDgv.Name = "ctmsDgv";
            this.ctmsDgv.Size = new System.Drawing.Size(149, 48);
            this.ctmsDgv.Opening += new System.ComponentModel.CancelEventHandler(this.ctmsDgv_Opening);
            // 
            // tsmLookRank
            // 
            this.tsmLookRank.Name = "tsmLookRank";
            this.tsmLookRank.Size = new System.Drawing.Size(148, 22);
            this.tsmLookRank.Text = "查看百度排名";
            this.tsmLookRank.Click += new System.EventHandler(this.tsmLookRank_Click);
            // 
            // tsmExportExcel
            // 
            this.tsmExportExcel.Name = "tsmExportExcel";
            this.tsmExportExcel.Size = new System.Drawing.Size(148, 22);
            this.tsmExportExcel.Text = "导出至Excel";
            this.tsmExportExcel.Click += new System.EventHandler(this.tsmExportExcel_Click);
            // 
            // mlblCount
            // 
            this.mlblCount.AutoSize = true;
            this.mlblCount.Location = new System.Drawing.Point(69, 47);
            this.mlblCount.Name = "mlblCount";
            this.mlblCount.Size = new System.Drawing.Size(156, 19);
            this.mlblCount.TabIndex = 151;
            this.mlblCount.Text = "当前共有【0】条记录！";
            // 
            // mtcbAll
            // 
            this.mtcbAll.AutoSize = true;
            this.mtcbAll.Location = new System.Drawing.Point(14, 50);
            this.mtcbAll.Name = "mtcbAll";
            this.mtcbAll.Size = new System.Drawing.Size(47, 15);
            this.mtcbAll.TabIndex = 150;
            this.mtcbAll.Text = "全选";
            this.mtcbAll.UseSelectable = true;
            this.mtcbAll.CheckedChanged += new System.EventHandler(this.mtcbAll_CheckedChanged);
            // 
            // ckbAccurate
            // 
            this.ckbAccurate.AutoSize = true;
            this.ckbAccurate.Location = new System.Drawing.Point(419, 16);
            this.ckbAccurate.Name = "ckbAccurate";
            this.ckbAccurate.Size = new System.Drawing.Size(71, 15);
            this.ckbAccurate.TabIndex = 5;
            this.ckbAccurate.Text = "精确查询";
            this.ckbAccurate.UseSelectable = true;
            // 
            // mbtnAdvanced
            // 
            this.mbtnAdvanced.Location = new System.Drawing.Point(496, 10);
            this.mbtnAdvanced.Name = "mbtnAdvanced";
            this.mbtnAdvanced.Size = new System.Drawing.Size(76, 28);
            this.mbtnAdvanced.TabIndex = 4;
            this.mbtnAdvanced.Text = "高  级";
            this.mbtnAdvanced.UseSelectable = true;
            this.mbtnAdvanced.Click += new System.EventHandler(this.mbtnAdvanced_Click);
            // 
            // btnSeach
            // 
            this.btnSeach.Location = new System.Drawing.Point(332, 9);
            this.btnSeach.Name = "btnSeach";
            this.btnSeach.Size = new System.Drawing.Size(75, 28);
            this.btnSeach.TabIndex = 4;
            this.btnSeach.Text = "搜  索";
            this.btnSeach.UseSelectable = true;
            this.btnSeach.Click += new System.EventHandler(this.btnSeach_Click);
            // 
            // txtSeach
            // 
            this.txtSeach.Location = new System.Drawing.Point(181, 11);
            this.txtSeach.MaxLength = 32767;
            this.txtSeach.Name = "txtSeach";
            this.txtSeach.PasswordChar = '\0';
            this.txtSeach.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSeach.SelectedText = "";
            this.txtSeach.Size = new System.Drawing.Size(135, 23);
            this.txtSeach.TabIndex = 3;
            this.txtSeach.UseSelectable = true;
            // 
            // cmbPlanFilter
            // 
            this.cmbPlanFilter.FormattingEnabled = true;
            this.cmbPlanFilter.ItemHeight = 23;
            this.cmbPlanFilter.Items.AddRange(new object[] {
            "列出全部词",
            "已设方案关键词",
            "未设方案关键词"});
            this.cmbPlanFilter.Location = new System.Drawing.Point(5, 9);
            this.cmbPlanFilter.Name = "cmbPlanFilter";
            this.cmbPlanFilter.Size = new System.Drawing.Size(164, 29);
            this.cmbPlanFilter.TabIndex = 2;
            this.cmbPlanFilter.UseSelectable = true;
            // 
            // splitCtLeftRight
            // 
            this.splitCtLeftRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitCtLeftRight.BackColor = System.Drawing.Color.White;
            this.splitCtLeftRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitCtLeftRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitCtLeftRight.Location = new System.Drawing.Point(3, 3);
            this.splitCtLeftRight.Name = "splitCtLeftRight";
            // 
            // splitCtLeftRight.Panel1
            // 
            this.splitCtLeftRight.Panel1.Controls.Add(this.pbox1);
            this.splitCtLeftRight.Panel1.Controls.Add(this.mtoolBox);
            this.splitCtLeftRight.Panel1.Controls.Add(this.mbtnStart);
            this.splitCtLeftRight.Panel1.Controls.Add(this.mbtnStop);
            // 
            // splitCtLeftRight.Panel2
            // 
            this.splitCtLeftRight.Panel2.Controls.Add(this.mpanelDgv);
            this.splitCtLeftRight.Size = new System.Drawing.Size(1008, 536);
            this.splitCtLeftRight.SplitterDistance = 193;
            this.splitCtLeftRight.SplitterWidth = 2;
            this.splitCtLeftRight.TabIndex = 11;
            // 
            // pbox1
            // 
            this.pbox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbox1.BackColor = System.Drawing.Color.Transparent;
            this.pbox1.Image = ((System.Drawing.Image)(resources.GetObject("pbox1.Image")));
            this.pbox1.Location = new System.Drawing.Point(72, 286);
            this.pbox1.Name = "pbox1";
            this.pbox1.Size = new System.Drawing.Size(23, 18);
            this.pbox1.TabIndex = 148;
            this.pbox1.TabStop = false;
            this.pbox1.Visible = false;
            // 
            // mtoolBox
            // 
            this.mtoolBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mtoolBox.BackColor = System.Drawing.Color.White;
            this.mtoolBox.BorderColor = System.Drawing.Color.DeepSkyBlue;
            metroToolBoxCategory3.ImageIndex = 0;
            metroToolBoxCategory3.IsOpen = true;
            metroToolBoxCategory3.Name = "用户账户";
            metroToolBoxCategory3.Parent = null;
            metroToolBoxCategory3.SelectValue = null;
            metroToolBoxCategory2.ImageIndex = 0;
            metroToolBoxCategory2.IsOpen = false;
            metroToolBoxCategory2.Name = "监控文件夹";
            metroToolBoxCategory2.Parent = null;
            metroToolBoxCategory2.SelectValue = null;
            metroToolBoxCategory1.ImageIndex = 0;
            metroToolBoxCategory1.IsOpen = false;
            metroToolBoxCategory1.Name = "分组管理";
            metroToolBoxCategory1.Parent = null;
            metroToolBoxCategory1.SelectValue = null;
            this.mtoolBox.Categories.Add(metroToolBoxCategory3);
            this.mtoolBox.Categories.Add(metroToolBoxCategory2);
            this.mtoolBox.Categories.Add(metroToolBoxCategory1);
            this.mtoolBox.CategoryBackColor = System.Drawing.Color.WhiteSmoke;
            this.mtoolBox.Location = new System.Drawing.Point(3, 104);
            this.mtoolBox.Margin = new System.Windows.Forms.Padding(0);
            this.mtoolBox.Name = "mtoolBox";
            this.mtoolBox.Size = new System.Drawing.Size(183, 427);
            this.mtoolBox.TabIndex = 9;
            this.mtoolBox.Text = "metroToolBox1";
            this.mtoolBox.Click += new System.EventHandler(this.mtoolBox_Click);
            // 
            // mbtnStart
            // 
            this.mbtnStart.Location = new System.Drawing.Point(5, 12);
            this.mbtnStart.Name = "mbtnStart";
            this.mbtnStart.Size = new System.Drawing.Size(183, 39);
            this.mbtnStart.TabIndex = 8;
            this.mbtnStart.Text = "开始调价";
            this.mbtnStart.UseSelectable = true;
            this.mbtnStart.Click += new System.EventHandler(this.mbtnStart_Click);
            // 
            // mbtnStop
            // 
            this.mbtnStop.Enabled = false;
            this.mbtnStop.Location = new System.Drawing.Point(5, 53);
            this.mbtnStop.Name = "mbtnStop";
            this.mbtnStop.Size = new System.Drawing.Size(183, 39);
            this.mbtnStop.TabIndex = 7;
            this.mbtnStop.Text = "停止调价";
            this.mbtnStop.UseSelectable = true;
            this.mbtnStop.Click += new System.EventHandler(this.mbtnStop_Click);
            // 
            // SmartPricingUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitCtLeftRight);
            this.Name = "SmartPricingUc";
            this.Size = new System.Drawing.Size(1014, 600);
            this.Load += new System.EventHandler(this.SmartPricingUc_Load);
            this.ctmsMore.ResumeLayout(false);
            this.mpanelDgv.ResumeLayout(false);
            this.mpanelDgv.PerformLayout();
            this.splitCtUpDown.Panel1.ResumeLayout(false);
            this.splitCtUpDown.Panel1.PerformLayout();
            this.splitCtUpDown.Panel2.ResumeLayout(false);
            this.splitCtUpDown.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCtUpDown)).EndInit();
            this.splitCtUpDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.metroPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeywordMng)).EndInit();
            this.ctmsDgv.ResumeLayout(false);
            this.splitCtLeftRight.Panel1.ResumeLayout(false);
            this.splitCtLeftRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCtLeftRight)).EndInit();
            this.splitCtLeftRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
