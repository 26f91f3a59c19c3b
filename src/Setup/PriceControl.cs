/*
 * A settings panel that shows and edits two groups of options stored on BasicSetup.Ss: automatic
 * word adjustment, run either over a start/end time window or for a set number of cycles, and
 * automatic shutdown, done either after adjustment ends or at a chosen time. The constructor loads
 * saved values into the controls, then sets which panels and inputs are enabled. Only after that
 * does it attach the change handlers, so the loading itself writes nothing back. Each handler
 * copies one control's state straight into BasicSetup.Ss, flags as 1 or 0, and some then refresh
 * which inputs are enabled.
 */
using System;
using BaiduHelperV2.Common;
using log4net;
using MetroFramework.Controls;
using MetroFramework.Drawing.Html;

using System.Windows.Forms;

namespace BaiduHelperV2.Setup {
	public class PriceControl : UserControl {
		private static readonly ILog Logger = LogManager.GetLogger(typeof(PriceControl));

		private System.ComponentModel.IContainer components;
		private MetroCheckBox cbzdtc;
		private MetroRadioButton rbxhsj;
		private HtmlLabel htmlLabel1;
		private HtmlLabel htmlLabel2;
		private DateTimePicker DateStar;
		private DateTimePicker DateEnd;
		private MetroRadioButton rbxhcs;
		private NumericUpDown nudcs;
		private MetroCheckBox cbtqjs;
		private MetroPanel metroPanel1;
		private DateTimePicker tpgjsj;
		private MetroCheckBox cbbzctqgj;
		private MetroRadioButton rbzdsjgj;
		private MetroRadioButton rbjsgj;
		private MetroCheckBox cbzdgj;
		private MetroPanel metroPanel2;
		private HtmlLabel htmlLabel3;
		private NumericUpDown nud_xhjgsj;

		public PriceControl() {
			InitializeComponent();

			// A failure while the saved values are shown is only logged; the rest of the values
			// are skipped, and the handlers are attached all the same.
			try {
				//Note 设置计划任务添加默认当前日期
				DateStar.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
				// The end time defaults to two hours after the start time, so at 10:00 the pickers
				// show 10:00 and 12:00. Saved values below replace both.
				DateEnd.Text = DateTime.Now.AddHours(2).ToString("yyyy/MM/dd HH:mm:ss");
				// Saved values are shown only when the stored settings belong to the current user.
				// Otherwise the designer defaults and the two dates above stay.
				if (BasicSetup.Ss.Userid == UserInfo.userid) {
					cbzdtc.Checked = BasicSetup.Ss.Autojustwords == 1;
					rbxhsj.Checked = BasicSetup.Ss.DesignationTime == 1;
					// Starttime and Endtime are stored as strings and parsed back here. A string
					// that does not parse throws, like the range case below.
					DateStar.Value = Convert.ToDateTime(BasicSetup.Ss.Starttime);
					DateEnd.Value = Convert.ToDateTime(BasicSetup.Ss.Endtime);
					rbxhcs.Checked = BasicSetup.Ss.IsCycleFrequency == 1;
					// NumericUpDown accepts only 0 to 100 here. A stored value outside that range
					// throws, and the catch then skips the rest of the values.
					nudcs.Value = BasicSetup.Ss.CycleFrequency;
					cbtqjs.Checked = BasicSetup.Ss.AutoAdvanceend == 1;
					cbzdgj.Checked = BasicSetup.Ss.IsautoShutdown == 1;
					rbjsgj.Checked = BasicSetup.Ss.Justmentendshutdown == 1;
					nud_xhjgsj.Value = BasicSetup.Ss.Cycletime;

					DateTime st = BasicSetup.Ss.Shutdowntime;
					if (!rbjsgj.Checked) { //不是调价结束后关机
						rbzdsjgj.Checked = true;

						//用户大于1753年认为用户自已更改过关机时间，这样避免重启后还原到默认初始化值
						tpgjsj.Value = BasicSetup.Ss.Shutdowntime < Convert.ToDateTime("1753-01-01 00:00:00") ? Convert.ToDateTime("1753-01-01 00:00:00") : BasicSetup.Ss.Shutdowntime;
					} else {
						// In after-end mode the stored time is the 1753 marker, so the picker just
						// shows the current time.
						rbzdsjgj.Checked = false;
						tpgjsj.Value = DateTime.Now;
					}
					cbbzctqgj.Checked = BasicSetup.Ss.IsAdvanceShutdown == 1;
				}
			} catch (Exception ex) {
				Logger.Error(ex);
			}
			try {

				ZdgjChecked();
				ZdtcChecked();

				ZdgjContentEnable();
				ZdtcContentEnable();

				// 事件
				cbzdtc.Click += cbzdtc_Click;
				rbxhsj.CheckedChanged += rbxhsj_CheckedChanged;
				DateStar.ValueChanged += DateStar_ValueChanged;
				DateEnd.ValueChanged += DateEnd_ValueChanged;
				rbxhcs.CheckedChanged += rbxhcs_CheckedChanged;
				nudcs.ValueChanged += nudcs_ValueChanged;
				cbtqjs.CheckedChanged += cbtqjs_CheckedChanged;

				// These use Click rather than CheckedChanged, so a user click saves the setting,
				// while code that sets Checked does not.
				cbzdgj.Click += cbzdgj_Click;
				rbjsgj.CheckedChanged += rbjsgj_CheckedChanged;
				tpgjsj.ValueChanged += tpgjsj_ValueChanged;

				rbzdsjgj.CheckedChanged += rbzdsjgj_CheckedChanged;
				nud_xhjgsj.ValueChanged += nud_xhjgsj_ValueChanged;
				cbbzctqgj.CheckedChanged += cbbzctqgj_CheckedChanged;
				
			} catch (Exception ex) {
				Logger.Error(ex);
			}
		}

