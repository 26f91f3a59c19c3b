/*
 * A read-only text box shows a code snippet built from a stored format string and the current user
 * id. One button copies it to the clipboard and another opens a guide dialog modally.
 */
namespace BaiduHelperV2.Setup {
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using BaiduHelperV2.Common;
    using BaiduHelperV2.Properties;
    using log4net;
    using MetroFramework.Controls;

    public class CountCodeControl : MetroUserControl {
	private System.ComponentModel.IContainer components = null;

	private MetroFramework.Controls.MetroLabel metroLabel1;

	private MetroFramework.Controls.MetroTextBox txtcode;

	private MetroFramework.Controls.MetroButton btnCodeRaiders;

	private MetroFramework.Controls.MetroButton btnCopyCode;

	private readonly ILog _log = LogManager.GetLogger(typeof(CountCodeControl));

	public CountCodeControl() {
		this.InitializeComponent();
		// If the format string is null or empty, the text box stays empty. Otherwise each {0}
		// becomes UserInfo.userid, so a template containing id={0} with user id 42 shows id=42.
		if (!string.IsNullOrEmpty(UserInfo.countcode)) {
			this.txtcode.Text = string.Format(UserInfo.countcode, UserInfo.userid);
		}
		this.btnCopyCode.Click += delegate(object s, EventArgs e) {
			try {
				// Clipboard access needs a single-threaded apartment thread, which the UI thread
				// is, and passing true keeps the text on the clipboard after the program ends.
				// Success is reported only after the copy; a failure is logged.
				Clipboard.SetDataObject(this.txtcode.Text, true);
				MessageBox.Show(Resources.CopySuccess, Resources.Tips);
			} catch (Exception ex) {
				this._log.Error(ex);
			}
		};
		this.btnCodeRaiders.Click += delegate(object s, EventArgs e) {
			// A form shown with ShowDialog is not disposed when it closes, so the using block
			// frees it after it returns.
			using (CodeRaiders codeRaiders = new CodeRaiders()) {
				codeRaiders.ShowDialog();
			}
		};
	}

	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
		this.txtcode = new MetroFramework.Controls.MetroTextBox();
		this.btnCodeRaiders = new MetroFramework.Controls.MetroButton();
		this.btnCopyCode = new MetroFramework.Controls.MetroButton();
		base.SuspendLayout();
		this.metroLabel1.AutoSize = true;
		this.metroLabel1.Location = new System.Drawing.Point(29, 30);
		this.metroLabel1.Name = "metroLabel1";
		this.metroLabel1.Size = new System.Drawing.Size(370, 19);
		this.metroLabel1.TabIndex = 0;
		this.metroLabel1.Text = "统计代码，请将统计代码放置网站全页面的</body>标签前";
		this.txtcode.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.txtcode.Location = new System.Drawing.Point(29, 69);
		this.txtcode.MaxLength = 32767;
		this.txtcode.Multiline = true;
		this.txtcode.Name = "txtcode";
		this.txtcode.PasswordChar = '\0';
		this.txtcode.ReadOnly = true;
		this.txtcode.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtcode.SelectedText = "";
		this.txtcode.Size = new System.Drawing.Size(429, 208);
		this.txtcode.TabIndex = 1;
		this.txtcode.UseSelectable = true;
		this.btnCodeRaiders.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.btnCodeRaiders.Location = new System.Drawing.Point(220, 290);
		this.btnCodeRaiders.Name = "btnCodeRaiders";
		this.btnCodeRaiders.Size = new System.Drawing.Size(128, 41);
		this.btnCodeRaiders.TabIndex = 2;
		this.btnCodeRaiders.Text = "代码安装攻略";
		this.btnCodeRaiders.UseSelectable = true;
		this.btnCopyCode.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.btnCopyCode.Location = new System.Drawing.Point(364, 290);
		this.btnCopyCode.Name = "btnCopyCode";
		this.btnCopyCode.Size = new System.Drawing.Size(94, 41);
		this.btnCopyCode.TabIndex = 3;
		this.btnCopyCode.Text = "复制代码";
		this.btnCopyCode.UseSelectable = true;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(this.btnCopyCode);
		base.Controls.Add(this.btnCodeRaiders);
		base.Controls.Add(this.txtcode);
		base.Controls.Add(this.metroLabel1);
		base.Name = "CountCodeControl";
		base.Size = new System.Drawing.Size(486, 344);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
}
