namespace BaiduHelperV2.SpreadCenter
{
    partial class EditPlanInfo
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPlanInfo));
            this.planname = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.planpausestat1 = new MetroFramework.Controls.MetroRadioButton();
            this.pausestat0 = new MetroFramework.Controls.MetroRadioButton();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.mtxtBudget = new MetroFramework.Controls.MetroTextBox();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.qrstat1 = new MetroFramework.Controls.MetroRadioButton();
            this.qrstat0 = new MetroFramework.Controls.MetroRadioButton();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.showprob2 = new MetroFramework.Controls.MetroRadioButton();
            this.showprob1 = new MetroFramework.Controls.MetroRadioButton();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // planname
            // 
            this.planname.Location = new System.Drawing.Point(27, 82);
            this.planname.MaxLength = 30;
            this.planname.Name = "planname";
            this.planname.PasswordChar = '\0';
            this.planname.PromptText = "请输入计划名称";
            this.planname.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.planname.SelectedText = "";
            this.planname.Size = new System.Drawing.Size(309, 23);
            this.planname.TabIndex = 1;
            this.planname.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(23, 60);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(79, 19);
            this.metroLabel1.TabIndex = 1;
            this.metroLabel1.Text = "计划名称：";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(23, 117);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(68, 19);
            this.metroLabel2.TabIndex = 2;
            this.metroLabel2.Text = "是否暂停:";
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.planpausestat1);
            this.metroPanel1.Controls.Add(this.pausestat0);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(27, 139);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(309, 42);
            this.metroPanel1.TabIndex = 3;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // planpausestat1
            // 
            this.planpausestat1.AutoSize = true;
            this.planpausestat1.Location = new System.Drawing.Point(175, 14);
            this.planpausestat1.Name = "planpausestat1";
            this.planpausestat1.Size = new System.Drawing.Size(47, 15);
            this.planpausestat1.TabIndex = 3;
            this.planpausestat1.Text = "暂停";
            this.planpausestat1.UseSelectable = true;
            // 
            // pausestat0
            // 
            this.pausestat0.AutoSize = true;
            this.pausestat0.Location = new System.Drawing.Point(17, 14);
            this.pausestat0.Name = "pausestat0";
            this.pausestat0.Size = new System.Drawing.Size(47, 15);
            this.pausestat0.TabIndex = 2;
            this.pausestat0.Text = "启动";
            this.pausestat0.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(23, 193);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(68, 19);
            this.metroLabel3.TabIndex = 4;
            this.metroLabel3.Text = "每日预算:";
            // 
            // mtxtBudget
            // 
            this.mtxtBudget.Location = new System.Drawing.Point(27, 215);
            this.mtxtBudget.MaxLength = 32767;
            this.mtxtBudget.Name = "mtxtBudget";
            this.mtxtBudget.PasswordChar = '\0';
            this.mtxtBudget.PromptText = "默认为不限定";
            this.mtxtBudget.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtBudget.SelectedText = "";
            this.mtxtBudget.Size = new System.Drawing.Size(309, 23);
            this.mtxtBudget.TabIndex = 4;
            this.mtxtBudget.UseSelectable = true;
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.qrstat1);
            this.metroPanel2.Controls.Add(this.qrstat0);
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(27, 269);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(309, 42);
            this.metroPanel2.TabIndex = 7;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // qrstat1
            // 
            this.qrstat1.AutoSize = true;
            this.qrstat1.Location = new System.Drawing.Point(175, 14);
            this.qrstat1.Name = "qrstat1";
            this.qrstat1.Size = new System.Drawing.Size(47, 15);
            this.qrstat1.TabIndex = 6;
            this.qrstat1.Text = "关闭";
            this.qrstat1.UseSelectable = true;
            // 
            // qrstat0
            // 
            this.qrstat0.AutoSize = true;
            this.qrstat0.Location = new System.Drawing.Point(17, 14);
            this.qrstat0.Name = "qrstat0";
            this.qrstat0.Size = new System.Drawing.Size(47, 15);
            this.qrstat0.TabIndex = 5;
            this.qrstat0.Text = "开启";
            this.qrstat0.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(23, 247);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(96, 19);
            this.metroLabel4.TabIndex = 6;
            this.metroLabel4.Text = "搜索意图定位:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(135, 400);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.UseSelectable = true;
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.showprob2);
            this.metroPanel3.Controls.Add(this.showprob1);
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(27, 341);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(309, 42);
            this.metroPanel3.TabIndex = 10;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // showprob2
            // 
            this.showprob2.AutoSize = true;
            this.showprob2.Location = new System.Drawing.Point(175, 14);
            this.showprob2.Name = "showprob2";
            this.showprob2.Size = new System.Drawing.Size(47, 15);
            this.showprob2.TabIndex = 8;
            this.showprob2.Text = "轮替";
            this.showprob2.UseSelectable = true;
            // 
            // showprob1
            // 
            this.showprob1.AutoSize = true;
            this.showprob1.Location = new System.Drawing.Point(17, 14);
            this.showprob1.Name = "showprob1";
            this.showprob1.Size = new System.Drawing.Size(47, 15);
            this.showprob1.TabIndex = 7;
            this.showprob1.Text = "优选";
            this.showprob1.UseSelectable = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(23, 319);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(96, 19);
            this.metroLabel5.TabIndex = 9;
            this.metroLabel5.Text = "创意展现方式:";
            // 
            // EditPlanInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 431);
            this.Controls.Add(this.metroPanel3);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.metroPanel2);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.mtxtBudget);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.planname);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPlanInfo";
            this.Resizable = false;
            this.Text = "编辑计划信息";
            this.Load += new System.EventHandler(this.EditPlanInfo_Load);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel2.PerformLayout();
            this.metroPanel3.ResumeLayout(false);
            this.metroPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroTextBox planname;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroRadioButton pausestat0;
        private MetroFramework.Controls.MetroRadioButton planpausestat1;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroTextBox mtxtBudget;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroRadioButton qrstat1;
        private MetroFramework.Controls.MetroRadioButton qrstat0;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroButton btnOK;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroRadioButton showprob2;
        private MetroFramework.Controls.MetroRadioButton showprob1;
        private MetroFramework.Controls.MetroLabel metroLabel5;
    }
}
