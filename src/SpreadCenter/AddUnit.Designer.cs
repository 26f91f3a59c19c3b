namespace BaiduHelperV2.SpreadCenter
{
    partial class AddUnit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddUnit));
            this.cbplan = new MetroFramework.Controls.MetroComboBox();
            this.txtunitName = new MetroFramework.Controls.MetroTextBox();
            this.txtunitbid = new MetroFramework.Controls.MetroTextBox();
            this.btnOk = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // cbplan
            // 
            this.cbplan.DisplayMember = "planname";
            this.cbplan.DropDownHeight = 150;
            this.cbplan.FormattingEnabled = true;
            this.cbplan.IntegralHeight = false;
            this.cbplan.ItemHeight = 23;
            this.cbplan.Location = new System.Drawing.Point(23, 63);
            this.cbplan.Name = "cbplan";
            this.cbplan.PromptText = "请选择推广计划";
            this.cbplan.Size = new System.Drawing.Size(254, 29);
            this.cbplan.TabIndex = 1;
            this.cbplan.UseSelectable = true;
            this.cbplan.ValueMember = "planid";
            // 
            // txtunitName
            // 
            this.txtunitName.Location = new System.Drawing.Point(23, 113);
            this.txtunitName.MaxLength = 30;
            this.txtunitName.Name = "txtunitName";
            this.txtunitName.PasswordChar = '\0';
            this.txtunitName.PromptText = "请输入单元名称";
            this.txtunitName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtunitName.SelectedText = "";
            this.txtunitName.Size = new System.Drawing.Size(254, 23);
            this.txtunitName.TabIndex = 2;
            this.txtunitName.UseSelectable = true;
            // 
            // txtunitbid
            // 
            this.txtunitbid.Location = new System.Drawing.Point(23, 154);
            this.txtunitbid.MaxLength = 32767;
            this.txtunitbid.Name = "txtunitbid";
            this.txtunitbid.PasswordChar = '\0';
            this.txtunitbid.PromptText = "请输入单元出价";
            this.txtunitbid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtunitbid.SelectedText = "";
            this.txtunitbid.Size = new System.Drawing.Size(254, 23);
            this.txtunitbid.TabIndex = 3;
            this.txtunitbid.UseSelectable = true;
            this.txtunitbid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtunitbid_KeyPress);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(107, 195);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确定";
            this.btnOk.UseSelectable = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // AddUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 235);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtunitbid);
            this.Controls.Add(this.txtunitName);
            this.Controls.Add(this.cbplan);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddUnit";
            this.Resizable = false;
            this.Text = "新建推广单元";
            this.Load += new System.EventHandler(this.AddUnit_Load);
            this.ResumeLayout(false);

        }

        private MetroFramework.Controls.MetroComboBox cbplan;
        private MetroFramework.Controls.MetroTextBox txtunitName;
        private MetroFramework.Controls.MetroTextBox txtunitbid;
        private MetroFramework.Controls.MetroButton btnOk;
    }
}
