namespace BaiduHelperV2.Suggestions
{
    partial class Suggestions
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Suggestions));
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.mtxtTitle = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.mcbType = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.mtxtContactMethod = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.mtxtMessage = new MetroFramework.Controls.MetroTextBox();
            this.mbtnSendOut = new MetroFramework.Controls.MetroButton();
            this.mbtnClose = new MetroFramework.Controls.MetroButton();
            this.btnBrowse = new MetroFramework.Controls.MetroButton();
            this.txtqq = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(177, 60);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(247, 19);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "感谢您对我们的支持，我们会做的更好";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(37, 110);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(79, 19);
            this.metroLabel2.TabIndex = 1;
            this.metroLabel2.Text = "标题名称：";
            // 
            // mtxtTitle
            // 
            this.mtxtTitle.Location = new System.Drawing.Point(111, 110);
            this.mtxtTitle.MaxLength = 32767;
            this.mtxtTitle.Name = "mtxtTitle";
            this.mtxtTitle.PasswordChar = '\0';
            this.mtxtTitle.PromptText = "请输入标题名称";
            this.mtxtTitle.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtTitle.SelectedText = "";
            this.mtxtTitle.Size = new System.Drawing.Size(509, 23);
            this.mtxtTitle.TabIndex = 2;
            this.mtxtTitle.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(37, 148);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(51, 19);
            this.metroLabel3.TabIndex = 3;
            this.metroLabel3.Text = "类型：";
            // 
            // mcbType
            // 
            this.mcbType.FormattingEnabled = true;
            this.mcbType.ItemHeight = 23;
            this.mcbType.Items.AddRange(new object[] {
            "建议",
            "bug提交",
            "投诉",
            "咨询",
            "其他"});
            this.mcbType.Location = new System.Drawing.Point(112, 142);
            this.mcbType.Name = "mcbType";
            this.mcbType.PromptText = "请选择反馈类型";
            this.mcbType.Size = new System.Drawing.Size(191, 29);
            this.mcbType.TabIndex = 4;
            this.mcbType.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(309, 148);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(79, 19);
            this.metroLabel4.TabIndex = 5;
            this.metroLabel4.Text = "上传图片：";
            // 
            // mtxtContactMethod
            // 
            this.mtxtContactMethod.Location = new System.Drawing.Point(112, 188);
            this.mtxtContactMethod.MaxLength = 32767;
            this.mtxtContactMethod.Name = "mtxtContactMethod";
            this.mtxtContactMethod.PasswordChar = '\0';
            this.mtxtContactMethod.PromptText = "请输入联系电话";
            this.mtxtContactMethod.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtContactMethod.SelectedText = "";
            this.mtxtContactMethod.Size = new System.Drawing.Size(508, 23);
            this.mtxtContactMethod.TabIndex = 7;
            this.mtxtContactMethod.UseSelectable = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(37, 188);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(79, 19);
            this.metroLabel5.TabIndex = 6;
            this.metroLabel5.Text = "联系电话：";
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.Location = new System.Drawing.Point(37, 264);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(79, 19);
            this.metroLabel6.TabIndex = 8;
            this.metroLabel6.Text = "留言内容：";
            // 
            // mtxtMessage
            // 
            this.mtxtMessage.Location = new System.Drawing.Point(111, 264);
            this.mtxtMessage.MaxLength = 32767;
            this.mtxtMessage.Multiline = true;
            this.mtxtMessage.Name = "mtxtMessage";
            this.mtxtMessage.PasswordChar = '\0';
            this.mtxtMessage.PromptText = "请输入留言内容";
            this.mtxtMessage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtMessage.SelectedText = "";
            this.mtxtMessage.Size = new System.Drawing.Size(509, 161);
            this.mtxtMessage.TabIndex = 9;
            this.mtxtMessage.UseSelectable = true;
            // 
            // mbtnSendOut
            // 
            this.mbtnSendOut.Location = new System.Drawing.Point(239, 451);
            this.mbtnSendOut.Name = "mbtnSendOut";
            this.mbtnSendOut.Size = new System.Drawing.Size(75, 23);
            this.mbtnSendOut.TabIndex = 10;
            this.mbtnSendOut.Text = "发送";
            this.mbtnSendOut.UseSelectable = true;
            // 
            // mbtnClose
            // 
            this.mbtnClose.Location = new System.Drawing.Point(394, 451);
            this.mbtnClose.Name = "mbtnClose";
            this.mbtnClose.Size = new System.Drawing.Size(75, 23);
            this.mbtnClose.TabIndex = 11;
            this.mbtnClose.Text = "关闭";
            this.mbtnClose.UseSelectable = true;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(394, 148);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(226, 23);
            this.btnBrowse.TabIndex = 13;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.UseSelectable = true;
            // 
            // txtqq
            // 
            this.txtqq.Location = new System.Drawing.Point(111, 224);
            this.txtqq.MaxLength = 32767;
            this.txtqq.Name = "txtqq";
            this.txtqq.PasswordChar = '\0';
            this.txtqq.PromptText = "请输入你的QQ号码";
            this.txtqq.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtqq.SelectedText = "";
            this.txtqq.Size = new System.Drawing.Size(509, 23);
            this.txtqq.TabIndex = 15;
            this.txtqq.UseSelectable = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.Location = new System.Drawing.Point(36, 224);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(81, 19);
            this.metroLabel7.TabIndex = 14;
            this.metroLabel7.Text = "联系Q  Q：";
            // 
            // Suggestions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 488);
            this.Controls.Add(this.txtqq);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.mbtnClose);
            this.Controls.Add(this.mbtnSendOut);
            this.Controls.Add(this.mtxtMessage);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.mtxtContactMethod);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.mcbType);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.mtxtTitle);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Suggestions";
            this.Resizable = false;
            this.Text = "意见反馈";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroTextBox mtxtTitle;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroComboBox mcbType;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroTextBox mtxtContactMethod;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroTextBox mtxtMessage;
        private MetroFramework.Controls.MetroButton mbtnSendOut;
        private MetroFramework.Controls.MetroButton mbtnClose;
        private MetroFramework.Controls.MetroButton btnBrowse;
        private MetroFramework.Controls.MetroTextBox txtqq;
        private MetroFramework.Controls.MetroLabel metroLabel7;
    }
}
