/*
 * A WinForms window that takes keywords typed one per line, a region and a maximum click bid, and
 * shows per-keyword estimates in a grid. A click on the estimate button checks the inputs on the
 * UI thread, then starts a background thread. That thread quotes and comma-joins the distinct
 * lines, enforces a per-word byte limit and a 100-word limit, and calls the shared spider's
 * GetEstimateList. It then turns the reply into a DataTable bound to the grid. Every control
 * change made from the worker goes through Invoke or BeginInvoke, and each exit path it takes
 * re-enables the button and hides the loading image.
 */
#region
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Spider;
using BaiduHelperV2.Properties;
using BdCore;
using log4net;
using MetroFramework.Controls;
using MetroFramework.Forms;
#endregion

namespace BaiduHelperV2.EstimationTool
{
    /// <summary>
    /// The form class; its layout comes from InitializeComponent and its behaviour from the
    /// handlers wired in the constructor.
    /// </summary>
    public class EstimationTool : MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EstimationTool));
        /// <summary>
        /// Shared spider obtained from GetInstance; the worker thread uses it for the estimate
        /// request.
        /// </summary>
        private readonly BaiduSpider bs = BaiduSpider.GetInstance();
        /// <summary>
        /// Written by the worker thread with the raw split lines of the last request; CountKeyWord
        /// uses its own local of the same name instead.
        /// </summary>
        private string[] keywordLines;

        private IContainer components;
        private MetroPanel metroPanel1;
        private SplitContainer splitWordsAndGrid;
        private MetroPanel metroPanel3;
        private MetroComboBox mcbPromotionArea;
        private MetroLabel metroLabel8;
        private MetroLabel metroLabel5;
        private NumericUpDown numClickMaxBid;
        private MetroPanel metroPanel2;
        private MetroLabel mlabNumber;
        private MetroLabel metroLabel2;
        private MetroLabel metroLabel1;
        private MetroTextBox mtxtWords;
        private DataGridView dgvWords;
        private MetroButton mbtnEstimate;
        private MetroLabel mlabPromptWords;
        private MetroLabel metroLabel3;
        private DataGridViewTextBoxColumn keyword;
        private DataGridViewTextBoxColumn status;
        private DataGridViewTextBoxColumn EADClick;
        private DataGridViewTextBoxColumn ERanking;
        private DataGridViewTextBoxColumn daypv_level;
        private DataGridViewTextBoxColumn showbar_length;
        public PictureBox pbLoading;

        /// <summary>
        /// BondingRegion must run after InitializeComponent, since it configures the combo box that
        /// InitializeComponent creates.
        /// </summary>
        public EstimationTool()
        {
            InitializeComponent();
            BondingRegion();
            mbtnEstimate.Click += (s, e) =>
            {
                try
                {
                    dgvWords.DataSource = null;
                    if (mcbPromotionArea.Text.Trim() == "")
                    {
                        MessageBox.Show(Resources.SelectEstimateRegionName, Resources.Tips);
                        return;
                    }
                    // The prompt is shown only when the text, with line breaks removed, is empty;
                    // "  a " hides it, "\r\n\r\n" shows it.
                    mlabPromptWords.Visible = string.IsNullOrEmpty(mtxtWords.Text.Trim().Replace("\r\n", ""));
                    if (string.IsNullOrEmpty(mtxtWords.Text.Trim().Replace("\r\n","")))
                    {
                        mlabPromptWords.ForeColor = Color.Red;
                        mlabPromptWords.Text = Resources.PleaseInputEstimateWord;
                        // Clears input made only of blanks and line breaks, so the box is empty
                        // for the next attempt.
                        mtxtWords.Text = "";
                        return;
                    }
                    if (mcbPromotionArea.SelectedValue == null)
                    {
                        MessageBox.Show(Resources.SelectRegion, Resources.Tips);
                        return;
                    }
                    // Any colon, full-width comma or ASCII comma anywhere in the text stops the
                    // request before the button is disabled.
                    if (mtxtWords.Text.Trim().Contains(":") || mtxtWords.Text.Trim().Contains("，") ||
                        mtxtWords.Text.Trim().Contains(","))
                    {
                        MessageBox.Show(string.Format(Resources.IsSpecialSymbols, "关键词"), Resources.Tips);
                        return;
                    }
                    mbtnEstimate.Enabled = false;
                    pbLoading.Visible = true;
                    // Region ID, text and bid are read here on the UI thread and captured by the
                    // worker, which never reads these controls itself.
                    string codeid = mcbPromotionArea.SelectedValue.ToString();
                    string text = mtxtWords.Text.Trim(), bid = numClickMaxBid.Value.ToString();
                    new Thread(() =>
                    {
                        try
                        {
                            // Escapes embedded double quotes so each word can be wrapped in
                            // quotes; he"llo becomes "he\"llo" in the list.
                            string words = text.Replace("\"", "\\\"");
                            // Text was trimmed, so only interior blank lines remain; "a\r\n\r\nb"
                            // splits into "a", "" and "b", and the empty entry is quoted and
                            // counted here, while CountKeyWord skips it.
                            keywordLines = words.Replace("\r", "").Split('\n');
                            words = "";
                            int wordCount = 0;
                            foreach (string item in keywordLines.Distinct())
                            {
                                // Runs once per word, so the prompt's visibility ends up
                                // reflecting the last word checked unless an overlong word returns
                                // early.
                                Invoke(new InvokeHandler(() =>
                                                         mlabPromptWords.Visible =
                                                         Encoding.Default.GetBytes(item).Length > 40));
                                // The limit is in bytes of the system default encoding, not
                                // characters; where a Chinese character takes two bytes, 21 of
                                // them make 42 bytes and are rejected.
                                if (Encoding.Default.GetBytes(item).Length > 40)
                                {
                                    Invoke(new InvokeHandler(() =>
                                    {
                                        mlabPromptWords.ForeColor = Color.Red;
                                        mlabPromptWords.Text = Resources.WordMaxLength;
                                        mbtnEstimate.Enabled = true;
                                        pbLoading.Visible = false;
                                    }));

                                    return;
                                }
                                // Builds the list as quoted items separated by commas; lines a and
                                // b give "a","b".
                                if (!string.IsNullOrEmpty(words))
                                {
                                    words += ",";
                                }
                                wordCount++;
                                words += "\"" + item + "\"";
                            }
                            // The counter shows the distinct total even when it is over the limit,
                            // for example 101/100.
                            Invoke(new InvokeHandler(() =>
                            {
                                mlabPromptWords.Visible = wordCount > 100;
                                mlabNumber.Text = wordCount + "/100";
                            }));

                            // The limit is checked only after the whole list is built, so an
                            // overlong word is reported before an excess count.
                            if (wordCount>100)
                            {
                                Invoke(new InvokeHandler(() =>
                                {
                                    mlabPromptWords.ForeColor = Color.Red;
                                    mlabPromptWords.Text = Resources.MaxEstimateWords;
                                    mbtnEstimate.Enabled = true;
                                    pbLoading.Visible = false;
                                }));
                                return;
                            }
                            // The button stays disabled until some path turns it back on.
                            var data = bs.GetEstimateList(words, bid,codeid);
                            // A null reply is reported with the special-symbols message in the
                            // else branch below.
                            if (data != null)
                            {
                                if (data.status == "400")
                                {
                                    Invoke(new InvokeHandler(() =>
                                    {
                                        mbtnEstimate.Enabled = true;
                                        pbLoading.Visible = false;
                                    }));
                                    // Takes the second comma-separated part of the error code's
                                    // text, then the part after its first colon, as the message
                                    // shown. An error code with no comma or no colon throws here,
                                    // and the catch below shows its own message.
                                    string msg = data.errorCode.ToString().Split(',')[1];
                                    string description = msg.Split(':')[1];
                                    MessageBox.Show(description, Resources.Tips);
                                    return;
                                }
                                // An empty result only resets the controls; the grid stays empty
                                // because its source was cleared at the start of the click.
                                if (data.data == null || data.data.Count == 0)
                                {
                                    BeginInvoke(new InvokeHandler(() =>
                                                                 {
                                                                     mbtnEstimate.Enabled = true;
                                                                     pbLoading.Visible = false;
                                                                 }));
                                }
                                else
                                {
                                    // Column names match the DataPropertyName of the designer
                                    // columns, which is how values reach the right grid columns.
                                    DataTable dt = new DataTable();
                                    dt.Columns.Add("keyword", Type.GetType("System.String"));
                                    dt.Columns.Add("status", Type.GetType("System.String"));
                                    dt.Columns.Add("EADClick", Type.GetType("System.String"));
                                    dt.Columns.Add("ERanking", Type.GetType("System.String"));
                                    dt.Columns.Add("daypv_level", Type.GetType("System.String"));
                                    dt.Columns.Add("showbar_length", Type.GetType("System.String"));
                                    for (int i = 0; i < data.data.Count; i++)
                                    {
                                        // Status "0" marks a valid word and formats ranges as
                                        // low~high, so dayclk_low 3 and dayclk_high 8 give 3~8;
                                        // other statuses show 无, as do missing PV level and
                                        // search-volume values.
                                        dt.Rows.Add(data.data[i].keyword, data.data[i].status == "0" ? "有效" : "无效",
                                                    data.data[i].status == "0"
                                                        ? data.data[i].dayclk_low + "~" + data.data[i].dayclk_high
                                                        : "无",
                                                    data.data[i].status == "0"
                                                        ? data.data[i].rank_low + "~" + data.data[i].rank_high
                                                        : "无",
                                                    data.data[i].daypv_level ?? "无",
                                                    data.data[i].showbar_length ?? "无");
                                    }
                                    // AutoGenerateColumns is turned off before the table is bound,
                                    // so only the six designer columns appear.
                                    Invoke(new InvokeHandler(() =>
                                                             {
                                                                 dgvWords.DataSource = null;
                                                                 dgvWords.AutoGenerateColumns = false;
                                                                 dgvWords.DataSource = dt;
                                                                 mbtnEstimate.Enabled = true;
                                                                 pbLoading.Visible = false;
                                                             }));
                                }
                            }
                            else
                            {
                                Invoke(new InvokeHandler(() =>
                                                         {
                                                             mbtnEstimate.Enabled = true;
                                                             pbLoading.Visible = false;
                                                             MessageBox.Show(string.Format(Resources.IsSpecialSymbols, "关键词"), Resources.Tips);
                                                         }));
                            }
                        }
                        catch (Exception ex)
                        {
                            // The user is told, and the button and progress image are reset for
                            // another try, unless the window has closed meanwhile.
                            Logger.Error(ex);
                            if (IsHandleCreated)
                            {
                                Invoke(new InvokeHandler(() =>
                                {
                                    mbtnEstimate.Enabled = true;
                                    pbLoading.Visible = false;
                                    MessageBox.Show(Resources.networkerror, Resources.Tips);
                                }));
                            }
                        }
                    }).Start();
                }
                catch (Exception ex)
                {
                    // Catches failures on the UI thread before the worker starts, such as a
                    // failure to create or start the thread.
                    Logger.Error(ex);
                    Invoke(new InvokeHandler(() =>
                    {
                        mbtnEstimate.Enabled = true;
                        pbLoading.Visible = false;
                    }));
                }
            };
            // Keeps the counter label current as the user types.
            mtxtWords.TextChanged += (s, e) => { CountKeyWord(); };
            // Puts the splitter back at 160 after every resize, so the top input area keeps its
            // height.
            splitWordsAndGrid.SizeChanged += (s, e) => { splitWordsAndGrid.SplitterDistance = 160; };
        }

        /// <summary>
        /// ValueMember and DisplayMember are set before DataSource, so SelectedValue yields the ID
        /// used as the region code in the request.
        /// </summary>
        private void BondingRegion()
        {
            mcbPromotionArea.ValueMember = "ID";
            mcbPromotionArea.DisplayMember = "RegionName";
            mcbPromotionArea.DataSource = RegionInfo.GetRegion();
        }



        /// <summary>
        /// Counts distinct non-empty lines; "a\r\nb\r\na" gives 2/100, and empty or blank-only text
        /// gives 0/100.
        /// </summary>
        private void CountKeyWord()
        {
            int wordCount = 0;
            string words = mtxtWords.Text.Trim();
            string[] keywordLines = words.Replace("\r", "").Split('\n');
            wordCount = keywordLines.Distinct().Count(x => !string.IsNullOrEmpty(x));
            mlabNumber.Text = mtxtWords.Text.Trim() == "" ? "0/100" : wordCount + "/100";
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended and resumes it at the end. The bid box
        /// allows one decimal place and starts at its minimum of 0.3. The grid is read-only with
        /// fixed columns, and the loading image is hidden until a request starts.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EstimationTool));
            metroPanel1 = new MetroPanel();
            splitWordsAndGrid = new SplitContainer();
            metroPanel3 = new MetroPanel();
            mbtnEstimate = new MetroButton();
            mcbPromotionArea = new MetroComboBox();
            metroLabel8 = new MetroLabel();
            metroLabel5 = new MetroLabel();
            numClickMaxBid = new NumericUpDown();
            metroPanel2 = new MetroPanel();
            mlabPromptWords = new MetroLabel();
            mlabNumber = new MetroLabel();
            metroLabel2 = new MetroLabel();
            metroLabel1 = new MetroLabel();
            mtxtWords = new MetroTextBox();
            metroLabel3 = new MetroLabel();
            dgvWords = new DataGridView();
            keyword = new DataGridViewTextBoxColumn();
            status = new DataGridViewTextBoxColumn();
            EADClick = new DataGridViewTextBoxColumn();
            ERanking = new DataGridViewTextBoxColumn();
            daypv_level = new DataGridViewTextBoxColumn();
            showbar_length = new DataGridViewTextBoxColumn();
            pbLoading = new PictureBox();
            metroPanel1.SuspendLayout();
            ((ISupportInitialize)splitWordsAndGrid).BeginInit();
            splitWordsAndGrid.Panel1.SuspendLayout();
            splitWordsAndGrid.Panel2.SuspendLayout();
            splitWordsAndGrid.SuspendLayout();
            metroPanel3.SuspendLayout();
            ((ISupportInitialize)numClickMaxBid).BeginInit();
            metroPanel2.SuspendLayout();
            ((ISupportInitialize)dgvWords).BeginInit();
            ((ISupportInitialize)pbLoading).BeginInit();
            SuspendLayout();
            // metroPanel1
            metroPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            metroPanel1.Controls.Add(splitWordsAndGrid);
            metroPanel1.HorizontalScrollbarBarColor = true;
            metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            metroPanel1.HorizontalScrollbarSize = 10;
            metroPanel1.Location = new Point(23, 52);
            metroPanel1.Name = "metroPanel1";
            metroPanel1.Size = new Size(924, 468);
            metroPanel1.TabIndex = 0;
            metroPanel1.VerticalScrollbarBarColor = true;
            metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            metroPanel1.VerticalScrollbarSize = 10;
            // splitWordsAndGrid
            splitWordsAndGrid.Dock = DockStyle.Fill;
            splitWordsAndGrid.IsSplitterFixed = true;
            splitWordsAndGrid.Location = new Point(0, 0);
            splitWordsAndGrid.Name = "splitWordsAndGrid";
            splitWordsAndGrid.Orientation = Orientation.Horizontal;
            splitWordsAndGrid.Panel1.Controls.Add(metroPanel3);
            splitWordsAndGrid.Panel1.Controls.Add(metroPanel2);
            splitWordsAndGrid.Panel2.Controls.Add(pbLoading);
            splitWordsAndGrid.Panel2.Controls.Add(metroLabel3);
            splitWordsAndGrid.Panel2.Controls.Add(dgvWords);
            splitWordsAndGrid.Size = new Size(924, 468);
            splitWordsAndGrid.SplitterDistance = 160;
            splitWordsAndGrid.TabIndex = 3;
            // metroPanel3
            metroPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            metroPanel3.Controls.Add(mbtnEstimate);
            metroPanel3.Controls.Add(mcbPromotionArea);
            metroPanel3.Controls.Add(metroLabel8);
            metroPanel3.Controls.Add(metroLabel5);
            metroPanel3.Controls.Add(numClickMaxBid);
            metroPanel3.HorizontalScrollbarBarColor = true;
            metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            metroPanel3.HorizontalScrollbarSize = 10;
            metroPanel3.Location = new Point(520, 3);
            metroPanel3.Name = "metroPanel3";
            metroPanel3.Size = new Size(401, 154);
            metroPanel3.TabIndex = 125;
            metroPanel3.VerticalScrollbarBarColor = true;
            metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            metroPanel3.VerticalScrollbarSize = 10;
            // mbtnEstimate
            mbtnEstimate.Location = new Point(262, 48);
            mbtnEstimate.Name = "mbtnEstimate";
            mbtnEstimate.Size = new Size(114, 59);
            mbtnEstimate.TabIndex = 2;
            mbtnEstimate.Text = "立即估算";
            mbtnEstimate.UseSelectable = true;
            // mcbPromotionArea
            mcbPromotionArea.DropDownHeight = 150;
            mcbPromotionArea.FormattingEnabled = true;
            mcbPromotionArea.IntegralHeight = false;
            mcbPromotionArea.ItemHeight = 23;
            mcbPromotionArea.Location = new Point(19, 92);
            mcbPromotionArea.Name = "mcbPromotionArea";
            mcbPromotionArea.Size = new Size(183, 29);
            mcbPromotionArea.TabIndex = 128;
            mcbPromotionArea.UseSelectable = true;
            // metroLabel8
            metroLabel8.AutoSize = true;
            metroLabel8.Location = new Point(19, 70);
            metroLabel8.Name = "metroLabel8";
            metroLabel8.Size = new Size(79, 19);
            metroLabel8.TabIndex = 127;
            metroLabel8.Text = "推广区域：";
            // metroLabel5
            metroLabel5.AutoSize = true;
            metroLabel5.Location = new Point(19, 11);
            metroLabel5.Name = "metroLabel5";
            metroLabel5.Size = new Size(135, 19);
            metroLabel5.TabIndex = 8;
            metroLabel5.Text = "每次点击最高出价：";
            // numClickMaxBid
            numClickMaxBid.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            numClickMaxBid.BackColor = Color.White;
            numClickMaxBid.DecimalPlaces = 1;
            numClickMaxBid.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            numClickMaxBid.Location = new Point(19, 33);
            numClickMaxBid.Minimum = new decimal(new int[] { 3, 0, 0, 65536 });
            numClickMaxBid.Name = "numClickMaxBid";
            numClickMaxBid.Size = new Size(183, 23);
            numClickMaxBid.TabIndex = 124;
            numClickMaxBid.Value = new decimal(new int[] { 3, 0, 0, 65536 });
            // metroPanel2
            metroPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            metroPanel2.Controls.Add(mlabPromptWords);
            metroPanel2.Controls.Add(mlabNumber);
            metroPanel2.Controls.Add(metroLabel2);
            metroPanel2.Controls.Add(metroLabel1);
            metroPanel2.Controls.Add(mtxtWords);
            metroPanel2.HorizontalScrollbarBarColor = true;
            metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            metroPanel2.HorizontalScrollbarSize = 10;
            metroPanel2.Location = new Point(3, 3);
            metroPanel2.Name = "metroPanel2";
            metroPanel2.Size = new Size(511, 154);
            metroPanel2.TabIndex = 4;
            metroPanel2.VerticalScrollbarBarColor = true;
            metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            metroPanel2.VerticalScrollbarSize = 10;
            // mlabPromptWords
            mlabPromptWords.AutoSize = true;
            mlabPromptWords.Location = new Point(9, 133);
            mlabPromptWords.Name = "mlabPromptWords";
            mlabPromptWords.Size = new Size(93, 19);
            mlabPromptWords.TabIndex = 131;
            mlabPromptWords.Text = "请输入关键词";
            mlabPromptWords.Visible = false;
            // mlabNumber
            mlabNumber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mlabNumber.AutoSize = true;
            mlabNumber.Location = new Point(447, 5);
            mlabNumber.Name = "mlabNumber";
            mlabNumber.Size = new Size(42, 19);
            mlabNumber.TabIndex = 5;
            mlabNumber.Text = "0/100";
            // metroLabel2
            metroLabel2.AutoSize = true;
            metroLabel2.Location = new Point(70, 4);
            metroLabel2.Name = "metroLabel2";
            metroLabel2.Size = new Size(132, 19);
            metroLabel2.TabIndex = 4;
            metroLabel2.Text = "(每行1个,最多100个)";
            // metroLabel1
            metroLabel1.AutoSize = true;
            metroLabel1.Location = new Point(9, 4);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new Size(65, 19);
            metroLabel1.TabIndex = 3;
            metroLabel1.Text = "关键词：";
            // mtxtWords
            mtxtWords.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mtxtWords.Location = new Point(9, 27);
            mtxtWords.MaxLength = 32767;
            mtxtWords.Multiline = true;
            mtxtWords.Name = "mtxtWords";
            mtxtWords.PasswordChar = '\0';
            mtxtWords.ScrollBars = ScrollBars.None;
            mtxtWords.SelectedText = "";
            mtxtWords.Size = new Size(480, 105);
            mtxtWords.TabIndex = 1;
            mtxtWords.UseSelectable = true;
            // metroLabel3
            metroLabel3.AutoSize = true;
            metroLabel3.Location = new Point(3, 2);
            metroLabel3.Name = "metroLabel3";
            metroLabel3.Size = new Size(653, 19);
            metroLabel3.TabIndex = 127;
            metroLabel3.Text = "本工具按照当前购买情况进行估算，各项结果仅供您决策参考；真实结果请以关键词上线后实际表现为准";
            // dgvWords
            dgvWords.AllowUserToAddRows = false;
            dgvWords.AllowUserToDeleteRows = false;
            dgvWords.AllowUserToResizeColumns = false;
            dgvWords.AllowUserToResizeRows = false;
            dgvWords.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvWords.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvWords.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvWords.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvWords.Columns.AddRange(new DataGridViewColumn[] { keyword, status, EADClick, ERanking, daypv_level, showbar_length });
            dgvWords.Location = new Point(3, 24);
            dgvWords.Name = "dgvWords";
            dgvWords.ReadOnly = true;
            dgvWords.RowHeadersVisible = false;
            dgvWords.RowTemplate.Height = 23;
            dgvWords.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvWords.Size = new Size(918, 277);
            dgvWords.TabIndex = 0;
            // keyword
            keyword.DataPropertyName = "keyword";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            keyword.DefaultCellStyle = dataGridViewCellStyle2;
            keyword.HeaderText = "关键词";
            keyword.Name = "keyword";
            keyword.ReadOnly = true;
            keyword.Width = 150;
            // status
            status.DataPropertyName = "status";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            status.DefaultCellStyle = dataGridViewCellStyle3;
            status.HeaderText = "估算状态";
            status.Name = "status";
            status.ReadOnly = true;
            status.Width = 150;
            // EADClick
            EADClick.DataPropertyName = "EADClick";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            EADClick.DefaultCellStyle = dataGridViewCellStyle4;
            EADClick.HeaderText = "估算日均点击";
            EADClick.Name = "EADClick";
            EADClick.ReadOnly = true;
            EADClick.Width = 150;
            // ERanking
            ERanking.DataPropertyName = "ERanking";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ERanking.DefaultCellStyle = dataGridViewCellStyle5;
            ERanking.HeaderText = "估算排名";
            ERanking.Name = "ERanking";
            ERanking.ReadOnly = true;
            ERanking.Width = 150;
            // daypv_level
            daypv_level.DataPropertyName = "daypv_level";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            daypv_level.DefaultCellStyle = dataGridViewCellStyle6;
            daypv_level.HeaderText = "日均PV等级";
            daypv_level.Name = "daypv_level";
            daypv_level.ReadOnly = true;
            daypv_level.Width = 135;
            // showbar_length
            showbar_length.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            showbar_length.DataPropertyName = "showbar_length";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            showbar_length.DefaultCellStyle = dataGridViewCellStyle7;
            showbar_length.HeaderText = "估算检索量";
            showbar_length.Name = "showbar_length";
            showbar_length.ReadOnly = true;
            // pbLoading
            pbLoading.Anchor = AnchorStyles.None;
            pbLoading.BackColor = Color.Transparent;
            pbLoading.Image = (Image)resources.GetObject("pbLoading.Image");
            pbLoading.Location = new Point(410, 138);
            pbLoading.Name = "pbLoading";
            pbLoading.Size = new Size(23, 18);
            pbLoading.TabIndex = 148;
            pbLoading.TabStop = false;
            pbLoading.Visible = false;
            // EstimationTool
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(960, 529);
            Controls.Add(metroPanel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "EstimationTool";
            Resizable = false;
            Text = "估算工具";
            metroPanel1.ResumeLayout(false);
            splitWordsAndGrid.Panel1.ResumeLayout(false);
            splitWordsAndGrid.Panel2.ResumeLayout(false);
            splitWordsAndGrid.Panel2.PerformLayout();
            ((ISupportInitialize)splitWordsAndGrid).EndInit();
            splitWordsAndGrid.ResumeLayout(false);
            metroPanel3.ResumeLayout(false);
            metroPanel3.PerformLayout();
            ((ISupportInitialize)numClickMaxBid).EndInit();
            metroPanel2.ResumeLayout(false);
            metroPanel2.PerformLayout();
            ((ISupportInitialize)dgvWords).EndInit();
            ((ISupportInitialize)pbLoading).EndInit();
            ResumeLayout(false);
        }
    }

}
