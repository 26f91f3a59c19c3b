/*
 * Shows adjustment-log records in a read-only grid, 100 rows per page, filtered by the user id in
 * UserInfo, a keyword and a date window. Load, the search button and the paging buttons each start
 * a background thread that runs BindDataSource. BindDataSource counts the matching rows to set
 * countpage, fetches the current page into pageLogs, then uses Invoke to rebind the grid and
 * refresh the labels, the spinner limit and the button states. currentpage, countpage, stardate,
 * enddate and pageLogs are shared by the UI handlers and those worker threads. A context-menu item
 * copies the visible grid cells into a new Excel workbook.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using BdCore.Core;
using BdCore.Model;
using log4net;
using MetroFramework.Forms;
using Application = Microsoft.Office.Interop.Excel.Application;

#endregion

namespace BaiduHelperV2.SmartPricing
{
    public class PriceTrend : MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (PriceTrend));
        /// <summary>
        /// Holds the page most recently fetched; it is filled on a worker thread and only bound to
        /// the grid inside Invoke.
        /// </summary>
        private List<AdjustmentHistoryLog> pageLogs;
        private IContainer components;
        private DataGridView dgv_xfjl;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 导出到ExcelToolStripMenuItem;
        private DataGridViewTextBoxColumn showword;
        private DataGridViewTextBoxColumn bid;
        private DataGridViewTextBoxColumn justtime;
        private MetroFramework.Controls.MetroButton tbup;
        private MetroFramework.Controls.MetroButton tbdown;
        private MetroFramework.Controls.MetroButton tbhome;
        private MetroFramework.Controls.MetroButton tblast;
        private MetroFramework.Drawing.Html.HtmlLabel labdq;
        private MetroFramework.Drawing.Html.HtmlLabel labcount;
        private NumericUpDown nudym;
        private MetroFramework.Controls.MetroButton tbskip;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox tbKeywords;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private DateTimePicker tpStar;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private DateTimePicker tpEnd;
        private MetroFramework.Controls.MetroButton btSelect;

        public PriceTrend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One-based page number; BindDataSource passes currentpage - 1 to TakePage.
        /// </summary>
        private int currentpage = 1;
        /// <summary>
        /// Recomputed by every BindDataSource run from the row count, so it is 0 when nothing
        /// matched.
        /// </summary>
        private int countpage = 1;
        /// <summary>
        /// Placeholder message shown instead of rows when a query returns nothing.
        /// </summary>
        public Label labts;
        /// <summary>
        /// Formatting to yyyy-MM-dd and parsing back keeps only the date, at midnight; queries read
        /// these fields, not the pickers, so they change only through the ValueChanged handlers.
        /// </summary>
        private DateTime stardate = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
        private DateTime enddate = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));

        private void PriceTrend_Load(object sender, EventArgs e)
        {
            try
            {
                // Grid columns are bound by DataPropertyName only; the first page loads on a
                // thread, so Load returns without waiting for the query.
                dgv_xfjl.AutoGenerateColumns = false;
                //绑定数据显示
                new Thread(() => BindDataSource(stardate, enddate)).Start();
                tbhome.Click += tbhome_Click;
                tbup.Click += tbup_Click;
                tbdown.Click += tbdown_Click;
                tblast.Click += tblast_Click;
                tbskip.Click += tbskip_Click;
                tpStar.ValueChanged += tpStar_ValueChanged;
                tpEnd.ValueChanged += tpEnd_ValueChanged;
                btSelect.Click += btSelect_Click;
                // Both pickers accept only dates from two months back up to now.
                tpStar.MaxDate = DateTime.Now;
                tpStar.MinDate = DateTime.Now.AddMonths(-2);
                tpEnd.MaxDate = DateTime.Now;
                tpEnd.MinDate = DateTime.Now.AddMonths(-2);

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 搜索按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // A new query starts on its first page.
                currentpage = 1;
                // The keyword is not passed in; BindDataSource reads it from tbKeywords when it
                // runs.
                new Thread(() => BindDataSource(stardate, enddate)).Start();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 结束时间变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tpEnd_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps start no later than end: if the end is moved to day 5 while the start is
                // day 10, SwapDates makes the start day 5 and the end day 10.
                if (tpStar.Value > tpEnd.Value)
                {
                    SwapDates();
                }
                // Read after any swap, so enddate takes the post-swap end value.
                enddate = Convert.ToDateTime(tpEnd.Value.ToString("yyyy-MM-dd"));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// 开始时间变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tpStar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (tpStar.Value > tpEnd.Value)
                {
                    SwapDates();
                }
                stardate = Convert.ToDateTime(tpStar.Value.ToString("yyyy-MM-dd"));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 交换开始和结束日期
        /// </summary>

        private void SwapDates()
        {
            try
            {
                // Each assignment raises ValueChanged again; after the first assignment the two
                // pickers are equal, so the nested handlers do not swap again and each copies its
                // new value into stardate or enddate.
                var swap = tpEnd.Value;
                tpEnd.Value = tpStar.Value;
                tpStar.Value = swap;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// 跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbskip_Click(object sender, EventArgs e)
        {
            try
            {
                // The spinner's minimum is 1 and its maximum is set to countpage by
                // BindDataSource, which limits the page that can be requested.
                currentpage = Convert.ToInt32(nudym.Value);
                new Thread(() => BindDataSource(stardate, enddate)).Start();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 尾页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tblast_Click(object sender, EventArgs e)
        {
            try
            {
                // The guard stops a reload when already on the last page; EnableTB runs before the
                // load so the buttons reflect the new page at once.
                if (currentpage < countpage)
                {
                    currentpage = countpage;
                    EnableTB();
                    new Thread(() => BindDataSource(stardate, enddate)).Start();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbdown_Click(object sender, EventArgs e)
        {
            try
            {
                // Advances one page only while pages remain, e.g. page 2 of 3 becomes page 3.
                if (currentpage < countpage)
                {
                    currentpage = currentpage + 1;
                    EnableTB();
                    new Thread(() => BindDataSource(stardate, enddate)).Start();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbup_Click(object sender, EventArgs e)
        {
            try
            {
                // Steps back one page only when not already on page 1.
                if (currentpage > 1)
                {
                    currentpage = currentpage - 1;
                    EnableTB();
                    new Thread(() => BindDataSource(stardate, enddate)).Start();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbhome_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns to page 1 only if not already there, so a click on page 1 runs no query.
                if (currentpage > 1)
                {
                    currentpage = 1;
                    EnableTB();
                    new Thread(() => BindDataSource(stardate, enddate)).Start();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindDataSource(DateTime stardt, DateTime enddt)
        {
            try
            {
                // The count and the page query share the same user and date filters. The upper
                // bound is enddt plus one day at midnight, so every record on the end day is
                // included.
                using (var adapt = TableAdapter<AdjustmentHistoryLog>.Open())
                {
                    // The total is counted by user, date window and keyword (an empty one matches
                    // every word). It sets countpage, which the paging buttons and the page
                    // spinner's upper limit rely on.
                    int rows = adapt.Select().Where(Where.And(Where.Equal("Userid", UserInfo.userid),
                        //转换时间    
                        Where.GreaterOrEqual("justtime", stardt),
                        Where.LessOrEqual("justtime",
                            enddt.AddDays(1)), Where.Like("showword", "%" + tbKeywords.Text + "%")))
                        .OrderBy(x => x.justtime, true)
                        .Count();

                    //计算总页数
                    countpage = rows%100 == 0 ? rows/100 : (rows/100) + 1;
                    // countpage rounds up: 250 rows give 3 pages, 200 give 2, 0 give 0. The page
                    // query differs only in that an empty keyword drops the Like filter.
                    if (string.IsNullOrEmpty(tbKeywords.Text))
                    {
                        // TakePage gets the zero-based page index and the same size of 100 used
                        // for countpage; ?? substitutes an empty list if ToList returns null.
                        pageLogs = adapt.Select().Where(Where.And(Where.Equal("Userid", UserInfo.userid),
                            //转换时间    
                            Where.GreaterOrEqual("justtime", stardt),
                            Where.LessOrEqual("justtime",
                                enddt.AddDays(1))))
                            .OrderBy(x => x.justtime, true)
                            .TakePage(currentpage - 1, 100)
                            .ToList() ?? new List<AdjustmentHistoryLog>();
                    }
                    else
                    {
                        pageLogs = adapt.Select().Where(Where.And(Where.Equal("Userid", UserInfo.userid),
                            //转换时间    
                            Where.GreaterOrEqual("justtime", stardt),
                            Where.LessOrEqual("justtime",
                                enddt.AddDays(1)), Where.Like("showword", "%" + tbKeywords.Text + "%")))
                            .OrderBy(x => x.justtime, true)
                            .TakePage(currentpage - 1, 100)
                            .ToList() ?? new List<AdjustmentHistoryLog>();
                    }
                    // Control updates must run on the UI thread; Invoke also blocks this worker
                    // until they finish.
                    Invoke(new InvokeHandler(() =>
                    {
                        // Cleared first so an empty result leaves the grid blank instead of
                        // showing the previous page.
                        dgv_xfjl.DataSource = null;
                        if (pageLogs != null && pageLogs.Count > 0)
                        {
                            labts.Visible = false;
                            dgv_xfjl.DataSource = pageLogs;
                            labcount.Text = "总页码：" + countpage;
                            nudym.Maximum = countpage;
                            labdq.Text = "当前所在页码：" + currentpage;
                            EnableTB();
                        }
                        else
                        {
                            // On no rows, only the message, page total and spinner limit change;
                            // labdq and the button states keep their earlier values.
                            labts.Visible = true;
                            labcount.Text = "总页码：1";
                            nudym.Maximum = 1;
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 翻页button状态
        /// </summary>

        private void EnableTB()
        {
            try
            {
                // The checks run in order and later ones override earlier ones. With one page,
                // currentpage 1 first enables next, then the last-page check flips it, and the
                // final check disables both. Home and last are never disabled here.
                if (currentpage == 1)
                {
                    tbup.Enabled = false;
                    tbdown.Enabled = true;
                }
                if (currentpage == countpage)
                {
                    tbup.Enabled = true;
                    tbdown.Enabled = false;

                }
                if (1 < currentpage && currentpage < countpage)
                {
                    tbup.Enabled = true;
                    tbdown.Enabled = true;
                }
                if (currentpage == countpage && currentpage == 1)
                {
                    tbup.Enabled = false;
                    tbdown.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// 导出到excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 导出到ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts Excel through COM interop, shows it and adds a workbook; Cells writes to
                // its active sheet.
                var xls = new Application();
                xls.Application.Workbooks.Add(true);
                xls.Visible = true;
                for (var i = 0; i < dgv_xfjl.ColumnCount; i++)
                {
                    if (dgv_xfjl.Columns[i].Visible)
                    {
                        // Header text goes in row 1; column i + 1 keeps the grid position, so a
                        // hidden column leaves an empty Excel column.
                        xls.Cells[1, i + 1] = dgv_xfjl.Columns[i].HeaderText;
                    }
                }
                for (var i = 0; i < dgv_xfjl.RowCount; i++)
                {
                    for (var j = 0; j < dgv_xfjl.ColumnCount; j++)
                    {
                        if (dgv_xfjl.Columns[j].Visible)
                        {
                            if (dgv_xfjl[j, i].ValueType == typeof (string))
                            {
                                // Data starts in row 2. The leading apostrophe makes Excel store
                                // string cells as text rather than converting them to numbers or
                                // dates.
                                xls.Cells[i + 2, j + 1] = "'" + dgv_xfjl[j, i].Value.ToString();
                            }
                            else
                            {
                                xls.Cells[i + 2, j + 1] = dgv_xfjl[j, i].Value.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the export, including one from starting Excel, shows this
                // message and is logged.
                MessageBox.Show("导出失败！", Resources.Tips);
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// components owns the context menu strip created in InitializeComponent, so disposing it
        /// releases the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: three read-only columns bound to showword, bid and justtime, the
        /// export menu's Click handler, and a page spinner with minimum 1.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceTrend));
            this.dgv_xfjl = new System.Windows.Forms.DataGridView();
            this.showword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.justtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导出到ExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbup = new MetroFramework.Controls.MetroButton();
            this.tbdown = new MetroFramework.Controls.MetroButton();
            this.tbhome = new MetroFramework.Controls.MetroButton();
            this.tblast = new MetroFramework.Controls.MetroButton();
            this.labdq = new MetroFramework.Drawing.Html.HtmlLabel();
            this.labcount = new MetroFramework.Drawing.Html.HtmlLabel();
            this.nudym = new System.Windows.Forms.NumericUpDown();
            this.tbskip = new MetroFramework.Controls.MetroButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.tbKeywords = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.tpStar = new System.Windows.Forms.DateTimePicker();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.tpEnd = new System.Windows.Forms.DateTimePicker();
            this.btSelect = new MetroFramework.Controls.MetroButton();
            this.labts = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_xfjl)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudym)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_xfjl
            // 
            this.dgv_xfjl.AllowUserToAddRows = false;
            this.dgv_xfjl.AllowUserToDeleteRows = false;
            this.dgv_xfjl.AllowUserToResizeColumns = false;
            this.dgv_xfjl.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_xfjl.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_xfjl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_xfjl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_xfjl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.showword,
            this.bid,
            this.justtime});
            this.dgv_xfjl.ContextMenuStrip = this.contextMenuStrip1;
            this.dgv_xfjl.Location = new System.Drawing.Point(20, 90);
            this.dgv_xfjl.MultiSelect = false;
            this.dgv_xfjl.Name = "dgv_xfjl";
            this.dgv_xfjl.ReadOnly = true;
            this.dgv_xfjl.RowHeadersVisible = false;
            this.dgv_xfjl.RowTemplate.Height = 23;
            this.dgv_xfjl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_xfjl.Size = new System.Drawing.Size(593, 523);
            this.dgv_xfjl.TabIndex = 0;
            // 
            // showword
            // 
            this.showword.DataPropertyName = "showword";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.showword.DefaultCellStyle = dataGridViewCellStyle2;
            this.showword.HeaderText = "关键词名称";
            this.showword.Name = "showword";
            this.showword.ReadOnly = true;
            // 
            // bid
            // 
            this.bid.DataPropertyName = "bid";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.bid.DefaultCellStyle = dataGridViewCellStyle3;
            this.bid.HeaderText = "价格";
            this.bid.Name = "bid";
            this.bid.ReadOnly = true;
            // 
            // justtime
            // 
            this.justtime.DataPropertyName = "justtime";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.justtime.DefaultCellStyle = dataGridViewCellStyle4;
            this.justtime.HeaderText = "修改时间";
            this.justtime.Name = "justtime";
            this.justtime.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出到ExcelToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(142, 26);
            // 
            // 导出到ExcelToolStripMenuItem
            // 
            this.导出到ExcelToolStripMenuItem.Name = "导出到ExcelToolStripMenuItem";
            this.导出到ExcelToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.导出到ExcelToolStripMenuItem.Text = "导出到Excel";
            this.导出到ExcelToolStripMenuItem.Click += new System.EventHandler(this.导出到ExcelToolStripMenuItem_Click);
            // 
            // tbup
            // 
            this.tbup.Location = new System.Drawing.Point(68, 621);
            this.tbup.Name = "tbup";
            this.tbup.Size = new System.Drawing.Size(51, 23);
            this.tbup.TabIndex = 1;
            this.tbup.Text = "上一页";
            this.tbup.UseSelectable = true;
            // 
            // tbdown
            // 
            this.tbdown.Location = new System.Drawing.Point(125, 621);
            this.tbdown.Name = "tbdown";
            this.tbdown.Size = new System.Drawing.Size(52, 23);
            this.tbdown.TabIndex = 2;
            this.tbdown.Text = "下一页";
            this.tbdown.UseSelectable = true;
            // 
            // tbhome
            // 
            this.tbhome.Location = new System.Drawing.Point(20, 621);
            this.tbhome.Name = "tbhome";
            this.tbhome.Size = new System.Drawing.Size(42, 23);
            this.tbhome.TabIndex = 3;
            this.tbhome.Text = "首页";
            this.tbhome.UseSelectable = true;
            // 
            // tblast
            // 
            this.tblast.Location = new System.Drawing.Point(183, 621);
            this.tblast.Name = "tblast";
            this.tblast.Size = new System.Drawing.Size(39, 23);
            this.tblast.TabIndex = 4;
            this.tblast.Text = "末页";
            this.tblast.UseSelectable = true;
            // 
            // labdq
            // 
            this.labdq.AutoScroll = true;
            this.labdq.AutoScrollMinSize = new System.Drawing.Size(100, 22);
            this.labdq.AutoSize = false;
            this.labdq.BackColor = System.Drawing.SystemColors.Window;
            this.labdq.Location = new System.Drawing.Point(228, 622);
            this.labdq.Name = "labdq";
            this.labdq.Size = new System.Drawing.Size(115, 22);
            this.labdq.TabIndex = 5;
            this.labdq.Text = "当前所在页码：1";
            // 
            // labcount
            // 
            this.labcount.AutoScroll = true;
            this.labcount.AutoScrollMinSize = new System.Drawing.Size(58, 22);
            this.labcount.AutoSize = false;
            this.labcount.BackColor = System.Drawing.SystemColors.Window;
            this.labcount.Location = new System.Drawing.Point(340, 622);
            this.labcount.Name = "labcount";
            this.labcount.Size = new System.Drawing.Size(101, 22);
            this.labcount.TabIndex = 6;
            this.labcount.Text = "总页码：";
            // 
            // nudym
            // 
            this.nudym.Location = new System.Drawing.Point(447, 621);
            this.nudym.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudym.Name = "nudym";
            this.nudym.Size = new System.Drawing.Size(41, 21);
            this.nudym.TabIndex = 7;
            this.nudym.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tbskip
            // 
            this.tbskip.Location = new System.Drawing.Point(494, 620);
            this.tbskip.Name = "tbskip";
            this.tbskip.Size = new System.Drawing.Size(39, 23);
            this.tbskip.TabIndex = 8;
            this.tbskip.Text = "跳转";
            this.tbskip.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(23, 63);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(65, 19);
            this.metroLabel1.TabIndex = 9;
            this.metroLabel1.Text = "关键词：";
            // 
            // tbKeywords
            // 
            this.tbKeywords.Location = new System.Drawing.Point(81, 62);
            this.tbKeywords.MaxLength = 32767;
            this.tbKeywords.Name = "tbKeywords";
            this.tbKeywords.PasswordChar = '\0';
            this.tbKeywords.PromptText = "请输入要查询的关键词";
            this.tbKeywords.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbKeywords.SelectedText = "";
            this.tbKeywords.Size = new System.Drawing.Size(126, 23);
            this.tbKeywords.TabIndex = 10;
            this.tbKeywords.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(221, 63);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(51, 19);
            this.metroLabel2.TabIndex = 11;
            this.metroLabel2.Text = "时间：";
            // 
            // tpStar
            // 
            this.tpStar.Location = new System.Drawing.Point(267, 63);
            this.tpStar.Name = "tpStar";
            this.tpStar.Size = new System.Drawing.Size(126, 21);
            this.tpStar.TabIndex = 12;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(399, 63);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(23, 19);
            this.metroLabel3.TabIndex = 13;
            this.metroLabel3.Text = "至";
            // 
            // tpEnd
            // 
            this.tpEnd.Location = new System.Drawing.Point(428, 63);
            this.tpEnd.Name = "tpEnd";
            this.tpEnd.Size = new System.Drawing.Size(126, 21);
            this.tpEnd.TabIndex = 14;
            // 
            // btSelect
            // 
            this.btSelect.Location = new System.Drawing.Point(560, 62);
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(53, 23);
            this.btSelect.TabIndex = 15;
            this.btSelect.Text = "查询";
            this.btSelect.UseSelectable = true;
            // 
            // labts
            // 
            this.labts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labts.AutoSize = true;
            this.labts.BackColor = System.Drawing.Color.White;
            this.labts.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(156)))), ((int)(((byte)(220)))));
            this.labts.Location = new System.Drawing.Point(212, 321);
            this.labts.Name = "labts";
            this.labts.Size = new System.Drawing.Size(212, 27);
            this.labts.TabIndex = 145;
            this.labts.Text = "暂无您的调价日志记录";
            this.labts.Visible = false;
            // 
            // PriceTrend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 669);
            this.Controls.Add(this.labts);
            this.Controls.Add(this.btSelect);
            this.Controls.Add(this.tpEnd);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.tpStar);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.tbKeywords);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.tbskip);
            this.Controls.Add(this.nudym);
            this.Controls.Add(this.labcount);
            this.Controls.Add(this.labdq);
            this.Controls.Add(this.tblast);
            this.Controls.Add(this.tbhome);
            this.Controls.Add(this.tbdown);
            this.Controls.Add(this.tbup);
            this.Controls.Add(this.dgv_xfjl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PriceTrend";
            this.Resizable = false;
            this.Text = "调价日志";
            this.Load += new System.EventHandler(this.PriceTrend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_xfjl)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudym)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