		private void cbbzctqgj_CheckedChanged(object sender, EventArgs e) {
			BasicSetup.Ss.IsAdvanceShutdown = cbbzctqgj.Checked ? 1 : 0;
		}

		private void nud_xhjgsj_ValueChanged(object sender, EventArgs e) {
			BasicSetup.Ss.Cycletime = Convert.ToInt32(nud_xhjgsj.Value);
		}

		private void tpgjsj_ValueChanged(object sender, EventArgs e) {
			BasicSetup.Ss.Shutdowntime = tpgjsj.Value;
		}

		/// <summary>
		/// This fires on both check and uncheck, and writes the picker time and clears the
		/// after-end flag either way.
		/// </summary>
		private void rbzdsjgj_CheckedChanged(object sender, EventArgs e) {
			BasicSetup.Ss.Shutdowntime = tpgjsj.Value;
			BasicSetup.Ss.Justmentendshutdown = 0;
		}

		private void rbjsgj_CheckedChanged(object sender, EventArgs e) {
			BasicSetup.Ss.Justmentendshutdown = rbjsgj.Checked ? 1 : 0;
			//做一个区分，1753用于区分非指定时间关机
			BasicSetup.Ss.Shutdowntime = rbjsgj.Checked ? Convert.ToDateTime("1753-01-01 00:00:00") : tpgjsj.Value;
			ZdgjContentEnable();
		}

		private void cbtqjs_CheckedChanged(object sender, EventArgs e) {
			BasicSetup.Ss.AutoAdvanceend = cbtqjs.Checked ? 1 : 0;

			//做一个区分，1753用于区分非指定时间关机
			BasicSetup.Ss.Shutdowntime = rbjsgj.Checked ? Convert.ToDateTime("1753-01-01 00:00:00") : tpgjsj.Value;
			ZdgjContentEnable();
		}

		private void nudcs_ValueChanged(object sender, EventArgs e) {
			BasicSetup.Ss.CycleFrequency = Convert.ToInt32(nudcs.Value);
		}

