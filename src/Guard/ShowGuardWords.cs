/*
 * Shows, in a grid, the stored keyword records monitored under one folder for the current user.
 * The constructor keeps the folder id and uses the folder name as the window title. On load, a
 * background thread shows the spinner and clears the grid through the UI thread. It then reads the
 * folder's monitored-word rows and fetches the matching keyword records one query at a time.
 * Finally it binds the list on the UI thread and updates the count label. Cell formatting turns
 * raw codes and numbers into labelled text, keyed by column position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using BdCore.Core;
using BdCore.Model;
using log4net;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace BaiduHelperV2.Guard
{
    public class ShowGuardWords : MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (ShowGuardWords));
        private IContainer components;
        /// <summary>
        /// Read only by the background query as the folder filter; set once in the constructor
        /// before the form loads.
        /// </summary>
        private string folderId = "";
        /// <summary>
        /// Kept for the window title only.
        /// </summary>
        private string folderName = "";
        private DataGridView dgvWords;
        private Label lbts;
        private DataGridViewCheckBoxColumn selectck;
        private DataGridViewTextBoxColumn showword;
        private DataGridViewTextBoxColumn unitname;
        private DataGridViewTextBoxColumn planname;
        private DataGridViewTextBoxColumn wordstat;
        private DataGridViewTextBoxColumn bid;
        private DataGridViewTextBoxColumn wmatch;
        private DataGridViewTextBoxColumn clks;
        private DataGridViewTextBoxColumn paysum;
        private DataGridViewTextBoxColumn shows;
        private PictureBox pbLoading;
        private MetroLabel mlbCount;

        public ShowGuardWords(string _folderName, string _folderId)
        {
            InitializeComponent();
            folderName = _folderName;
            Text = folderName;
            folderId = _folderId;
        }

        private void ShowGuardWords_Load(object sender, EventArgs e)
        {
            try
            {
                dgvWords.AutoGenerateColumns = false;
                // Column 3 is planname. Freezing it also pins every column to its left, so the
                // keyword, unit and plan names stay visible when the grid scrolls sideways.
                dgvWords.Columns[3].Frozen = true;
                // Runs before any data is bound and the grid allows no new-row line, so the count
                // shown here is 0.
                mlbCount.Text = string.Format(Resources.GuardKeyWord, dgvWords.Rows.Count);
                // Captured by both the worker and its catch block, so the failure path can tell
                // whether anything was gathered.
                var words = new List<WordInfo>();
                var thread = new Thread(() =>
                {
                    try
                    {
                        // Controls belong to the UI thread, so every control change from this
                        // worker goes through Invoke.
                        Invoke(new InvokeHandler(() =>
                        {
                            pbLoading.Visible = true;
                            dgvWords.DataSource = null;
                        }));
                        using (var moniTable = TableAdapter<Moniwords>.Open())
                        {
                            // Selects only the rows for this user and folder. Each row supplies
                            // one winfoid for the next lookup.
                            var moniInfoList =
                                moniTable.Select()
                                    .Where(Where.And(Where.Equal("Userid", UserInfo.userid), Where.Equal("folderid", folderId)))
                                    .ToList();
                            using (var table = TableAdapter<WordInfo>.Open())
                            {
                                // One query per monitored word. If two rows share a winfoid, that
                                // keyword's records are added twice and show as duplicate grid
                                // rows.
                                foreach (var moniword in moniInfoList)
                                {
                                    words.AddRange(
                                        table.Select()
                                            .Where(Where.And(Where.Equal("userid", UserInfo.userid),
                                                Where.Equal("winfoid", moniword.Winfoid))).ToList());
                                }
                            }
                            Invoke(new InvokeHandler(() =>
                            {
                                pbLoading.Visible = false;
                                if (words.Count == 0) lbts.Visible = true;
                                // AutoGenerateColumns is off, so values reach the designer columns
                                // only through their DataPropertyName.
                                dgvWords.DataSource = words;
                                // Counts the bound rows. For example, three monitored words that
                                // each match one record show 3.
                                mlbCount.Text = string.Format(Resources.GuardKeyWord, dgvWords.Rows.Count);
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                        // Rows gathered before a failure are not bound; the grid stays cleared,
                        // and the label shows only if nothing was gathered. A window closed
                        // meanwhile has nothing left to show.
                        if (IsHandleCreated)
                        {
                            Invoke(new InvokeHandler(() =>
                            {
                                pbLoading.Visible = false;
                                if (words.Count == 0) lbts.Visible = true;
                                mlbCount.Text = string.Format(Resources.GuardKeyWord, dgvWords.Rows.Count);
                            }));
                        }
                    }
                });
                // Load returns at once and the worker fills the grid later. The catch below covers
                // only setup and thread start.
                thread.Start();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// The cases use positions fixed by the column order in InitializeComponent: 4 status, 5
        /// bid, 6 match mode, 7 clicks, 8 spend. Column 9 is shown as is.
        /// </summary>
        private void dgvWords_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                // The checks run in sequence, but after a match the value becomes a label that no
                // later code equals, so at most one branch applies. Codes 0 to 7, 13 and 14 are
                // labelled, and any other code shows raw. Green marks 0, orange marks 1 and 5, red
                // marks 3, 7, 13 and 14, and 2, 4 and 6 keep the default colour.
                case 4:
                    if (e.Value.ToString() == "0")
                    {
                        e.Value = "有效";
                        e.CellStyle.ForeColor = Color.Green;
                    }
                    if (e.Value.ToString() == "1")
                    {
                        e.Value = "暂停推广";
                        e.CellStyle.ForeColor = Color.Orange;
                    }
                    if (e.Value.ToString() == "2")
                    {
                        e.Value = "不宜推广";
                    }
                    if (e.Value.ToString() == "3")
                    {
                        e.Value = "搜索无效";
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    if (e.Value.ToString() == "4")
                    {
                        e.Value = "待激活";
                    }
                    if (e.Value.ToString() == "5")
                    {
                        e.Value = "审核中";
                        e.CellStyle.ForeColor = Color.Orange;
                    }
                    if (e.Value.ToString() == "6")
                    {
                        e.Value = "搜索量过低";
                    }
                    if (e.Value.ToString() == "7")
                    {
                        e.CellStyle.ForeColor = Color.Red;
                        e.Value = "部分无效";
                    }
                    if (e.Value.ToString() == "13")
                    {
                        e.Value = "计算机搜索无效";
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    if (e.Value.ToString() == "14")
                    {
                        e.CellStyle.ForeColor = Color.Red;
                        e.Value = "移动搜索无效";
                    }
                    break;
                // An empty bid shows as "0.00 元", and any other value gets the unit appended, so
                // 1.5 becomes "1.5 元".
                case 5:
                    if (String.IsNullOrEmpty(e.Value.ToString()))
                    {
                        e.Value = "0.00 元";
                    }
                    else
                    {
                        e.Value = e.Value + " 元";
                    }
                    break;
                // Only the three match codes 15, 31 and 63 get labels. Other values show as the
                // raw number.
                case 6:
                    if (e.Value.ToString() == "15")
                    {
                        e.Value = "广泛";
                    }
                    if (e.Value.ToString() == "31")
                    {
                        e.Value = "短语";
                    }
                    if (e.Value.ToString() == "63")
                    {
                        e.Value = "精准";
                    }
                    break;
                case 7:
                    e.Value = e.Value + " 次";
                    break;
                case 8:
                    e.Value = e.Value + " 元";
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the AddRange call below sets the column indexes that Load's Frozen setting
        /// and the CellFormatting switch depend on.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowGuardWords));
            this.dgvWords = new System.Windows.Forms.DataGridView();
            this.selectck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.showword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.planname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wordstat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wmatch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paysum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shows = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbts = new System.Windows.Forms.Label();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.mlbCount = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvWords
            // 
            this.dgvWords.AllowUserToAddRows = false;
            this.dgvWords.AllowUserToDeleteRows = false;
            this.dgvWords.AllowUserToResizeRows = false;
            this.dgvWords.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWords.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvWords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectck,
            this.showword,
            this.unitname,
            this.planname,
            this.wordstat,
            this.bid,
            this.wmatch,
            this.clks,
            this.paysum,
            this.shows});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvWords.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvWords.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvWords.Location = new System.Drawing.Point(20, 82);
            this.dgvWords.Name = "dgvWords";
            this.dgvWords.ReadOnly = true;
            this.dgvWords.RowHeadersVisible = false;
            this.dgvWords.RowTemplate.Height = 23;
            this.dgvWords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWords.Size = new System.Drawing.Size(806, 423);
            this.dgvWords.TabIndex = 0;
            this.dgvWords.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvWords_CellFormatting);
            // 
            // selectck
            // 
            this.selectck.HeaderText = "";
            this.selectck.Name = "selectck";
            this.selectck.ReadOnly = true;
            this.selectck.Visible = false;
            this.selectck.Width = 30;
            // 
            // showword
            // 
            this.showword.DataPropertyName = "showword";
            this.showword.HeaderText = "监控关键词";
            this.showword.Name = "showword";
            this.showword.ReadOnly = true;
            this.showword.Width = 250;
            // 
            // unitname
            // 
            this.unitname.DataPropertyName = "unitname";
            this.unitname.HeaderText = "单元名称";
            this.unitname.Name = "unitname";
            this.unitname.ReadOnly = true;
            // 
            // planname
            // 
            this.planname.DataPropertyName = "planname";
            this.planname.HeaderText = "计划名称";
            this.planname.Name = "planname";
            this.planname.ReadOnly = true;
            // 
            // wordstat
            // 
            this.wordstat.DataPropertyName = "wordstat";
            this.wordstat.HeaderText = "关键词状态";
            this.wordstat.Name = "wordstat";
            this.wordstat.ReadOnly = true;
            // 
            // bid
            // 
            this.bid.DataPropertyName = "bid";
            this.bid.HeaderText = "出价";
            this.bid.Name = "bid";
            this.bid.ReadOnly = true;
            // 
            // wmatch
            // 
            this.wmatch.DataPropertyName = "wmatch";
            this.wmatch.HeaderText = "匹配模式";
            this.wmatch.Name = "wmatch";
            this.wmatch.ReadOnly = true;
            // 
            // clks
            // 
            this.clks.DataPropertyName = "clks";
            this.clks.HeaderText = "点击";
            this.clks.Name = "clks";
            this.clks.ReadOnly = true;
            // 
            // paysum
            // 
            this.paysum.DataPropertyName = "paysum";
            this.paysum.HeaderText = "消费";
            this.paysum.Name = "paysum";
            this.paysum.ReadOnly = true;
            // 
            // shows
            // 
            this.shows.DataPropertyName = "shows";
            this.shows.HeaderText = "展现";
            this.shows.Name = "shows";
            this.shows.ReadOnly = true;
            // 
            // lbts
            // 
            this.lbts.AutoSize = true;
            this.lbts.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbts.ForeColor = System.Drawing.Color.SkyBlue;
            this.lbts.Location = new System.Drawing.Point(283, 271);
            this.lbts.Name = "lbts";
            this.lbts.Size = new System.Drawing.Size(278, 25);
            this.lbts.TabIndex = 1;
            this.lbts.Text = "该监控文件夹下暂无添加监控词";
            this.lbts.Visible = false;
            // 
            // pbLoading
            // 
            this.pbLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbLoading.Image = ((System.Drawing.Image)(resources.GetObject("pbLoading.Image")));
            this.pbLoading.Location = new System.Drawing.Point(404, 250);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(23, 18);
            this.pbLoading.TabIndex = 141;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // mlbCount
            // 
            this.mlbCount.AutoSize = true;
            this.mlbCount.Location = new System.Drawing.Point(20, 60);
            this.mlbCount.Name = "mlbCount";
            this.mlbCount.Size = new System.Drawing.Size(13, 19);
            this.mlbCount.TabIndex = 142;
            this.mlbCount.Text = " ";
            // 
            // ShowGuardWords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 525);
            this.Controls.Add(this.mlbCount);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.lbts);
            this.Controls.Add(this.dgvWords);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ShowGuardWords";
            this.Resizable = false;
            this.Load += new System.EventHandler(this.ShowGuardWords_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
