namespace BaiduHelperV2
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.mtcMain = new MetroFramework.Controls.MetroTabControl();
            this.mtpHome = new MetroFramework.Controls.MetroTabPage();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.lklNotice = new System.Windows.Forms.LinkLabel();
            this.mbtnIntelligentCueing = new MetroFramework.Controls.MetroButton();
            this.mbtnLogOff = new MetroFramework.Controls.MetroButton();
            this.mbtnDefenseSet = new MetroFramework.Controls.MetroButton();
            this.mbtnPriceChart = new MetroFramework.Controls.MetroButton();
            this.btnJustMent = new MetroFramework.Controls.MetroButton();
            this.mbtnEstimationTool = new MetroFramework.Controls.MetroButton();
            this.btnRivalExcavation = new MetroFramework.Controls.MetroButton();
            this.mbAdjustthelog = new MetroFramework.Controls.MetroButton();
            this.mbtnCreativeAssistant = new MetroFramework.Controls.MetroButton();
            this.btnFeedback = new MetroFramework.Controls.MetroButton();
            this.btnSetup = new MetroFramework.Controls.MetroButton();
            this.mbtnSynchronousAccount = new MetroFramework.Controls.MetroButton();
            this.mtpKeyWord = new MetroFramework.Controls.MetroTabPage();
            this.mtpSpite = new MetroFramework.Controls.MetroTabPage();
            this.mtpRivalExcavation = new MetroFramework.Controls.MetroTabPage();
            this.mtpIdeas = new MetroFramework.Controls.MetroTabPage();
            this.mtpPlan = new MetroFramework.Controls.MetroTabPage();
            this.mtpUnit = new MetroFramework.Controls.MetroTabPage();
            this.mtpGuard = new MetroFramework.Controls.MetroTabPage();
            this.mtpAdditionalCreative = new MetroFramework.Controls.MetroTabPage();
            this.mtpAbout = new MetroFramework.Controls.MetroTabPage();
            this.timerZntj = new System.Windows.Forms.Timer(this.components);
            this.zgIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示主页面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerWzjc = new System.Windows.Forms.Timer(this.components);
            this.timerWz = new System.Windows.Forms.Timer(this.components);
            this.mtcMain.SuspendLayout();
            this.mtpHome.SuspendLayout();
            this.cms.SuspendLayout();
            this.SuspendLayout();
            // 
            // mtcMain
            // 
            this.mtcMain.Controls.Add(this.mtpHome);
            this.mtcMain.Controls.Add(this.mtpKeyWord);
            this.mtcMain.Controls.Add(this.mtpSpite);
            this.mtcMain.Controls.Add(this.mtpRivalExcavation);
            this.mtcMain.Controls.Add(this.mtpIdeas);
            this.mtcMain.Controls.Add(this.mtpPlan);
            this.mtcMain.Controls.Add(this.mtpUnit);
            this.mtcMain.Controls.Add(this.mtpGuard);
            this.mtcMain.Controls.Add(this.mtpAdditionalCreative);
            this.mtcMain.Controls.Add(this.mtpAbout);
            this.mtcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtcMain.Location = new System.Drawing.Point(20, 30);
            this.mtcMain.Name = "mtcMain";
            this.mtcMain.SelectedIndex = 0;
            this.mtcMain.Size = new System.Drawing.Size(1022, 593);
            this.mtcMain.TabIndex = 1;
            this.mtcMain.UseSelectable = true;
            // 
            // mtpHome
            // 
            this.mtpHome.Controls.Add(this.metroLabel1);
            this.mtpHome.Controls.Add(this.lklNotice);
            this.mtpHome.Controls.Add(this.mbtnIntelligentCueing);
            this.mtpHome.Controls.Add(this.mbtnLogOff);
            this.mtpHome.Controls.Add(this.mbtnDefenseSet);
            this.mtpHome.Controls.Add(this.mbtnPriceChart);
            this.mtpHome.Controls.Add(this.btnJustMent);
            this.mtpHome.Controls.Add(this.mbtnEstimationTool);
            this.mtpHome.Controls.Add(this.btnRivalExcavation);
            this.mtpHome.Controls.Add(this.mbAdjustthelog);
            this.mtpHome.Controls.Add(this.mbtnCreativeAssistant);
            this.mtpHome.Controls.Add(this.btnFeedback);
            this.mtpHome.Controls.Add(this.btnSetup);
            this.mtpHome.Controls.Add(this.mbtnSynchronousAccount);
            this.mtpHome.HorizontalScrollbarBarColor = true;
            this.mtpHome.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpHome.HorizontalScrollbarSize = 10;
            this.mtpHome.Location = new System.Drawing.Point(4, 36);
            this.mtpHome.Name = "mtpHome";
            this.mtpHome.Size = new System.Drawing.Size(1014, 553);
            this.mtpHome.TabIndex = 0;
            this.mtpHome.Text = "主页";
            this.mtpHome.VerticalScrollbarBarColor = true;
            this.mtpHome.VerticalScrollbarHighlightOnWheel = false;
            this.mtpHome.VerticalScrollbarSize = 10;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel1.ForeColor = System.Drawing.Color.Red;
            this.metroLabel1.Location = new System.Drawing.Point(534, 515);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(448, 19);
            this.metroLabel1.TabIndex = 25;
            this.metroLabel1.Text = " 恭喜您，已经可以永久免费试用紫光云助手，我们竭诚为您服务！";
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // lklNotice
            // 
            this.lklNotice.AutoSize = true;
            this.lklNotice.BackColor = System.Drawing.Color.Transparent;
            this.lklNotice.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.lklNotice.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklNotice.LinkColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lklNotice.Location = new System.Drawing.Point(30, 515);
            this.lklNotice.Name = "lklNotice";
            this.lklNotice.Size = new System.Drawing.Size(343, 14);
            this.lklNotice.TabIndex = 24;
            this.lklNotice.TabStop = true;
            this.lklNotice.Text = "低价折扣承接各行各业百度竞价开户，充值还有返点！";
            this.lklNotice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklNotice_LinkClicked);
            // 
            // mbtnIntelligentCueing
            // 
            this.mbtnIntelligentCueing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mbtnIntelligentCueing.BackgroundImage")));
            this.mbtnIntelligentCueing.Location = new System.Drawing.Point(571, 151);
            this.mbtnIntelligentCueing.Name = "mbtnIntelligentCueing";
            this.mbtnIntelligentCueing.Size = new System.Drawing.Size(181, 97);
            this.mbtnIntelligentCueing.TabIndex = 21;
            this.mbtnIntelligentCueing.UseSelectable = true;
            // 
            // mbtnLogOff
            // 
            this.mbtnLogOff.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mbtnLogOff.BackgroundImage")));
            this.mbtnLogOff.Location = new System.Drawing.Point(764, 375);
            this.mbtnLogOff.Name = "mbtnLogOff";
            this.mbtnLogOff.Size = new System.Drawing.Size(207, 97);
            this.mbtnLogOff.TabIndex = 20;
            this.mbtnLogOff.UseSelectable = true;
            // 
            // mbtnDefenseSet
            // 
            this.mbtnDefenseSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mbtnDefenseSet.BackgroundImage")));
            this.mbtnDefenseSet.Location = new System.Drawing.Point(763, 151);
            this.mbtnDefenseSet.Name = "mbtnDefenseSet";
            this.mbtnDefenseSet.Size = new System.Drawing.Size(207, 97);
            this.mbtnDefenseSet.TabIndex = 18;
            this.mbtnDefenseSet.UseSelectable = true;
            // 
            // mbtnPriceChart
            // 
            this.mbtnPriceChart.BackColor = System.Drawing.Color.Salmon;
            this.mbtnPriceChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mbtnPriceChart.BackgroundImage")));
            this.mbtnPriceChart.Location = new System.Drawing.Point(764, 261);
            this.mbtnPriceChart.Name = "mbtnPriceChart";
            this.mbtnPriceChart.Size = new System.Drawing.Size(207, 97);
            this.mbtnPriceChart.TabIndex = 17;
            this.mbtnPriceChart.UseSelectable = true;
            // 
            // btnJustMent
            // 
            this.btnJustMent.BackColor = System.Drawing.Color.Salmon;
            this.btnJustMent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnJustMent.BackgroundImage")));
            this.btnJustMent.Location = new System.Drawing.Point(399, 261);
            this.btnJustMent.Name = "btnJustMent";
            this.btnJustMent.Size = new System.Drawing.Size(353, 211);
            this.btnJustMent.TabIndex = 17;
            this.btnJustMent.UseSelectable = true;
            // 
            // mbtnEstimationTool
            // 
            this.mbtnEstimationTool.BackColor = System.Drawing.Color.Salmon;
            this.mbtnEstimationTool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mbtnEstimationTool.BackgroundImage")));
            this.mbtnEstimationTool.Location = new System.Drawing.Point(33, 372);
            this.mbtnEstimationTool.Name = "mbtnEstimationTool";
            this.mbtnEstimationTool.Size = new System.Drawing.Size(352, 100);
            this.mbtnEstimationTool.TabIndex = 19;
            this.mbtnEstimationTool.UseSelectable = true;
            // 
            // btnRivalExcavation
            // 
            this.btnRivalExcavation.BackColor = System.Drawing.Color.Salmon;
            this.btnRivalExcavation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRivalExcavation.BackgroundImage")));
            this.btnRivalExcavation.Location = new System.Drawing.Point(33, 261);
            this.btnRivalExcavation.Name = "btnRivalExcavation";
            this.btnRivalExcavation.Size = new System.Drawing.Size(352, 100);
            this.btnRivalExcavation.TabIndex = 17;
            this.btnRivalExcavation.UseSelectable = true;
            // 
            // mbAdjustthelog
            // 
            this.mbAdjustthelog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mbAdjustthelog.BackgroundImage")));
            this.mbAdjustthelog.Location = new System.Drawing.Point(399, 151);
            this.mbAdjustthelog.Name = "mbAdjustthelog";
            this.mbAdjustthelog.Size = new System.Drawing.Size(161, 97);
            this.mbAdjustthelog.TabIndex = 17;
            this.mbAdjustthelog.UseSelectable = true;
            // 
            // mbtnCreativeAssistant
            // 
            this.mbtnCreativeAssistant.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mbtnCreativeAssistant.BackgroundImage")));
            this.mbtnCreativeAssistant.Location = new System.Drawing.Point(763, 34);
            this.mbtnCreativeAssistant.Name = "mbtnCreativeAssistant";
            this.mbtnCreativeAssistant.Size = new System.Drawing.Size(206, 107);
            this.mbtnCreativeAssistant.TabIndex = 16;
            this.mbtnCreativeAssistant.UseSelectable = true;
            // 
            // btnFeedback
            // 
            this.btnFeedback.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFeedback.BackgroundImage")));
            this.btnFeedback.Location = new System.Drawing.Point(571, 34);
            this.btnFeedback.Name = "btnFeedback";
            this.btnFeedback.Size = new System.Drawing.Size(181, 107);
            this.btnFeedback.TabIndex = 2;
            this.btnFeedback.UseSelectable = true;
            // 
            // btnSetup
            // 
            this.btnSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetup.BackgroundImage")));
            this.btnSetup.Location = new System.Drawing.Point(399, 34);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(161, 107);
            this.btnSetup.TabIndex = 3;
            this.btnSetup.UseSelectable = true;
            // 
            // mbtnSynchronousAccount
            // 
            this.mbtnSynchronousAccount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mbtnSynchronousAccount.BackgroundImage")));
            this.mbtnSynchronousAccount.Location = new System.Drawing.Point(33, 34);
            this.mbtnSynchronousAccount.Name = "mbtnSynchronousAccount";
            this.mbtnSynchronousAccount.Size = new System.Drawing.Size(352, 214);
            this.mbtnSynchronousAccount.TabIndex = 2;
            this.mbtnSynchronousAccount.UseSelectable = true;
            // 
            // mtpKeyWord
            // 
            this.mtpKeyWord.HorizontalScrollbarBarColor = true;
            this.mtpKeyWord.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpKeyWord.HorizontalScrollbarSize = 10;
            this.mtpKeyWord.Location = new System.Drawing.Point(4, 36);
            this.mtpKeyWord.Name = "mtpKeyWord";
            this.mtpKeyWord.Size = new System.Drawing.Size(1014, 553);
            this.mtpKeyWord.TabIndex = 4;
            this.mtpKeyWord.Text = "关键词";
            this.mtpKeyWord.VerticalScrollbarBarColor = true;
            this.mtpKeyWord.VerticalScrollbarHighlightOnWheel = false;
            this.mtpKeyWord.VerticalScrollbarSize = 10;
            // 
            // mtpSpite
            // 
            this.mtpSpite.HorizontalScrollbarBarColor = true;
            this.mtpSpite.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpSpite.HorizontalScrollbarSize = 10;
            this.mtpSpite.Location = new System.Drawing.Point(4, 36);
            this.mtpSpite.Name = "mtpSpite";
            this.mtpSpite.Size = new System.Drawing.Size(1014, 553);
            this.mtpSpite.TabIndex = 7;
            this.mtpSpite.Text = "搜索卫士";
            this.mtpSpite.VerticalScrollbarBarColor = true;
            this.mtpSpite.VerticalScrollbarHighlightOnWheel = false;
            this.mtpSpite.VerticalScrollbarSize = 10;
            // 
            // mtpRivalExcavation
            // 
            this.mtpRivalExcavation.HorizontalScrollbarBarColor = true;
            this.mtpRivalExcavation.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpRivalExcavation.HorizontalScrollbarSize = 10;
            this.mtpRivalExcavation.Location = new System.Drawing.Point(4, 36);
            this.mtpRivalExcavation.Name = "mtpRivalExcavation";
            this.mtpRivalExcavation.Size = new System.Drawing.Size(1014, 553);
            this.mtpRivalExcavation.TabIndex = 3;
            this.mtpRivalExcavation.Text = "对手挖掘";
            this.mtpRivalExcavation.VerticalScrollbarBarColor = true;
            this.mtpRivalExcavation.VerticalScrollbarHighlightOnWheel = false;
            this.mtpRivalExcavation.VerticalScrollbarSize = 10;
            // 
            // mtpIdeas
            // 
            this.mtpIdeas.HorizontalScrollbarBarColor = true;
            this.mtpIdeas.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpIdeas.HorizontalScrollbarSize = 10;
            this.mtpIdeas.Location = new System.Drawing.Point(4, 36);
            this.mtpIdeas.Name = "mtpIdeas";
            this.mtpIdeas.Size = new System.Drawing.Size(1014, 553);
            this.mtpIdeas.TabIndex = 5;
            this.mtpIdeas.Text = "创意";
            this.mtpIdeas.VerticalScrollbarBarColor = true;
            this.mtpIdeas.VerticalScrollbarHighlightOnWheel = false;
            this.mtpIdeas.VerticalScrollbarSize = 10;
            // 
            // mtpPlan
            // 
            this.mtpPlan.HorizontalScrollbarBarColor = true;
            this.mtpPlan.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpPlan.HorizontalScrollbarSize = 10;
            this.mtpPlan.Location = new System.Drawing.Point(4, 36);
            this.mtpPlan.Name = "mtpPlan";
            this.mtpPlan.Size = new System.Drawing.Size(1014, 553);
            this.mtpPlan.TabIndex = 1;
            this.mtpPlan.Text = "推广计划";
            this.mtpPlan.VerticalScrollbarBarColor = true;
            this.mtpPlan.VerticalScrollbarHighlightOnWheel = false;
            this.mtpPlan.VerticalScrollbarSize = 10;
            // 
            // mtpUnit
            // 
            this.mtpUnit.HorizontalScrollbarBarColor = true;
            this.mtpUnit.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpUnit.HorizontalScrollbarSize = 10;
            this.mtpUnit.Location = new System.Drawing.Point(4, 36);
            this.mtpUnit.Name = "mtpUnit";
            this.mtpUnit.Size = new System.Drawing.Size(1014, 553);
            this.mtpUnit.TabIndex = 9;
            this.mtpUnit.Text = "推广单元";
            this.mtpUnit.VerticalScrollbarBarColor = true;
            this.mtpUnit.VerticalScrollbarHighlightOnWheel = false;
            this.mtpUnit.VerticalScrollbarSize = 10;
            // 
            // mtpGuard
            // 
            this.mtpGuard.HorizontalScrollbarBarColor = true;
            this.mtpGuard.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpGuard.HorizontalScrollbarSize = 10;
            this.mtpGuard.Location = new System.Drawing.Point(4, 36);
            this.mtpGuard.Name = "mtpGuard";
            this.mtpGuard.Size = new System.Drawing.Size(1014, 553);
            this.mtpGuard.TabIndex = 9;
            this.mtpGuard.Text = "监控文件夹";
            this.mtpGuard.UseCustomBackColor = true;
            this.mtpGuard.UseStyleColors = true;
            this.mtpGuard.UseVisualStyleBackColor = true;
            this.mtpGuard.VerticalScrollbarBarColor = true;
            this.mtpGuard.VerticalScrollbarHighlightOnWheel = false;
            this.mtpGuard.VerticalScrollbarSize = 10;
            // 
            // mtpAdditionalCreative
            // 
            this.mtpAdditionalCreative.HorizontalScrollbarBarColor = true;
            this.mtpAdditionalCreative.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpAdditionalCreative.HorizontalScrollbarSize = 10;
            this.mtpAdditionalCreative.Location = new System.Drawing.Point(4, 36);
            this.mtpAdditionalCreative.Name = "mtpAdditionalCreative";
            this.mtpAdditionalCreative.Size = new System.Drawing.Size(1014, 553);
            this.mtpAdditionalCreative.TabIndex = 2;
            this.mtpAdditionalCreative.Text = "附加创意";
            this.mtpAdditionalCreative.VerticalScrollbarBarColor = true;
            this.mtpAdditionalCreative.VerticalScrollbarHighlightOnWheel = false;
            this.mtpAdditionalCreative.VerticalScrollbarSize = 10;
            // 
            // mtpAbout
            // 
            this.mtpAbout.BackColor = System.Drawing.Color.White;
            this.mtpAbout.HorizontalScrollbarBarColor = true;
            this.mtpAbout.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpAbout.HorizontalScrollbarSize = 10;
            this.mtpAbout.Location = new System.Drawing.Point(4, 36);
            this.mtpAbout.Name = "mtpAbout";
            this.mtpAbout.Size = new System.Drawing.Size(1014, 553);
            this.mtpAbout.TabIndex = 10;
            this.mtpAbout.Text = "关于我们";
            this.mtpAbout.VerticalScrollbarBarColor = true;
            this.mtpAbout.VerticalScrollbarHighlightOnWheel = false;
            this.mtpAbout.VerticalScrollbarSize = 10;
            // 
            // timerZntj
            // 
            this.timerZntj.Interval = 10000;
            this.timerZntj.Tick += new System.EventHandler(this.timerZntj_Tick);
            // 
            // zgIcon
            // 
            this.zgIcon.ContextMenuStrip = this.cms;
            this.zgIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("zgIcon.Icon")));
            this.zgIcon.Text = "紫光云助手";
            this.zgIcon.Visible = true;
            // 
            // cms
            // 
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示主页面ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(137, 48);
            // 
            // 显示主页面ToolStripMenuItem
            // 
            this.显示主页面ToolStripMenuItem.Name = "显示主页面ToolStripMenuItem";
            this.显示主页面ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.显示主页面ToolStripMenuItem.Text = "显示主页面";
            this.显示主页面ToolStripMenuItem.Click += new System.EventHandler(this.zgIcon_DoubleClick);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // timerWzjc
            // 
            this.timerWzjc.Interval = 1000;
            this.timerWzjc.Tick += new System.EventHandler(this.timerWzjc_Tick);
            // 
            // timerWz
            // 
            this.timerWz.Interval = 30000;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1062, 643);
            this.Controls.Add(this.mtcMain);
            this.DisplayHeader = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
            this.Resizable = false;
            this.Text = "紫光云助手";
            this.Load += new System.EventHandler(this.Main_Load);
            this.mtcMain.ResumeLayout(false);
            this.mtpHome.ResumeLayout(false);
            this.mtpHome.PerformLayout();
            this.cms.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTabControl mtcMain;
        private MetroFramework.Controls.MetroTabPage mtpHome;
        private MetroFramework.Controls.MetroTabPage mtpKeyWord;
        private MetroFramework.Controls.MetroButton btnSetup;
        private MetroFramework.Controls.MetroButton mbtnSynchronousAccount;
        private MetroFramework.Controls.MetroTabPage mtpSpite;
        private MetroFramework.Controls.MetroTabPage mtpRivalExcavation;
        private MetroFramework.Controls.MetroTabPage mtpPlan;
        private MetroFramework.Controls.MetroTabPage mtpIdeas;
        private MetroFramework.Controls.MetroButton btnFeedback;
        private MetroFramework.Controls.MetroTabPage mtpGuard;
        private MetroFramework.Controls.MetroTabPage mtpUnit;
        private MetroFramework.Controls.MetroButton mbtnCreativeAssistant;
        private MetroFramework.Controls.MetroTabPage mtpAbout;
        private MetroFramework.Controls.MetroTabPage mtpAdditionalCreative;
        private MetroFramework.Controls.MetroButton mbAdjustthelog;
        private System.Windows.Forms.NotifyIcon zgIcon;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem 显示主页面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private MetroFramework.Controls.MetroButton btnRivalExcavation;
        private MetroFramework.Controls.MetroButton mbtnDefenseSet;
        private MetroFramework.Controls.MetroButton mbtnEstimationTool;
        private MetroFramework.Controls.MetroButton btnJustMent;
        private MetroFramework.Controls.MetroButton mbtnLogOff;
        private MetroFramework.Controls.MetroButton mbtnPriceChart;
        public System.Windows.Forms.Timer timerWzjc;
        public System.Windows.Forms.Timer timerWz;
        private MetroFramework.Controls.MetroButton mbtnIntelligentCueing;
        private System.Windows.Forms.LinkLabel lklNotice;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        public System.Windows.Forms.Timer timerZntj;
    }
}