		private void rbxhcs_CheckedChanged(object sender, EventArgs e) {
			BasicSetup.Ss.IsCycleFrequency = rbxhcs.Checked ? 1 : 0;
			ZdtcContentEnable();
		}

		private void DateEnd_ValueChanged(object sender, EventArgs e) {
			// Saved in the current culture's default format and read back with Convert.ToDateTime.
			BasicSetup.Ss.Endtime = DateEnd.Value.ToString();
		}

		private void DateStar_ValueChanged(object sender, EventArgs e) {
			BasicSetup.Ss.Starttime = DateStar.Value.ToString();
		}

		private void rbxhsj_CheckedChanged(object sender, EventArgs e) {
			// rbxhsj and rbxhcs share metroPanel2, so they exclude each other. Each stores only
			// its own flag.
			BasicSetup.Ss.DesignationTime = rbxhsj.Checked ? 1 : 0;
			ZdtcContentEnable();
		}

		#region 内容的开关

		// 自动关机启用
		private void ZdgjContentEnable() {
			try {
				tpgjsj.Enabled = !rbjsgj.Checked;
			} catch (Exception ex) {
				Logger.Error(ex);
			}
		}

		/// <summary>
		/// 自动调词时间
		/// </summary>
		private void ZdtcContentEnable() {
			try {
				// Only rbxhsj decides: when it is checked, the date labels and pickers are enabled
				// and the count box is disabled. Otherwise the reverse applies.
				if (rbxhsj.Checked) {
					htmlLabel1.Enabled = true;
					DateStar.Enabled = true;
					htmlLabel2.Enabled = true;
					DateEnd.Enabled = true;
					nudcs.Enabled = false;
				} else {
					htmlLabel1.Enabled = false;
					DateStar.Enabled = false;
					htmlLabel2.Enabled = false;
					DateEnd.Enabled = false;
					nudcs.Enabled = true;
				}
			} catch (Exception ex) {
				Logger.Error(ex);
			}
		}

		/// <summary>
		/// 自动调词时间是否启用
		/// </summary>
		// ReSharper disable once InconsistentNaming
		private void ZdtcChecked() {
			try {
				// Disabling a panel also disables every control inside it, whatever their own
				// Enabled values are.
				metroPanel2.Enabled = cbzdtc.Checked;
			} catch (Exception ex) {
				Logger.Error(ex);
			}
		}
		/// <summary>
		/// 自动关机时间是否启用
		/// </summary>
		// ReSharper disable once InconsistentNaming
		private void ZdgjChecked() {
			try {
				metroPanel1.Enabled = cbzdgj.Checked;
			} catch (Exception ex) {
				Logger.Error(ex);
			}

		}

		#endregion

		#region 事件

		#region Click

		/// <summary>
		/// 是否启用自动关机
		/// </summary>
		private void cbzdgj_Click(object sender, EventArgs e) {
			// On a user click the box has already toggled, so Checked holds the new state.
			BasicSetup.Ss.IsautoShutdown = cbzdgj.Checked ? 1 : 0;
			ZdgjChecked();
		}
		/// <summary>
		/// 是否启用自动调词
		/// </summary>
		private void cbzdtc_Click(object sender, EventArgs e) {
			BasicSetup.Ss.Autojustwords = cbzdtc.Checked ? 1 : 0;
			ZdtcChecked();
		}

		#endregion 

		#endregion

