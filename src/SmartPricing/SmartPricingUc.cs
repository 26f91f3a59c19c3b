/*
 * Shows the user's keywords in a grid together with the pricing plan each one uses, and around
 * that grid offers filtering, search, sorting, a rank preview page, Excel export and upload or
 * download of the pricing configuration. SmartPricingUc_Load fills the filter combos and the left
 * toolbox, builds sqlText, binds the grid to tempList and then binds the first account item on a
 * worker thread. Shared state connects the handlers: tempList feeds the grid, the count label and
 * the sort, while mouseRightWord carries the right-clicked keyword to tsmLookRank_Click. The grid
 * Tag holds "category,id" for the current toolbox selection, and floading stays modal while the
 * upload and download threads run. Work that touches the database or the network runs on threads,
 * and any control update from those threads is marshalled back with Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using BaiduHelperV2.Properties;
using BdCore.Core;
using BdCore.Model;
using BaiduHelperV2.Common;
using MetroFramework.Controls;
using log4net;
using System.Threading;
using Newtonsoft.Json.Linq;
using BaiduHelperV2.SpreadCenter;
using BaiduHelperV2.Spider;
using BaiduHelperV2.BaiduHelperService;
using System.Xml.Linq;

namespace BaiduHelperV2.SmartPricing
{
    public partial class SmartPricingUc : UserControl
    {
        /// <summary>
        /// Runs the hand-written SQL of this control: the hover history, the toolbox counts, the
        /// upload query and the download updates. Most of these calls sit inside a TableAdapter
        /// Open block or a DbTransaction.
        /// </summary>
        private readonly DirectSql directSql = new DirectSql();
        /// <summary>
        /// The service client for upload and download. A new one is created for each call and kept
        /// in this field so that the catch block can Abort it when the call fails.
        /// </summary>
        private BaiduHelperServiceClient bhsc;

        private Thread startThread;
        /// <summary>
        /// 鼠标悬浮显示历史溢价表格框
        /// </summary>
        private MetroPopup historyPopup;
        /// <summary>
        /// 溢价历史表格
        /// </summary>
        private OldPriceHistory priceHistory;

        private readonly BidBranking bidBranking = new BidBranking();
        /// <summary>
        /// The main window passed to the constructor.
        /// </summary>
        private Main frmMain;

        /// <summary>
        /// The thread of the latest search. btnSeach_Click aborts any earlier one before it starts
        /// the next.
        /// </summary>
        private Thread searchT;
        private static Thread fillThread;

        AddKeyword addKeywordForm;

        /// <summary>
        /// The grid query. SmartPricingUc_Load builds it once, with the current user's id written
        /// into it.
        /// </summary>
        private string sqlText = "";
        private Thread toolBoxT;
        private string shownItemName = string.Empty;
        /// <summary>
        /// A single loading dialog shared by upload and download. Each opens it with ShowDialog,
        /// and CloseLoading closes it from the worker.
        /// </summary>
        frmLoading floading = new frmLoading();
        private int lastSelectedRow = 0;

        /// <summary>
        /// Captions for mbtnAdvanced: collapse is shown while the filter strip is visible, open
        /// while it is hidden.
        /// </summary>
        private readonly string collapse = "收  起";
        private readonly string open = "高  级";
        /// <summary>
        /// The showword of the row last right-clicked. CellContextMenuStripNeeded and
        /// ctmsDgv_Opening set it, and tsmLookRank_Click reads it. A right-click off the rows
        /// leaves the earlier word in place.
        /// </summary>
        private string mouseRightWord = "";
        private bool flag = true;
        /// <summary>
        /// 排序: the column the grid is sorted by (-1 none) and its direction.
        /// </summary>
        private int sortColumnIndex = -1;
        /// <summary>
        /// Reversed when the same column header is clicked again, and reset to ascending when a
        /// different column is clicked.
        /// </summary>
        private bool sortAscending = true;

        /// <summary>
        /// 上传调价配置
        /// </summary>
        private Thread uploadThread;

        /// <summary>
        /// 下载调价配置
        /// </summary>
        private Thread downloadThread;

        /// <summary>
        /// Designer-created controls and grid columns. The handlers look up cells by the column
        /// Names check, showword, pricingState and winfoid, so renaming one of these columns breaks
        /// those lookups.
        /// </summary>
        private IContainer components;
        private ContextMenuStrip ctmsMore;
        private ToolStripMenuItem tsmAddKeyword;
        private ToolStripMenuItem tsmEditKeyword;
        private ToolStripMenuItem tsmDeleteKeyword;
        private MetroPanel mpanelDgv;
        private SplitContainer splitCtUpDown;
        private MetroLabel metroLabel1;
        private MetroCheckBox mckbTwoStar;
        private MetroComboBox mcbbStates;
        private MetroComboBox mcbbMatchs;
        private MetroCheckBox mckbThreeStar;
        private MetroComboBox mcbbUnits;
        private MetroCheckBox mckbOneStar;
        private MetroPanel metroPanel3;
        private MetroButton mbtnMore;
        private MetroButton mbtnSaveGroup;
        private MetroButton mbtnShowLeftMenu;
        private MetroButton mbtnOneKeyPlanSet;
        private MetroButton mbtnSetPricePlan;
        private MetroButton mbtnDownLoadSet;
        private MetroButton mbtnUpLoadSet;
        public DataGridView dgvKeywordMng;
        public MetroLabel mlblCount;
        private MetroCheckBox mtcbAll;
        public PictureBox pbLoading;
        private MetroCheckBox ckbAccurate;
        private MetroButton mbtnAdvanced;
        private MetroButton btnSeach;
        private MetroTextBox txtSeach;
        private MetroComboBox cmbPlanFilter;
        private SplitContainer splitCtLeftRight;
        private MetroToolBox mtoolBox;
        public MetroButton mbtnStart;
        private MetroButton mbtnStop;
        private Label lblNotice;
        public PictureBox pbox1;
        private ToolStripMenuItem tsmDeleteGroup;
        private ContextMenuStrip ctmsDgv;
        private ToolStripMenuItem tsmLookRank;
        private ToolStripMenuItem tsmExportExcel;
        /// <summary>
        /// The tick column. Clicking any other cell of a row flips it, double-clicking a row sets
        /// it, and the Excel export leaves it out.
        /// </summary>
        private DataGridViewCheckBoxColumn check;
        private DataGridViewTextBoxColumn showword;
        private DataGridViewTextBoxColumn newwordstat;
        private DataGridViewTextBoxColumn pricingState;
        private DataGridViewTextBoxColumn Leftorright;
        private DataGridViewTextBoxColumn nowRank;
        private DataGridViewTextBoxColumn juestmentTactics;
        private DataGridViewTextBoxColumn uprank;
        private DataGridViewTextBoxColumn downrank;
        private DataGridViewTextBoxColumn newbid;
        private DataGridViewTextBoxColumn Oldprice1;
        private DataGridViewTextBoxColumn Historyprice1;
        private DataGridViewTextBoxColumn newshowqstat;
        private DataGridViewTextBoxColumn newwmatch;
        private DataGridViewTextBoxColumn clks;
        private DataGridViewTextBoxColumn paysum;
        private DataGridViewTextBoxColumn avgprice;
        private DataGridViewTextBoxColumn planname;
        private DataGridViewTextBoxColumn unitname;
        private DataGridViewTextBoxColumn updatetime;
        /// <summary>
        /// Keyword id column. Its cell text is used for the hover history query and for the edit
        /// dialog.
        /// </summary>
        private DataGridViewTextBoxColumn winfoid;
        /// <summary>
        /// Link column 排名预览. Note that dgvKeywordMng_CellClick reacts to the grid's last column by
        /// position, not by this name.
        /// </summary>
        private DataGridViewLinkColumn rankReview;

        /// <summary>
        /// Takes the main window, then wires the click, row-collection and hover handlers of the
        /// grid and builds the history popup. The hover handlers need priceHistory and
        /// historyPopup, which are created here.
        /// </summary>
        public SmartPricingUc(Main _main)
        {
            InitializeComponent();
            frmMain = _main;
            this.dgvKeywordMng.CellClick += dgvKeywordMng_CellClick;
            // Refreshes the count label and colours rows as they are added.
            dgvKeywordMng.Rows.CollectionChanged += Rows_CollectionChanged;
            // The count follows the bound list itself: mono raises no Rows.CollectionChanged for
            // the rows of a bound grid.
            tempList.ListChanged += (s, e) => mlblCount.Text = string.Format(Resources.KeyWordCount, tempList.Count);
            // The filter strip starts hidden; mbtnAdvanced_Click shows and hides it.
            splitCtUpDown.Panel1Collapsed = true;
            priceHistory = new OldPriceHistory();
            // The popup hosts OldPriceHistory, whose first child control is cast to a DataGridView
            // when it is filled below.
            historyPopup = new MetroPopup(priceHistory);
            // Hovering a cell of column 1 (by index) on a data row shows that keyword's last five
            // bid changes. A winfoid that does not parse as a long leaves historyTable null, and
            // the popup then closes.
            dgvKeywordMng.CellMouseEnter += (s, e) =>
            {
                if (e.ColumnIndex == 1 && e.RowIndex != -1)
                {
                    DataTable historyTable = null;
                    using (TableAdapter<AdjustmentHistoryLog>.Open())//添加using之前 建议将 this.Ensure(); DataTableHelper.UpdateDataTable(this); this.dts.RemoveAll(p => p.RowState == DataRowState.Deleted); 注释掉。不然会回导致更新前的行状态出现问题
                    {
                        string winfoid = dgvKeywordMng.Rows[e.RowIndex].Cells["winfoid"].Value.ToString();
                        long winfoidValue;
                        if (long.TryParse(winfoid, out winfoidValue))
                        {
                            // Newest first, at most five rows, limited to the current user. For
                            // example, a winfoid cell of "123" queries winfoid=123.
                            historyTable = directSql.ExecuteDataTable(string.Format("select bid,justtime from AdjustmentHistoryLog where winfoid={0} and Userid={1} order by justtime desc limit 5", winfoidValue, UserInfo.userid), null);//不取出仅取前5条
                        }
                    }
                    // With no history rows the popup is closed, so it never shows data left over
                    // from another keyword.
                    if (historyTable != null && historyTable.Rows.Count > 0)
                    {
                        try
                        {
                            (priceHistory.Controls[0] as DataGridView).DataSource = historyTable;
                            // Places the popup 10 pixels right of and below the pointer,
                            // converting screen coordinates to this control's client coordinates.
                            historyPopup.Show(this, this.PointToClient(new Point(MousePosition.X + 10, MousePosition.Y + 10)));
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    else
                    {
                        historyPopup.Close();
                    }
                }
            };
            // Leaving a column-1 cell of row 1 or lower keeps the popup open, so the next
            // CellMouseEnter only rebinds it. Leaving any other cell closes it.
            dgvKeywordMng.CellMouseLeave += (s, e) =>
            {
                if (e.ColumnIndex != 1 || (e.RowIndex < 1 && e.ColumnIndex == 1))
                {
                    historyPopup.Close();
                }
            };
            // Closes the popup whenever the pointer leaves the grid as a whole.
            dgvKeywordMng.MouseLeave += (s, e) =>
            {
                historyPopup.Close();
            };
        }
        #region 不可删除
        /// <summary>
        /// 打开排名网页
        /// </summary>
        /// <history>2016-3-11</history>
        private void dgvKeywordMng_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the grid's last column counts as the link. The header row (-1) is excluded in
            // both branches.
            if (e.ColumnIndex == dgvKeywordMng.Columns.Count - 1 && e.RowIndex > -1)
            {
                // This is the same path that tsmLookRank_Click writes, so the page exists only
                // after a rank lookup for that word. When the file is missing, nothing happens.
                var path = Application.StartupPath + "\\ranktmp\\" + dgvKeywordMng.Rows[e.RowIndex].Cells["showword"].Value.ToString() + ".htm";
                if (File.Exists(path))
                {
                    Process.Start("IExplore.exe", "\"" + path + "\"");
                }
            }
            else
            {
                if (e.RowIndex > -1)
                {
                    // Flips the tick. An empty cell converts to false, so the first click on a
                    // fresh row sets it to true.
                    dgvKeywordMng.Rows[e.RowIndex].Cells["check"].Value = !Convert.ToBoolean(dgvKeywordMng.Rows[e.RowIndex].Cells["check"].Value);
                }
            }
        }
        /// <summary>
        /// 打开单条记录关键词编辑页面
        /// </summary>
        /// <history>2016-3-11</history>
        private void dgvKeywordMng_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // GetWordList runs first, because wordList is passed to the edit dialog.
                GetWordList();
                List<string> winfoids = new List<string>();
                // Ticks the row, and passes a list that holds only this keyword's winfoid, so the
                // editor works on this one keyword. ShowDialog keeps the grid blocked until the
                // editor closes.
                dgvKeywordMng.Rows[e.RowIndex].Cells[0].Value = true;
                string WinfoId = dgvKeywordMng.Rows[e.RowIndex].Cells["winfoid"].Value.ToString();
                string Word = dgvKeywordMng.Rows[e.RowIndex].Cells["showword"].Value.ToString();
                winfoids.Add(WinfoId);
                var frm = new EditKeywords(WinfoId, Word, winfoids, wordList, this);
                frm.ShowDialog();
            }
        }
        private void dgvKeywordMng_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                // Records the keyword under the right-click for the context menu.
                mouseRightWord = dgvKeywordMng.Rows[e.RowIndex].Cells["showword"].Value.ToString();
            }
        }
        /// <summary>
        /// 词状态
        /// </summary>
        /// <history>2016-3-11</history>
        public void DataBindStates()
        {
            try
            {
                // The columns are added without a type, so they hold strings. That is why
                // SelectedValue is later set to the string "-1".
                var mcbbStatesSource = new DataTable();
                mcbbStatesSource.Columns.Add("ID");
                mcbbStatesSource.Columns.Add("State");
                var dr = mcbbStatesSource.NewRow();
                // The -1 row is the "no filter" placeholder and is selected at start. The other
                // IDs are the wordstat codes that sqlText translates to the same labels.
                dr[0] = -1;
                dr[1] = "按关键词状态查询";
                mcbbStatesSource.Rows.Add(dr);
                var dr1 = mcbbStatesSource.NewRow();
                dr1[0] = 0;
                dr1[1] = "有效";
                mcbbStatesSource.Rows.Add(dr1);
                var dr2 = mcbbStatesSource.NewRow();
                dr2[0] = 1;
                dr2[1] = "暂停推广";
                mcbbStatesSource.Rows.Add(dr2);
                var dr4 = mcbbStatesSource.NewRow();
                dr4[0] = 2;
                dr4[1] = "不宜推广";
                mcbbStatesSource.Rows.Add(dr4);
                var dr5 = mcbbStatesSource.NewRow();
                dr5[0] = 3;
                dr5[1] = "搜索无效";
                mcbbStatesSource.Rows.Add(dr5);
                var dr6 = mcbbStatesSource.NewRow();
                dr6[0] = 4;
                dr6[1] = "待激活";
                mcbbStatesSource.Rows.Add(dr6);
                var dr7 = mcbbStatesSource.NewRow();
                dr7[0] = 5;
                dr7[1] = "审核中";
                mcbbStatesSource.Rows.Add(dr7);
                var dr8 = mcbbStatesSource.NewRow();
                dr8[0] = 6;
                dr8[1] = "搜索量过低";
                mcbbStatesSource.Rows.Add(dr8);
                var dr9 = mcbbStatesSource.NewRow();
                dr9[0] = 7;
                dr9[1] = "部分无效";
                mcbbStatesSource.Rows.Add(dr9);
                var dr10 = mcbbStatesSource.NewRow();
                dr10[0] = 13;
                dr10[1] = "计算机搜索无效";
                mcbbStatesSource.Rows.Add(dr10);
                var dr11 = mcbbStatesSource.NewRow();
                dr11[0] = 14;
                dr11[1] = "移动搜索无效";
                mcbbStatesSource.Rows.Add(dr11);
                mcbbStates.DataSource = mcbbStatesSource;
                mcbbStates.DisplayMember = "State";
                mcbbStates.ValueMember = "ID";
                // Limits the open list to 180 pixels, so the eleven entries scroll.
                mcbbStates.DropDownHeight = 180;
                mcbbStates.SelectedValue = "-1";
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// 匹配模式
        /// </summary>
        /// <history>2016-3-11</history>
        public void DataBindMatchs()
        {
            try
            {
                var mcbbMatchsSource = new DataTable();
                mcbbMatchsSource.Columns.Add("ID");
                mcbbMatchsSource.Columns.Add("Wmatch");
                var dr = mcbbMatchsSource.NewRow();
                // The -1 row means "no filter". The IDs 15, 31 and 63 match the wmatch codes that
                // sqlText turns into 广泛, 短语 and 精确.
                dr[0] = -1;
                dr[1] = "按匹配模式查询";
                mcbbMatchsSource.Rows.Add(dr);
                var dr3 = mcbbMatchsSource.NewRow();
                dr3[0] = 15;
                dr3[1] = "广泛";
                mcbbMatchsSource.Rows.Add(dr3);
                var dr4 = mcbbMatchsSource.NewRow();
                dr4[0] = 31;
                dr4[1] = "短语";
                mcbbMatchsSource.Rows.Add(dr4);
                var dr5 = mcbbMatchsSource.NewRow();
                dr5[0] = 63;
                dr5[1] = "精确";
                mcbbMatchsSource.Rows.Add(dr5);
                mcbbMatchs.DataSource = mcbbMatchsSource;
                mcbbMatchs.DisplayMember = "Wmatch";
                mcbbMatchs.ValueMember = "ID";
                mcbbMatchs.SelectedValue = "-1";
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// 单元
        /// </summary>
        /// <history>2016-3-11</history>
        public void DataBindUnits()
        {
            try
            {
                List<UnitInfo> units = null;
                using (var temp = TableAdapter<UnitInfo>.Open())
                {
                    // Only units belonging to the current user. If this query throws, the error is
                    // logged and the combo stays unbound.
                    units = temp.Select().Where(Where.Equal("userid", UserInfo.userid)).ToList();
                }
                {
                    UnitInfo unitInfo = new UnitInfo();
                    unitInfo.unitid = "-1";
                    unitInfo.unitname = "按关键词所属单元查询";
                    // The placeholder with unitid "-1" goes first, so selecting "-1" shows it as
                    // "no unit filter".
                    units.Insert(0, unitInfo);
                    mcbbUnits.DataSource = units;
                    mcbbUnits.DisplayMember = "unitname";
                    mcbbUnits.ValueMember = "unitid";
                    mcbbUnits.DropDownHeight = 180;
                    mcbbUnits.SelectedValue = "-1";
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        private void Rows_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            // Counts tempList rather than the grid rows, so sorting and binding report the bound
            // item count.
            mlblCount.Text = string.Format(Resources.KeyWordCount, tempList.Count);
            // Refresh actions carry no Element, and removed rows no longer have an index, so only
            // added rows go on to be coloured.
            if (e.Element != null && e.Action != CollectionChangeAction.Remove)
            {
                int rowIndex = ((DataGridViewRow)e.Element).Index;
                object pricingState = dgvKeywordMng.Rows[rowIndex].Cells["pricingState"].Value;
                // Colours the new row from its pricingState text. Rows whose state is still null
                // keep the default look.
                if (dgvKeywordMng.Rows.Count > 0 && e.Action == CollectionChangeAction.Add && pricingState != null)
                {
                    PricingStateColorSet(pricingState.ToString(), rowIndex);
                }
            }
        }
        private void dgvKeywordMng_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // After a removal the label shows the grid's own row count.
            mlblCount.Text = string.Format(Resources.KeyWordCount, dgvKeywordMng.Rows.Count);
        }
        private void SmartPricingUc_Load(object sender, EventArgs e)
        {
            try
            {
                // The combos are bound before anything else, so their placeholder values are in
                // place before any search reads them.
                DataBindMatchs();
                DataBindStates();
                DataBindUnits();

                // A SQLite query that keeps every WordInfo column and adds display columns. The
                // bid falls back to unitbid when it is empty or null, and the codes become labels.
                // juestmentTactics joins the morning, afternoon and night rank and price limits of
                // the keyword's JustmentBackup plan, matched on ProgramId and the same user. A
                // rank above 8 shows as a range: 13 gives "1-3", any other value gives "1-5". A
                // limit of 1000 shows as 不限价. For example, rank 2 with limit 5 reads "上午左2 | 5元".
                // Rows are sorted by ProgramId descending, so keywords without a plan (NULL) come
                // last.
                sqlText = string.Format(@"select 
                                            * ,
                                            case when bid='' then WordInfo.[unitbid] 
                                            when bid is null then WordInfo.[unitbid] 
                                            else bid end newbid, 
                                            case when wordstat='0' then '有效' 
                                            when wordstat='1' then '暂停推广' 
                                            when wordstat='2' then '不宜推广' 
                                            when wordstat='3' then '搜索无效' 
                                            when wordstat='4' then '待激活' 
                                            when wordstat='5' then '审核中' 
                                            when wordstat='6' then '搜索量过低' 
                                            when wordstat='7' then '部分无效' 
                                            when wordstat='13' then '计算机搜索无效' 
                                            when wordstat='14' then '移动搜索无效' end newwordstat ,
                                            case when showqstat='11' then '一绿星' 
                                            when showqstat='12' then '一黄星' 
                                            when showqstat='13' then '一灰星' 
                                            when showqstat='21' then '二绿星' 
                                            when showqstat='23' then '二黄星' 
                                            when showqstat='30' then '三黄星' end newshowqstat , 
                                            case when wmatch='15' then '广泛' 
                                            when wmatch='31' then '短语' 
                                            when wmatch='63' then '精确' end newwmatch, 
                                            case when Oldprice=0 then cast(WordInfo.[unitbid] as double) 
                                            when Oldprice is null then cast(WordInfo.[unitbid] as double)
                                            else Oldprice end Oldprice1,
                                            case when Historyprice=0 then cast(WordInfo.[unitbid] as double) 
                                            when Historyprice is null then cast(WordInfo.[unitbid] as double)
                                            else Historyprice end Historyprice1
                                            from WordInfo left join
                                            (
                                            select '上午左'||(case when MorningLeftRank>8 then (case when MorningLeftRank=13 then '1-3' else '1-5' end) else MorningLeftRank end)||' | '|| 
                                            ( case when MorningLeftHighPrice=1000 then '不限价' else MorningLeftHighPrice ||'元' end )
                                             || ' - 右'||(case when MorningRightRank>8 then (case when MorningRightRank=13 then '1-3' else '1-5' end) else MorningRightRank end)||
                                            ' | ' || ( case when  MorningRightHighPrice=1000 then '不限价' else  MorningRightHighPrice || '元' end)
                                             || ' - 下午左'||(case when AfternoonLeftRank>8 then (case when AfternoonLeftRank=13 then '1-3' else '1-5' end) else AfternoonLeftRank end)||
                                            ' | ' ||(  case when  AfternoonLeftHighPrice=1000 then '不限价' else AfternoonLeftHighPrice || '元' end )
                                            || ' - 右'||(case when AfternoonRightRank>8 then (case when AfternoonRightRank=13 then '1-3' else '1-5' end) else AfternoonRightRank end)||
                                            ' | '||( case when AfternoonRightHighPrice=1000 then '不限价' else AfternoonRightHighPrice || '元' end )||'- 晚上左'||(case when NightLeftRank>8 then (case when NightLeftRank=13 then '1-3' else '1-5' end) else NightLeftRank end)
                                            ||' | '||( case when NightLeftHighPrice=1000 then '不限价' else NightLeftHighPrice end)||'元 -右'||(case when NightRightRank>8 then (case when NightRightRank=13 then '1-3' else '1-5' end) else NightRightRank end)
                                            ||' | '||( case when NightRightHighPrice=1000 then '不限价' else NightRightHighPrice || '元' end )  as juestmentTactics,
                                            MorningLeftRank,MorningRightRank,MorningLeftHighPrice,MorningRightHighPrice,MorningStartTime,MorningEndTime,
                                            AfternoonLeftRank,AfternoonRightRank,AfternoonLeftHighPrice,AfternoonRightHighPrice,AfternoonStartTime,AfternoonEndTime,
                                            NightLeftRank,NightRightRank,NightLeftHighPrice,NightRightHighPrice,NightStartTime,NightEndTime, 
                                            Region ,Autoregion ,ExceedHighPrice,ProgramId ProgramId1,Userid Userid1
                                            
                                            from  JustmentBackup) A on Wordinfo.ProgramId=A.ProgramId1 and A.Userid1={0}
                                            where WordInfo.Userid={0} order by WordInfo.ProgramId desc , WordInfo.[Updatetime] desc", UserInfo.userid);
                // Freezes the first column, so the tick stays visible while the grid scrolls
                // sideways.
                this.dgvKeywordMng.Columns[0].Frozen = true;
                // Turned off before the DataSource is set, so only the designer columns appear,
                // each bound through its DataPropertyName.
                dgvKeywordMng.AutoGenerateColumns = false;
                dgvKeywordMng.DataSource = tempList;

                // All three toolbox categories are filled synchronously, because the worker below
                // reads the first item of the first category.
                LoadToolBoxData(true, true, true);

                cmbPlanFilter.SelectedIndex = 0;

                // Binds the first account item without blocking the UI. When the toolbox is empty,
                // planId is 0, which DataBind also receives from a plain search.
                Thread loadThread = new Thread(() =>
                {
                    try
                    {
                        var planId = (mtoolBox.Categories.Count() > 0 && mtoolBox.Categories[0].Items.Count() > 0 ?
                            Convert.ToInt32(mtoolBox.Categories[0].Items[0].SelectValue) : 0);
                        this.Invoke(new Action(() =>
                        {
                            // The Tag takes the form "category,id", for example "用户账户,5". It is
                            // set on the UI thread via Invoke before DataBind runs on this worker.
                            dgvKeywordMng.Tag = "用户账户," + planId;
                        }));
                        DataBind(planId);
                    }
                    catch (Exception ex)
                    {

                        Logger.Error(ex);
                    }
                });

                loadThread.Start();
                // The load does not keep the program running once its windows have closed.
                loadThread.IsBackground = true;
                // Nothing is running yet, so Stop starts disabled.
                this.mbtnStop.Enabled = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

        }
        /// <summary>
        /// Each flag rebuilds one toolbox category: accounts from WordInfo grouped by plan, monitor
        /// folders, and pricing groups. Every item's Name is "name[count]", built with SQLite ||,
        /// and its SelectValue is the id. For example, a plan 品牌词 with 12 keywords shows as
        /// 品牌词[12]. A query that returns null or no rows leaves that category empty.
        /// </summary>
        public void LoadToolBoxData(bool planRefresh, bool moniRefresh, bool groupRefresh)
        {
            try
            {
                var sql = "";
                DataTable dt = new DataTable();
                if (planRefresh)
                {
                    //账户
                    mtoolBox.Categories["用户账户"].Items.Clear();

                    using (TableAdapter<WordInfo>.Open())
                    {
                        // The count comes from count(*) over the user's keywords in each plan
                        // name.
                        sql = string.Format("select planname||'[' || count(*) ||']',planid from WordInfo Where Userid={0} group by planname ", UserInfo.userid);

                        dt = directSql.ExecuteDataTable(sql, null);
                    }
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; ++i)
                        {
                            var toolItem = new MetroToolBoxItem();
                            toolItem.Name = dt.Rows[i][0].ToString();
                            toolItem.SelectValue = dt.Rows[i][1].ToString();
                            mtoolBox.Categories["用户账户"].Items.Add(toolItem);
                        }
                    }
                }
                if (moniRefresh)
                {
                    //监控文件夹
                    mtoolBox.Categories["监控文件夹"].Items.Clear();
                    using (TableAdapter<Monifolders>.Open())//无此连接关闭会影响循环添加监控文件的连接
                    {
                        // Folders and groups show stored counts (Moniwordcount, KeywordCount)
                        // rather than counting keywords again.
                        sql = string.Format("select  Foldername||'['||Moniwordcount||']',Folderid from Monifolders Where Userid={0} group by Foldername ", UserInfo.userid);
                        dt = directSql.ExecuteDataTable(sql, null);
                    }
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; ++i)
                        {
                            var toolItem = new MetroToolBoxItem();
                            toolItem.Name = dt.Rows[i][0].ToString();
                            toolItem.SelectValue = dt.Rows[i][1].ToString();
                            mtoolBox.Categories["监控文件夹"].Items.Add(toolItem);
                        }
                    }
                }

                if (groupRefresh)
                {
                    mtoolBox.Categories["分组管理"].Items.Clear();
                    //分组管理
                    using (TableAdapter<JustmentGroup>.Open())
                    {
                        sql = string.Format("select GroupName||'[' || KeywordCount ||']',GroupId from JustmentGroup Where Userid={0} group by GroupName ", UserInfo.userid);
                        dt = directSql.ExecuteDataTable(sql, null);
                    }
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; ++i)
                        {
                            var toolItem = new MetroToolBoxItem();
                            toolItem.Name = dt.Rows[i][0].ToString();
                            toolItem.SelectValue = dt.Rows[i][1].ToString();
                            mtoolBox.Categories["分组管理"].Items.Add(toolItem);
                        }
                    }
                }
                // Closes and then reopens the first category, so it always ends open after a
                // refill, whatever state it was in before.
                mtoolBox.Categories[0].IsOpen = false;
                mtoolBox.Categories[0].IsOpen = true;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        private void btnSeach_Click(object sender, EventArgs e)
        {
            try
            {
                if (searchT != null)
                {
                    // Ends an earlier search thread before the new search starts filling the grid.
                    searchT.Abort();
                }

                // Search results come from the whole account, so the Tag no longer names a folder
                // or group: a delete then removes the keywords themselves (tsmDeleteKeyword_Click).
                dgvKeywordMng.Tag = null;
                searchT = new Thread(new ThreadStart(() =>
                {
                    // Zero means no toolbox item, so DataBind is left with the search box and
                    // filters.
                    DataBind(0);
                }));

                searchT.Start();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        #endregion

        #region 高级搜索、右键菜单、排序
        /// <summary>
        /// 高级 / 收起: shows or hides the filter strip (star boxes and the three combos) above the
        /// buttons. DataBind applies the star filter while the caption reads 收起.
        /// </summary>
        private void mbtnAdvanced_Click(object sender, EventArgs e)
        {
            // The strip is currently hidden when Panel1Collapsed is true. In that case it is shown
            // and the caption becomes 收起.
            bool show = splitCtUpDown.Panel1Collapsed;
            splitCtUpDown.Panel1Collapsed = !show;
            mbtnAdvanced.Text = show ? collapse : open;
        }

        /// <summary>
        /// The grid menu opens only with something to act on: 查看百度排名 needs the pointer on a
        /// keyword row, 导出至Excel needs rows.
        /// </summary>
        private void ctmsDgv_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The menu can open from the keyboard or from outside the rows, so the row is
                // found by hit-testing the current pointer position rather than taken from a cell
                // event.
                Point point = dgvKeywordMng.PointToClient(Control.MousePosition);
                DataGridView.HitTestInfo hit = dgvKeywordMng.HitTest(point.X, point.Y);
                bool onRow = hit.RowIndex > -1 && hit.RowIndex < dgvKeywordMng.Rows.Count;
                if (onRow)
                {
                    mouseRightWord = dgvKeywordMng.Rows[hit.RowIndex].Cells["showword"].Value.ToString();
                }
                // Needs both a row under the pointer and a non-empty word, because mouseRightWord
                // may still hold the word of an earlier right-click.
                tsmLookRank.Enabled = onRow && mouseRightWord != "";
                tsmExportExcel.Enabled = dgvKeywordMng.Rows.Count > 0;
                // The menu is cancelled only when neither item can act. One example is a
                // right-click on the empty area of an empty grid.
                e.Cancel = !tsmLookRank.Enabled && !tsmExportExcel.Enabled;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Any failure while testing also cancels, so a menu with stale state never opens.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 查看百度排名: reads the live results page of the right-clicked keyword, writes the ads
        /// on it (column, position, site; the own site marked) to ranktmp\(keyword).htm under the start-up folder, the page
        /// the 排名预览 column opens, and opens it the same way.
        /// </summary>
        private void tsmLookRank_Click(object sender, EventArgs e)
        {
            // The field is copied, because another right-click can change it while the thread
            // below runs.
            string word = mouseRightWord;
            if (string.IsNullOrWhiteSpace(word))
            {
                return;
            }
            // The first tempList item with the same text supplies the plan id and region. With no
            // match, both stay empty and the fallbacks below apply.
            WordAndJustment model = tempList.FirstOrDefault(t => t.showword == word);
            string planId = model == null ? "" : model.planid;
            // Autoregion 1 ignores the word's own Region, so the plan or account region is used
            // instead.
            string wordRegion = model == null || model.Autoregion == 1 ? "" : model.Region;
            Thread rankThread = new Thread(() =>
            {
                try
                {
                    // The region as the pricing run takes it: the word's plan region, else that
                    // pricing plan's wregion, else the account's first region, else the whole country.
                    string region = wordRegion;
                    if (string.IsNullOrWhiteSpace(region))
                    {
                        PlanInfo planInfo = null;
                        using (TableAdapter<PlanInfo> tablePlanInfo = TableAdapter<PlanInfo>.Open())
                        {
                            planInfo = tablePlanInfo.Select().Where(Where.And(
                                Where.Equal("planid", planId), Where.Equal("userid", UserInfo.userid))).FirstOrDefault();
                        }
                        string regions = planInfo != null && !string.IsNullOrWhiteSpace(planInfo.wregion) ? planInfo.wregion : (UserInfo.region ?? "");
                        // Takes the first entry of a comma list and also accepts the full-width
                        // comma. For example, "a，b" becomes "a,b" and then "a".
                        region = regions.Replace("，", ",").Split(',')[0].Trim();
                    }
                    region = region == "" ? "0" : region;
                    List<PlanAlwaysSituationModel> ads = new PlanAlwaysSituation().GetListPlanAlwaysSituationlr(word, region, 0, false);
                    // With no ads found, the user gets a message and no page is written. Any
                    // earlier page file for the word is kept.
                    if (ads.Count == 0)
                    {
                        this.Invoke(new Action(() =>
                        {
                            MessageBox.Show(Resources.dontCounit, Resources.Tips);
                        }));
                        return;
                    }
                    string site = (UserInfo.siteurl ?? "").Replace("https://", "").Replace("http://", "").Replace("www.", "").Split('/')[0].Trim().ToLower();
                    PlanAlwaysSituationModel own = site == "" ? null : ads.FirstOrDefault(t => t.url.Contains(site));
                    // Looks up the region name by its id text. When there is no match, the page
                    // shows the raw region value.
                    RegionInfo regionInfo = RegionInfo.GetRegion().FirstOrDefault(t => t.ID.ToString() == region);
                    string ownText = own == null ? "未出现在推广结果中" : string.Format("{0}侧第{1}位", own.leftorright, own.num);
                    // Escapes & first, so the entities added by the later replacements are not
                    // escaped a second time.
                    Func<string, string> encode = t => (t ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");

                    var html = new System.Text.StringBuilder();
                    html.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
                    html.AppendFormat("<title>{0} - 排名预览</title></head><body>", encode(word));
                    html.AppendFormat("<h3>关键词：{0}</h3>", encode(word));
                    html.AppendFormat("<p>地区：{0}　查询时间：{1}</p>", encode(regionInfo == null ? region : regionInfo.RegionName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    html.AppendFormat("<p>本站（{0}）：<b>{1}</b></p>", encode(site), ownText);
                    html.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\"><tr><th>位置</th><th>排名</th><th>网址</th></tr>");
                    foreach (PlanAlwaysSituationModel ad in ads)
                    {
                        // Compares by reference, so only the first ad that matches the site is
                        // highlighted.
                        html.AppendFormat(ad == own ? "<tr style=\"color:red;font-weight:bold\">" : "<tr>");
                        html.AppendFormat("<td>{0}</td><td>{1}</td><td>{2}</td></tr>", ad.leftorright, ad.num, encode(ad.url));
                    }
                    html.Append("</table>");
                    html.AppendFormat("<p><a href=\"{0}\">打开搜索结果页</a></p></body></html>", encode(SearchResultPage.BuildUrl(word, 0, region)));

                    Directory.CreateDirectory(Application.StartupPath + "\\ranktmp");
                    // The keyword text is the file name. That is exactly the path
                    // dgvKeywordMng_CellClick checks, so the 排名预览 column opens this page.
                    var path = Application.StartupPath + "\\ranktmp\\" + word + ".htm";
                    // Written as UTF-8, to match the charset declared in the page's meta tag.
                    File.WriteAllText(path, html.ToString(), System.Text.Encoding.UTF8);
                    // The browser is started through Invoke, so a fallback message box opens on
                    // the UI thread.
                    this.Invoke(new Action(() =>
                    {
                        try
                        {
                            Process.Start("IExplore.exe", "\"" + path + "\"");
                        }
                        catch (Exception ex)
                        {
                            // Without Internet Explorer the rank is shown in a message instead.
                            Logger.Error(ex);
                            MessageBox.Show(string.Format("关键词“{0}”：{1}", word, ownText), Resources.Tips);
                        }
                    }));
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });
            // A background thread, so a slow lookup does not keep the program alive after its
            // windows close.
            rankThread.IsBackground = true;
            rankThread.Start();
        }

        /// <summary>
        /// 导出至Excel: the grid as shown, one sheet, headers in row 1 and rows from row 2, as
        /// CompetitorAnalysis exports; the tick and link columns are left out.
        /// </summary>
        private void tsmExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid exports nothing; the menu item is disabled in that case anyway.
                if (dgvKeywordMng.Rows.Count == 0)
                {
                    return;
                }
                // Excel is reached through COM, which exists only on Windows; elsewhere (mono) the
                // attempt would bring the runtime down instead of throwing.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    MessageBox.Show("导出失败！", Resources.Tips);
                    return;
                }
                // Takes the visible columns in their on-screen order, so moved columns export
                // where the user sees them.
                List<DataGridViewColumn> columns = dgvKeywordMng.Columns.OfType<DataGridViewColumn>()
                    .Where(c => c.Visible && c.Name != "check" && c.Name != "rankReview")
                    .OrderBy(c => c.DisplayIndex).ToList();
                // The Excel COM class is created from its CLSID and cast to the interop
                // Application type. If Excel is not installed, this throws and the catch shows
                // 导出失败.
                Microsoft.Office.Interop.Excel.Application excel =
                    (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                excel.Application.Workbooks.Add(true);
                // The workbook is made visible before it is filled, so the user watches the rows
                // arrive. The export then leaves the workbook open and unsaved.
                excel.Visible = true;
                for (int i = 0; i < columns.Count; i++)
                {
                    // Excel cells are 1-based. Headers take row 1, and grid row r goes to Excel
                    // row r+2.
                    excel.Cells[1, i + 1] = columns[i].HeaderText;
                }
                for (int r = 0; r < dgvKeywordMng.Rows.Count; r++)
                {
                    for (int i = 0; i < columns.Count; i++)
                    {
                        object value = dgvKeywordMng.Rows[r].Cells[columns[i].Index].Value;
                        // A leading ' keeps ids and prices as text in Excel.
                        excel.Cells[r + 2, i + 1] = value == null ? "" : "'" + value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                MessageBox.Show("导出失败！", Resources.Tips);
            }
        }

        /// <summary>
        /// 排序: the rows are put in the order of the clicked column, ascending on the first click
        /// and reversed on the next one. Numbers held as text (bids, clicks, ranks) are compared
        /// as numbers; empty values come first. The grid is bound to tempList, which cannot sort
        /// itself, so tempList is refilled in the new order.
        /// </summary>
        private void dgvKeywordMng_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only a left click on a real header sorts; right clicks and the row-header corner
                // are ignored.
                if (e.ColumnIndex < 0 || e.Button != MouseButtons.Left)
                {
                    return;
                }
                DataGridViewColumn column = dgvKeywordMng.Columns[e.ColumnIndex];
                // Unbound columns, such as a link column without a DataPropertyName, cannot be
                // sorted, and a list of 0 or 1 items has no order to change.
                if (string.IsNullOrEmpty(column.DataPropertyName) || tempList.Count < 2)
                {
                    return;
                }
                // The property is matched ignoring case, so a DataPropertyName that differs from
                // the property only in case still resolves.
                System.Reflection.PropertyInfo property = typeof(WordAndJustment).GetProperty(column.DataPropertyName,
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                if (property == null)
                {
                    return;
                }
                // For example, clicking column 5 sorts ascending, clicking it again sorts
                // descending, and clicking column 7 next starts ascending again.
                sortAscending = sortColumnIndex == e.ColumnIndex ? !sortAscending : true;
                sortColumnIndex = e.ColumnIndex;

                // Orders empty values first, then numeric text by its value, then other values.
                // For example, "9" sorts before "10", although as strings "10" would come first.
                // Two non-numeric values of one IComparable type use their own comparison; any
                // other pair is compared as culture-aware strings. Parsing uses InvariantCulture,
                // so "1.5" is read the same under every locale.
                Comparison<WordAndJustment> compare = (x, y) =>
                {
                    object a = property.GetValue(x, null);
                    object b = property.GetValue(y, null);
                    double da, db;
                    bool na = a != null && double.TryParse(a.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out da);
                    bool nb = b != null && double.TryParse(b.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out db);
                    if (a == null || a.ToString() == "")
                    {
                        return b == null || b.ToString() == "" ? 0 : -1;
                    }
                    if (b == null || b.ToString() == "")
                    {
                        return 1;
                    }
                    if (na && nb)
                    {
                        return double.Parse(a.ToString(), System.Globalization.CultureInfo.InvariantCulture).CompareTo(double.Parse(b.ToString(), System.Globalization.CultureInfo.InvariantCulture));
                    }
                    if (na != nb)
                    {
                        return na ? -1 : 1;
                    }
                    if (a is IComparable && a.GetType() == b.GetType())
                    {
                        return ((IComparable)a).CompareTo(b);
                    }
                    return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
                };
                // Each item is paired with its current position, so ties fall back to that
                // position in both directions. OrderByDescending reverses the whole comparison,
                // which puts empty values last in a descending sort.
                List<WordAndJustment> sorted = tempList.ToList();
                // A stable sort, so rows with equal values keep their order.
                sorted = sortAscending
                    ? sorted.Select((w, n) => new { w, n }).OrderBy(t => t.w, Comparer<WordAndJustment>.Create(compare)).ThenBy(t => t.n).Select(t => t.w).ToList()
                    : sorted.Select((w, n) => new { w, n }).OrderByDescending(t => t.w, Comparer<WordAndJustment>.Create(compare)).ThenBy(t => t.n).Select(t => t.w).ToList();

                // List events are switched off while refilling, so the grid and the count label do
                // not react to every Clear and Add. ResetBindings then raises a single reset that
                // refreshes both.
                tempList.RaiseListChangedEvents = false;
                tempList.Clear();
                foreach (WordAndJustment item in sorted)
                {
                    tempList.Add(item);
                }
                tempList.RaiseListChangedEvents = true;
                tempList.ResetBindings();

                // Clears the arrow on every sortable column, then sets it only on the clicked
                // column, and only when that column is sortable.
                foreach (DataGridViewColumn c in dgvKeywordMng.Columns)
                {
                    if (c.SortMode != DataGridViewColumnSortMode.NotSortable)
                    {
                        c.HeaderCell.SortGlyphDirection = SortOrder.None;
                    }
                }
                if (column.SortMode != DataGridViewColumnSortMode.NotSortable)
                {
                    column.HeaderCell.SortGlyphDirection = sortAscending ? SortOrder.Ascending : SortOrder.Descending;
                }
                // Each row's state colour follows the row, as Rows_CollectionChanged sets it.
                for (int index = 0; index < tempList.Count && index < dgvKeywordMng.Rows.Count; index++)
                {
                    if (tempList[index].pricingState != null)
                    {
                        PricingStateColorSet(tempList[index].pricingState, index);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        #endregion

        #region 上传、下载调价配置
        /// <summary>
        /// 上传调价配置: the user's pricing plans (JustmentBackup) that keywords use, and which
        /// keyword uses which (winfoid, showword, ProgramId), as JSON to the maker's service
        /// (UpLoadData), which keeps one configuration per user. frmLoading shows meanwhile.
        /// </summary>
        private void mbtnUpLoadSet_Click(object sender, EventArgs e)
        {
            // Ignores the click while an earlier upload is still running.
            if (uploadThread != null && uploadThread.IsAlive)
            {
                return;
            }
            // Written by the worker and shown after ShowDialog returns. The worker always sets it
            // before the finally block closes the dialog.
            string message = "";
            uploadThread = new Thread(() =>
            {
                try
                {
                    // Only keywords with a plan (ProgramId>0) are uploaded. With none, the worker
                    // shows noSetPricingPlan, and the finally block still closes the dialog.
                    DataTable words = directSql.ExecuteDataTable(string.Format("select winfoid,showword,ProgramId from WordInfo where Userid={0} and ProgramId>0", UserInfo.userid), null);
                    if (words == null || words.Rows.Count == 0)
                    {
                        message = Resources.noSetPricingPlan;
                        return;
                    }
                    // The plan ids actually in use, so plans that no keyword uses are left out of
                    // the upload.
                    HashSet<int> usedIds = new HashSet<int>(words.Rows.OfType<DataRow>().Select(r => Convert.ToInt32(r["ProgramId"])));
                    List<JustmentBackup> plans;
                    using (TableAdapter<JustmentBackup> adapter = TableAdapter<JustmentBackup>.Open())
                    {
                        // The user's plans are read and then filtered in memory against usedIds.
                        plans = adapter.Select().Where(Where.Equal("Userid", UserInfo.userid)).ToList().Where(t => usedIds.Contains(t.ProgramId)).ToList();
                    }
                    JArray wordArray = new JArray();
                    foreach (DataRow row in words.Rows)
                    {
                        wordArray.Add(new JObject(
                            new JProperty("winfoid", row["winfoid"].ToString()),
                            new JProperty("showword", row["showword"].ToString()),
                            new JProperty("ProgramId", Convert.ToInt32(row["ProgramId"]))));
                    }
                    // The uploaded JSON has three parts: time, plans (full JustmentBackup objects
                    // with their current ProgramId) and words (winfoid, showword, ProgramId).
                    // mbtnDownLoadSet_Click reads plans and words back by the same names.
                    JObject config = new JObject(
                        new JProperty("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                        new JProperty("plans", JArray.FromObject(plans)),
                        new JProperty("words", wordArray));

                    // The client is closed after a successful call and aborted in the catch block
                    // after a failure.
                    bhsc = new BaiduHelperServiceClient();
                    bhsc.UpLoadData(UserInfo.userid.ToString(), config.ToString(Newtonsoft.Json.Formatting.None));
                    bhsc.Close();
                    message = string.Format("调价配置上传成功！共{0}个调价方案，{1}个关键词。", plans.Count, words.Rows.Count);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    if (bhsc != null)
                    {
                        bhsc.Abort();
                    }
                    message = "调价配置上传失败，请检查网络后重试！";
                }
                finally
                {
                    CloseLoading();
                }
            });
            uploadThread.IsBackground = true;
            uploadThread.Start();
            // Blocks this handler until CloseLoading closes the dialog. Only then is the message
            // read and shown.
            floading.ShowDialog(this);
            MessageBox.Show(message, Resources.Tips);
        }

        /// <summary>
        /// 下载调价配置: the configuration last uploaded for this user (DownLoadData) replaces the
        /// local one after a confirmation: its plans are inserted as new JustmentBackup rows, every
        /// keyword of the user loses its plan and the keywords in the configuration (by winfoid)
        /// get theirs, and plans no keyword uses any more are deleted, all in one transaction.
        /// Then the keyword cache is emptied and the grid reloaded. frmLoading shows meanwhile.
        /// </summary>
        private void mbtnDownLoadSet_Click(object sender, EventArgs e)
        {
            if (downloadThread != null && downloadThread.IsAlive)
            {
                return;
            }
            // Nothing is downloaded unless the user confirms with Yes.
            if (MessageBox.Show("下载的调价配置将替换本地的调价方案设置，确定要下载吗？", Resources.Tips, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            string message = "";
            downloadThread = new Thread(() =>
            {
                try
                {
                    bhsc = new BaiduHelperServiceClient();
                    string data = bhsc.DownLoadData(UserInfo.userid.ToString());
                    bhsc.Close();
                    // An empty reply, or one missing plans or words, counts as "nothing uploaded
                    // yet", and the local data is left untouched.
                    JObject config = string.IsNullOrWhiteSpace(data) ? null : JObject.Parse(data);
                    if (config == null || config["plans"] == null || config["words"] == null)
                    {
                        message = "没有可下载的调价配置，请先上传调价配置！";
                        return;
                    }
                    List<JustmentBackup> plans = config["plans"].ToObject<List<JustmentBackup>>();
                    // Maps each uploaded ProgramId to the id of its newly inserted row. If two
                    // plans share an old id, the later one wins.
                    Dictionary<int, int> newIds = new Dictionary<int, int>();
                    int wordCount = 0;
                    string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    using (DbTransaction tran = DbTransaction.Open(SqliteTransactionType.ReplaceInto))
                    {
                        using (TableAdapter<JustmentBackup> adapter = TableAdapter<JustmentBackup>.Open())
                        {
                            foreach (JustmentBackup plan in plans)
                            {
                                int oldId = plan.ProgramId;
                                // Setting ProgramId to 0 makes CreateUpdate store the plan as a
                                // new row for this user. Its return value becomes the new id. For
                                // example, uploaded plans 7 and 9 might become 31 and 32.
                                plan.ProgramId = 0;
                                plan.Userid = UserInfo.userid;
                                newIds[oldId] = Convert.ToInt32(adapter.CreateUpdate(plan));
                            }
                        }
                        // Every keyword of the user first loses its plan, so keywords that are not
                        // in the configuration end up with none.
                        directSql.Execute(string.Format("update WordInfo set ProgramId=null,Updatetime='{1}' where Userid={0} and ProgramId is not null", UserInfo.userid, now));
                        foreach (JToken word in config["words"])
                        {
                            int newId;
                            string winfoid = (string)word["winfoid"] ?? "";
                            // Skips words whose ProgramId has no new plan, or is missing (read as
                            // 0), and words with an empty winfoid. For example, a word uploaded
                            // with ProgramId 9 gets 32.
                            if (newIds.TryGetValue((int?)word["ProgramId"] ?? 0, out newId) && winfoid != "")
                            {
                                // Quotes in winfoid are doubled for the SQL literal. wordCount
                                // adds up what Execute returns for each update.
                                wordCount += directSql.Execute(string.Format("update WordInfo set ProgramId={0},Updatetime='{1}' where Userid={2} and winfoid='{3}'", newId, now, UserInfo.userid, winfoid.Replace("'", "''")));
                            }
                        }
                        // Deletes the user's plans that no keyword points to any more. This covers
                        // the old local plans and any downloaded plan that no word used.
                        directSql.Execute(string.Format("delete from JustmentBackup where Userid={0} and ProgramId not in (select ProgramId from WordInfo where Userid={0} and ProgramId is not null)", UserInfo.userid));
                        tran.Commit();
                    }
                    message = string.Format("调价配置下载成功！共{0}个调价方案，{1}个关键词已设置方案。", plans.Count, wordCount);
                    // The grid shows the plans again from the database.
                    wordAndJustList = null;
                    wordList = null;
                    // Rebuilds the toolbox and grid from this worker thread once the transaction
                    // has committed.
                    MtoolBoxDataRefresh(false);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    if (bhsc != null)
                    {
                        bhsc.Abort();
                    }
                    message = "调价配置下载失败，请检查网络后重试！";
                }
                finally
                {
                    CloseLoading();
                }
            });
            downloadThread.IsBackground = true;
            downloadThread.Start();
            floading.ShowDialog(this);
            MessageBox.Show(message, Resources.Tips);
        }

        /// <summary>
        /// Closes frmLoading from the worker. The call is queued to the UI thread, so when the
        /// work ends before ShowDialog has run, the close waits in the queue until the dialog's
        /// own loop takes it and the dialog still closes.
        /// </summary>
        private void CloseLoading()
        {
            // A failure to queue the close, for example once the control's handle is gone, is only
            // logged.
            try
            {
                this.BeginInvoke(new Action(() =>
                {
                    floading.IsClose = true;
                    floading.Close();
                }));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        #endregion
    }
}