		#region Dispose
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// The designer leaves rbxhsj and rbjsgj checked, tpgjsj and nudcs disabled, and nud_xhjgsj
		/// and htmlLabel3 hidden. These states remain when no saved values are loaded.
		/// </summary>
		private void InitializeComponent() {
			this.cbzdtc = new MetroFramework.Controls.MetroCheckBox();
			this.rbxhsj = new MetroFramework.Controls.MetroRadioButton();
			this.htmlLabel1 = new MetroFramework.Drawing.Html.HtmlLabel();
			this.htmlLabel2 = new MetroFramework.Drawing.Html.HtmlLabel();
			this.DateStar = new System.Windows.Forms.DateTimePicker();
			this.DateEnd = new System.Windows.Forms.DateTimePicker();
			this.rbxhcs = new MetroFramework.Controls.MetroRadioButton();
			this.nudcs = new System.Windows.Forms.NumericUpDown();
			this.cbtqjs = new MetroFramework.Controls.MetroCheckBox();
			this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
			this.tpgjsj = new System.Windows.Forms.DateTimePicker();
			this.cbbzctqgj = new MetroFramework.Controls.MetroCheckBox();
			this.rbzdsjgj = new MetroFramework.Controls.MetroRadioButton();
			this.rbjsgj = new MetroFramework.Controls.MetroRadioButton();
			this.cbzdgj = new MetroFramework.Controls.MetroCheckBox();
			this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
			this.nud_xhjgsj = new System.Windows.Forms.NumericUpDown();
			this.htmlLabel3 = new MetroFramework.Drawing.Html.HtmlLabel();
			((System.ComponentModel.ISupportInitialize)(this.nudcs)).BeginInit();
			this.metroPanel1.SuspendLayout();
			this.metroPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_xhjgsj)).BeginInit();
			this.SuspendLayout();
			// 
			// cbzdtc
			// 
			this.cbzdtc.AutoSize = true;
			this.cbzdtc.Location = new System.Drawing.Point(35, 27);
			this.cbzdtc.Name = "cbzdtc";
			this.cbzdtc.Size = new System.Drawing.Size(95, 15);
			this.cbzdtc.TabIndex = 0;
			this.cbzdtc.Text = "启用自动调词";
			this.cbzdtc.UseSelectable = true;
			// 
			// rbxhsj
			// 
			this.rbxhsj.AutoSize = true;
			this.rbxhsj.Checked = true;
			this.rbxhsj.Location = new System.Drawing.Point(38, 15);
			this.rbxhsj.Name = "rbxhsj";
			this.rbxhsj.Size = new System.Drawing.Size(143, 15);
			this.rbxhsj.TabIndex = 1;
			this.rbxhsj.TabStop = true;
			this.rbxhsj.Text = "在指定时间内循环调词";
			this.rbxhsj.UseSelectable = true;
			// 
			// htmlLabel1
			// 
			this.htmlLabel1.AutoScroll = true;
			this.htmlLabel1.AutoScrollMinSize = new System.Drawing.Size(70, 22);
			this.htmlLabel1.AutoSize = false;
			this.htmlLabel1.BackColor = System.Drawing.SystemColors.Window;
			this.htmlLabel1.Location = new System.Drawing.Point(38, 45);
			this.htmlLabel1.Name = "htmlLabel1";
			this.htmlLabel1.Size = new System.Drawing.Size(71, 23);
			this.htmlLabel1.TabIndex = 2;
			this.htmlLabel1.Text = "开始时间：";
			// 
			// htmlLabel2
			// 
			this.htmlLabel2.AutoScroll = true;
			this.htmlLabel2.AutoScrollMinSize = new System.Drawing.Size(70, 22);
			this.htmlLabel2.AutoSize = false;
			this.htmlLabel2.BackColor = System.Drawing.SystemColors.Window;
			this.htmlLabel2.Location = new System.Drawing.Point(38, 78);
			this.htmlLabel2.Name = "htmlLabel2";
			this.htmlLabel2.Size = new System.Drawing.Size(71, 23);
			this.htmlLabel2.TabIndex = 3;
			this.htmlLabel2.Text = "结束时间：";
			// 
			// DateStar
			// 
			this.DateStar.CustomFormat = "yyyy/MM/dd HH:mm:ss";
			this.DateStar.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.DateStar.Location = new System.Drawing.Point(115, 45);
			this.DateStar.Name = "DateStar";
			this.DateStar.ShowCheckBox = true;
			this.DateStar.ShowUpDown = true;
			this.DateStar.Size = new System.Drawing.Size(170, 21);
			this.DateStar.TabIndex = 4;
			this.DateStar.Value = new System.DateTime(2013, 12, 6, 11, 12, 15, 0);
			// 
			// DateEnd
			// 
			this.DateEnd.CustomFormat = "yyyy/MM/dd HH:mm:ss";
			this.DateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.DateEnd.Location = new System.Drawing.Point(115, 78);
			this.DateEnd.Name = "DateEnd";
			this.DateEnd.ShowCheckBox = true;
			this.DateEnd.ShowUpDown = true;
			this.DateEnd.Size = new System.Drawing.Size(170, 21);
			this.DateEnd.TabIndex = 5;
			// 
			// rbxhcs
			// 
			this.rbxhcs.AutoSize = true;
			this.rbxhcs.Location = new System.Drawing.Point(38, 128);
			this.rbxhcs.Name = "rbxhcs";
			this.rbxhcs.Size = new System.Drawing.Size(119, 15);
			this.rbxhcs.TabIndex = 6;
			this.rbxhcs.Text = "指定循环调词次数";
			this.rbxhcs.UseSelectable = true;
			// 
			// nudcs
			// 
			this.nudcs.Enabled = false;
			this.nudcs.Location = new System.Drawing.Point(165, 125);
			this.nudcs.Name = "nudcs";
			this.nudcs.Size = new System.Drawing.Size(43, 21);
			this.nudcs.TabIndex = 7;
			// 
			// cbtqjs
			// 
			this.cbtqjs.AutoSize = true;
			this.cbtqjs.Location = new System.Drawing.Point(38, 171);
			this.cbtqjs.Name = "cbtqjs";
			this.cbtqjs.Size = new System.Drawing.Size(191, 15);
			this.cbtqjs.TabIndex = 8;
			this.cbtqjs.Text = "每次账户状态不正常时提前结束";
			this.cbtqjs.UseSelectable = true;
			// 
			// metroPanel1
			// 
			this.metroPanel1.Controls.Add(this.tpgjsj);
			this.metroPanel1.Controls.Add(this.cbbzctqgj);
			this.metroPanel1.Controls.Add(this.rbzdsjgj);
			this.metroPanel1.Controls.Add(this.rbjsgj);
			this.metroPanel1.HorizontalScrollbarBarColor = true;
			this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel1.HorizontalScrollbarSize = 10;
			this.metroPanel1.Location = new System.Drawing.Point(21, 302);
			this.metroPanel1.Name = "metroPanel1";
			this.metroPanel1.Size = new System.Drawing.Size(500, 103);
			this.metroPanel1.TabIndex = 9;
			this.metroPanel1.VerticalScrollbarBarColor = true;
			this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel1.VerticalScrollbarSize = 10;
			// 
			// tpgjsj
			// 
			this.tpgjsj.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.tpgjsj.Enabled = false;
			this.tpgjsj.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.tpgjsj.Location = new System.Drawing.Point(123, 43);
			this.tpgjsj.Name = "tpgjsj";
			this.tpgjsj.Size = new System.Drawing.Size(170, 21);
			this.tpgjsj.TabIndex = 14;
			// 
			// cbbzctqgj
			// 
			this.cbbzctqgj.AutoSize = true;
			this.cbbzctqgj.Location = new System.Drawing.Point(38, 78);
			this.cbbzctqgj.Name = "cbbzctqgj";
			this.cbbzctqgj.Size = new System.Drawing.Size(167, 15);
			this.cbbzctqgj.TabIndex = 13;
			this.cbbzctqgj.Text = "账户状态不正常时提前关机";
			this.cbbzctqgj.UseSelectable = true;
			// 
			// rbzdsjgj
			// 
			this.rbzdsjgj.AutoSize = true;
			this.rbzdsjgj.Location = new System.Drawing.Point(38, 45);
			this.rbzdsjgj.Name = "rbzdsjgj";
			this.rbzdsjgj.Size = new System.Drawing.Size(71, 15);
			this.rbzdsjgj.TabIndex = 12;
			this.rbzdsjgj.Text = "指定时间";
			this.rbzdsjgj.UseSelectable = true;
			// 
			// rbjsgj
			// 
			this.rbjsgj.AutoSize = true;
			this.rbjsgj.Checked = true;
			this.rbjsgj.Location = new System.Drawing.Point(38, 13);
			this.rbjsgj.Name = "rbjsgj";
			this.rbjsgj.Size = new System.Drawing.Size(131, 15);
			this.rbjsgj.TabIndex = 11;
			this.rbjsgj.TabStop = true;
			this.rbjsgj.Text = "调词结束后自动关机";
			this.rbjsgj.UseSelectable = true;
			// 
			// cbzdgj
			// 
			this.cbzdgj.AutoSize = true;
			this.cbzdgj.Location = new System.Drawing.Point(35, 281);
			this.cbzdgj.Name = "cbzdgj";
			this.cbzdgj.Size = new System.Drawing.Size(95, 15);
			this.cbzdgj.TabIndex = 10;
			this.cbzdgj.Text = "启用自动关机";
			this.cbzdgj.UseSelectable = true;
			// 
			// metroPanel2
			// 
			this.metroPanel2.Controls.Add(this.nud_xhjgsj);
			this.metroPanel2.Controls.Add(this.htmlLabel3);
			this.metroPanel2.Controls.Add(this.cbtqjs);
			this.metroPanel2.Controls.Add(this.rbxhsj);
			this.metroPanel2.Controls.Add(this.nudcs);
			this.metroPanel2.Controls.Add(this.htmlLabel1);
			this.metroPanel2.Controls.Add(this.rbxhcs);
			this.metroPanel2.Controls.Add(this.htmlLabel2);
			this.metroPanel2.Controls.Add(this.DateEnd);
			this.metroPanel2.Controls.Add(this.DateStar);
			this.metroPanel2.HorizontalScrollbarBarColor = true;
			this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel2.HorizontalScrollbarSize = 10;
			this.metroPanel2.Location = new System.Drawing.Point(21, 60);
			this.metroPanel2.Name = "metroPanel2";
			this.metroPanel2.Size = new System.Drawing.Size(496, 215);
			this.metroPanel2.TabIndex = 11;
			this.metroPanel2.VerticalScrollbarBarColor = true;
			this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel2.VerticalScrollbarSize = 10;
			// 
			// nud_xhjgsj
			// 
			this.nud_xhjgsj.Enabled = false;
			this.nud_xhjgsj.Location = new System.Drawing.Point(387, 150);
			this.nud_xhjgsj.Name = "nud_xhjgsj";
			this.nud_xhjgsj.Size = new System.Drawing.Size(43, 21);
			this.nud_xhjgsj.TabIndex = 10;
			this.nud_xhjgsj.Visible = false;
			// 
			// htmlLabel3
			// 
			this.htmlLabel3.AutoScroll = true;
			this.htmlLabel3.AutoScrollMinSize = new System.Drawing.Size(118, 22);
			this.htmlLabel3.AutoSize = false;
			this.htmlLabel3.BackColor = System.Drawing.SystemColors.Window;
			this.htmlLabel3.Location = new System.Drawing.Point(260, 150);
			this.htmlLabel3.Name = "htmlLabel3";
			this.htmlLabel3.Size = new System.Drawing.Size(119, 23);
			this.htmlLabel3.TabIndex = 9;
			this.htmlLabel3.Text = "调价循环间隔时间：";
			this.htmlLabel3.Visible = false;
			// 
			// PriceControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.metroPanel2);
			this.Controls.Add(this.metroPanel1);
			this.Controls.Add(this.cbzdgj);
			this.Controls.Add(this.cbzdtc);
			this.Name = "PriceControl";
			this.Size = new System.Drawing.Size(534, 408);
			((System.ComponentModel.ISupportInitialize)(this.nudcs)).EndInit();
			this.metroPanel1.ResumeLayout(false);
			this.metroPanel1.PerformLayout();
			this.metroPanel2.ResumeLayout(false);
			this.metroPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_xhjgsj)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
