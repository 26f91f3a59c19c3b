/*
 * Runs a competitor-keyword analysis screen. The user either enters a base keyword and a rival
 * site, or picks the mode that uses the user's monitored words, and background threads fill a
 * bound grid with each word's ad rank, title and promotion state. mbtnStartAnalysis_Click starts
 * the `runing` thread, which goes either through BeginAnalysis, LoadBindingList and
 * ReLoadBindingList to EditBindingList (which starts rankCheckThread), or through
 * EditSameWithUsKeyWord. bindingList, expandedWords, _wordList, the two resume indices and
 * mpbValue are shared by those threads and survive Stop, so a later Start resumes; every control
 * update is marshalled through Invoke. Results are cached per user and base word in the
 * RivalWordsAnalysis table, reused while under seven days old, listed in the history tree, and can
 * be copied into a new Excel workbook from the grid's context menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BdCore.Model;
using System.Threading;
using System.Text.RegularExpressions;
using BdCore.Core;
using BaiduHelperV2.Common;
using System.ComponentModel;
using BdCore.Model.Tool;
using BaiduHelperV2.Spider;
using log4net;

namespace BaiduHelperV2.CompetitorAnalysis
{
    public partial class CompetitorAnalysis : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CompetitorAnalysis));

        /// <summary>
        /// Number of rows whose Spreadstate is "有推广". bindingList_ListChanged recomputes it on
        /// every list change, and EditBindingList also recounts it when resuming and increments it
        /// per promoted row.
        /// </summary>
        public int analysisNums = 0;

        /// <summary>
        /// Last progress percentage, computed on a worker thread and applied to mpbKeyWords through
        /// Invoke; it survives Stop so a resumed run restores the bar.
        /// </summary>
        int mpbValue = 0;

        /// <summary>
        /// Row in bindingList where the monitored-word mode resumes; EditSameWithUsKeyWord
        /// recomputes it from the last row that already has a Title.
        /// </summary>
        int monitoredResumeIndex = 0;

        /// <summary>
        /// Row in bindingList where the rival rank check resumes; reset to 0 when the base keyword
        /// changes or the mode is switched.
        /// </summary>
        private int expandedResumeIndex = 0;

        private static string _rivalHost = "";

        /// <summary>
        /// Shared spider instance that ReLoadBindingList uses to fetch the expanded keywords of a
        /// base word.
        /// </summary>
        private BaiduSpider spider = BaiduSpider.GetInstance();

        /// <summary>
        /// The grid's data source. Rows are added and reset through Invoke because changing the
        /// list raises ListChanged, which repaints the grid and runs bindingList_ListChanged on the
        /// calling thread.
        /// </summary>
        private BindingList<RivalWordsAnalysis> bindingList = new BindingList<RivalWordsAnalysis>();

        /// <summary>
        /// Worker started by Start. Stop aborts it, and the analysis methods abort it themselves
        /// when they finish or fail.
        /// </summary>
        public Thread runing;

        /// <summary>
        /// Worker started by EditBindingList for the per-word rank lookups, so `runing` can end
        /// while checking goes on; Stop aborts it too.
        /// </summary>
        private Thread rankCheckThread;

        /// <summary>
        /// Expanded keywords of the current base word(s), one row per distinct Keywords. When
        /// non-empty, BeginAnalysis skips fetching and only resumes checking.
        /// </summary>
        private List<RivalWordsAnalysis> expandedWords = new List<RivalWordsAnalysis>();

        /// <summary>
        /// The user's monitored words, queried once for the monitored-word mode; while non-empty,
        /// later runs skip the query and resume.
        /// </summary>
        private List<WordInfo> _wordList = new List<WordInfo>();

        /// 构造
        public CompetitorAnalysis()
        {
            // Must run first: every handler below is attached to a control that
            // InitializeComponent creates.
            InitializeComponent();

            #region 事件

            // Both text boxes share one handler, so Start is re-evaluated when either of them
            // changes.
            mtxtKeyWord.TextChanged += new EventHandler(mtxtKeyWord_TextChanged);
            mtxtURL.TextChanged += new EventHandler(mtxtKeyWord_TextChanged);

            // Keeps the "total / promoted" label in step with every add, clear and ResetItem on
            // the grid's list.
            bindingList.ListChanged += new ListChangedEventHandler(bindingList_ListChanged);

            // All three mode buttons share the reset handler, so switching mode in any direction
            // discards the resume state of the previous mode.
            mrbSimple.CheckedChanged += new EventHandler(mrbSimple_CheckedChanged);
            mrbOverall.CheckedChanged += new EventHandler(mrbSimple_CheckedChanged);
            mrbIdentikit.CheckedChanged += new EventHandler(mrbSimple_CheckedChanged);
            #endregion

            // Only the designer's six columns are shown; they bind to the model through their
            // DataPropertyName values.
            dgvGjcfx.AutoGenerateColumns = false;
            dgvGjcfx.DataSource = bindingList;
            // A second handler on the same button enables or disables the inputs for the
            // monitored-word mode.
            mrbIdentikit.CheckedChanged += new EventHandler(mrbIdentikit_CheckedChanged);
            tvAnalysisOfHistory.DoubleClick += new EventHandler(tvAnalysisOfHistory_DoubleClick);

            // The history is read once the control has its window: the worker's Invoke needs it.
            HandleCreated += (s, e) => LoadAnalysisHistory();
        }


        /// 加载分析历史
        public void LoadAnalysisHistory()
        {
            // The loading image and the cleared tree are set on the UI thread before the query
            // starts on its own thread.
            pbLoading.Visible = true;
            tvAnalysisOfHistory.Nodes.Clear();
            Thread loader = new Thread(
                () =>
                {
                    try
                    {
                        using (TableAdapter<RivalWordsAnalysis> adapter =
                            TableAdapter<RivalWordsAnalysis>.Open())
                        {
                            // Reads every saved analysis row of the current user; the tree is
                            // built from these rows' Expandwords and Createtime.
                            var historyRows =
                                adapter.Select().Where(Where.Equal("userid", UserInfo.userid)).ToList().
                                    Distinct().ToList();

                            // With no rows the loader is hidden and the empty-history label shown;
                            // execution still continues below, where the loop adds nothing and the
                            // final Invoke sets the same state again.
                            if (historyRows == null || historyRows.Count == 0)
                            {
                                if (this.IsHandleCreated)
                                {
                                    this.Invoke(
                                        new InvokeHandler(
                                            () =>
                                            {
                                                pbLoading.Visible = false;
                                                lbNoHistory.Visible = tvAnalysisOfHistory.Nodes.Count == 0;
                                            }));
                                }
                            }
                            // Blanks the per-keyword fields of each row, leaving only the base
                            // word, time and identity fields to tell rows apart before the second
                            // Distinct.
                            foreach (RivalWordsAnalysis item in historyRows)
                            {
                                item.Rank = "";
                                item.Keywords = "";
                                item.Pv = 0;
                                item.Spreadstate = "";
                                item.Title = "";
                                item.Url = "";
                            }
                            var distinctRows = historyRows.Distinct().ToList();
                            string word = "";
                            // `word` holds the base word of the last node added. Where is
                            // evaluated lazily during the foreach, so each row is tested against
                            // the value updated in the loop body: rows with base words A, A, B, A
                            // give nodes A, B, A.
                            this.Invoke(new InvokeHandler(() =>
                            {
                                foreach (RivalWordsAnalysis item in distinctRows.Where(item1 => word != item1.Expandwords))
                                {
                                    // Node text is the base word, four spaces, then the create
                                    // time; tvAnalysisOfHistory_DoubleClick splits on exactly
                                    // these four spaces to get the word back.
                                    tvAnalysisOfHistory.Nodes.Add(item.Expandwords + "    " + item.Createtime);
                                    word = item.Expandwords;
                                }
                            }));
                        }
                        // Runs after the adapter is disposed and hides the loader whatever the
                        // query returned.
                        this.Invoke(new InvokeHandler(() =>
                                                          {
                                                              pbLoading.Visible = false;
                                                              lbNoHistory.Visible = tvAnalysisOfHistory.Nodes.Count == 0;
                                                          }));
                    }
                    catch (Exception ex)
                    {
                        // The error box is shown from the loader thread; the loader image is then
                        // hidden on the UI thread so the tree does not stay in its loading state.
                        Logger.Error(ex);
                        MessageBox.Show(Properties.Resources.operateError, Properties.Resources.Tips);
                        this.Invoke(new InvokeHandler(() =>
                                                          {
                                                              pbLoading.Visible = false;
                                                              lbNoHistory.Visible = tvAnalysisOfHistory.Nodes.Count == 0;
                                                          }));
                    }
                });
                        loader.Start();
        }

        /// <summary>
        /// Clears both resume indices, the expanded and monitored word lists and the progress, so
        /// the next Start fetches everything again; the grid rows themselves are left until the
        /// next run clears them.
        /// </summary>
        void mrbSimple_CheckedChanged(object sender, EventArgs e)
        {
            expandedResumeIndex = 0;
            monitoredResumeIndex = 0;
            analysisNums = 0;
            expandedWords.Clear();
            _wordList.Clear();
            mpbValue = 0;
        }

        /// <summary>
        /// Counting here, rather than incrementally, keeps analysisNums right after clears, refills
        /// and resets alike.
        /// </summary>
        void bindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            //统计有推广的关键词个数
            analysisNums = bindingList.Count(t => t.Spreadstate == "有推广");

            // Fills the CompeKeyWord resource text with the total row count and the promoted
            // count.
            lblNotice.Text = string.Format(Properties.Resources.CompeKeyWord, bindingList.Count, analysisNums);
        }

        void mtxtKeyWord_TextChanged(object sender, EventArgs e)
        {
            // Start needs both a base keyword and a rival URL; the monitored-word mode enables
            // Start on its own in mrbIdentikit_CheckedChanged.
            mbtnStartAnalysis.Enabled = mtxtKeyWord.Text != "" && mtxtURL.Text != "";
        }


        /// <summary>
        /// expandedWords and the resume indices are kept, so the next Start continues from the first
        /// unchecked row.
        /// </summary>
        void mbtnStopAnalysis_Click(object sender, EventArgs e)
        {
            try
            {
                if (runing != null)
                {
                    // Abort ends the worker wherever it is; rows already checked keep their Title,
                    // which is how the next Start finds its resume point.
                    runing.Abort();
                }
                if (rankCheckThread != null)
                {
                    rankCheckThread.Abort();
                }
                mbtnStopAnalysis.Enabled = false;
                mbtnStartAnalysis.Enabled = true;
                mrbIdentikit.Enabled = true;
                mrbOverall.Enabled = true;
                mrbSimple.Enabled = true;
                tvAnalysisOfHistory.Enabled = true;
                // The monitored-word mode does not read the text boxes, so they stay disabled
                // after stopping in that mode.
                if (mrbIdentikit.Checked)
                {
                    mtxtURL.Enabled = false;
                    mtxtKeyWord.Enabled = false;
                }
                else
                {
                    mtxtURL.Enabled = true;
                    mtxtKeyWord.Enabled = true;
                }

                // Reloads the tree so that any rows saved during the run are listed.
                LoadAnalysisHistory();
                lbTs.Text = Properties.Resources.Stop;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        void mbtnStartAnalysis_Click(object sender, EventArgs e)
        {
            try
            {
                // All analysis work runs on `runing`; controls are touched through Invoke, which
                // blocks the worker until the UI thread has run the delegate.
                runing = new Thread(
                    () =>
                    {
                        try
                        {
                            this.Invoke(new InvokeHandler(() =>
                                                              {
                                                                  // Tag holds the base keyword of the previous run; a
                                                                  // null Tag becomes "" so ToString below cannot fail
                                                                  // on the first run.
                                                                  mtxtKeyWord.Tag = mtxtKeyWord.Tag ?? "";
                                                                  // A changed keyword drops the expanded words, grid,
                                                                  // progress and resume index so the run starts fresh;
                                                                  // the same keyword keeps them, and the run resumes
                                                                  // after the last checked row.
                                                                  if (mtxtKeyWord.Text != mtxtKeyWord.Tag.ToString())
                                                                  {
                                                                      expandedResumeIndex = 0;
                                                                      mpbValue = 0;
                                                                      expandedWords.Clear();
                                                                      bindingList.Clear();
                                                                      mtxtKeyWord.Tag = mtxtKeyWord.Text;
                                                                  }
                                                                  // Locks every input for the duration of the run; the
                                                                  // completion and failure paths call
                                                                  // ControlFormat(true) to release them.
                                                                  ControlFormat(false);
                                                                  mpbKeyWords.Value = mpbValue;
                                                                  mbtnStopAnalysis.Enabled = true;
                                                              }));

                            if (mrbIdentikit.Checked)
                            {

                                this.Invoke(new InvokeHandler(() =>
                                {
                                    // The grid is cleared only when neither expanded nor monitored
                                    // words are kept, so a resumed monitored run keeps its checked
                                    // rows.
                                    if (expandedWords.Count == 0 && _wordList.Count == 0)
                                    {
                                        bindingList.Clear();
                                    }

                                    // The click-count column is hidden because this mode never
                                    // fills Pv.
                                    dgvGjcfx.Columns["Pv"].Visible = false;
                                }));

                                if (_wordList != null)
                                {
                                    // An empty list means this mode has not loaded its words yet,
                                    // so they are queried from the monitored-word table.
                                    if (_wordList.Count == 0)
                                    {
                                        this.Invoke(new InvokeHandler(() =>
                                        {
                                            lbTs.Text = Properties.Resources.keyList;
                                        }));

                                        // 查询监控关键词
                                        using (TableAdapter<WordInfo> adapter =
                                            TableAdapter<WordInfo>.Open())
                                        {
                                            _wordList = adapter.Select().Where(Where.Equal("userid", UserInfo.userid)).ToList();
                                            if (_wordList != null && _wordList.Count > 0)
                                            {
                                                var temp = new List<string>();
                                                // Several monitored entries may share a showword;
                                                // deduplicating gives one grid row per word.
                                                temp.AddRange(_wordList.Select(t => t.showword));
                                                temp = temp.Distinct().ToList();
                                                foreach (var m in temp)
                                                {
                                                    var rwa = new RivalWordsAnalysis();
                                                    rwa.Keywords = m;
                                                    this.Invoke(new InvokeHandler(() =>
                                                                                     {
                                                                                         bindingList.Add(rwa);
                                                                                     }));
                                                }
                                                this.Invoke(new InvokeHandler(() =>
                                                               {
                                                                   lbTs.Text = Properties.Resources.OKKeyList;
                                                               }));

                                                // Checking runs on this same `runing` thread right
                                                // after the rows are added.
                                                EditSameWithUsKeyWord();
                                            }
                                            else
                                            {
                                                // With no monitored words the run ends here and the
                                                // controls are released; _wordList stays empty, so
                                                // the next Start queries again.
                                                this.Invoke(new InvokeHandler(() =>
                                                                                  {
                                                                                      MessageBox.Show(
                                                                                          Properties.Resources.
                                                                                              notHavekeyWord,
                                                                                          Properties.Resources.
                                                                                              Tips);
                                                                                      mbtnStopAnalysis.Enabled =
                                                                                          false;
                                                                                      lbTs.Text = "";
                                                                                      ControlFormat(true);
                                                                                  }));
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Words are already loaded from an earlier run, so
                                        // checking resumes at the first row without a Title.
                                        this.Invoke(new InvokeHandler(() =>
                                                                          {
                                                                              lbTs.Text = Properties.Resources.OKKeyList;
                                                                              mbtnStopAnalysis.Enabled = true;
                                                                          }));

                                        EditSameWithUsKeyWord();
                                    }

                                }
                                else
                                {
                                    EditSameWithUsKeyWord();
                                    this.Invoke(new InvokeHandler(() =>
                                    {
                                        mbtnStopAnalysis.Enabled = false;
                                        mpbKeyWords.Value = 100;
                                        ControlFormat(true);
                                        LoadAnalysisHistory();
                                        lbTs.Text = Properties.Resources.OKtoanalysis;
                                    }));
                                }

                            }
                            else if (IsUrl(mtxtURL.Text) && IsNotOwnSite(mtxtURL.Text))
                            {
                                // Reached only when IsUrl accepts the text and IsNotOwnSite
                                // returns true. The && evaluates IsNotOwnSite, and with it the
                                // _rivalHost update, only after IsUrl passes; IsNotOwnSite returns
                                // false without a message when the user's site is empty.
                                this.Invoke(new InvokeHandler(() =>
                                                              {
                                                                  dgvGjcfx.Columns["Pv"].Visible = true;
                                                              }));

                                // Runs on `runing`; BeginAnalysis prepares the word list and hands
                                // rank checking to rankCheckThread.
                                BeginAnalysis();
                            }
                            else
                            {
                                // The validation methods have already shown their own messages;
                                // this only releases the controls.
                                this.Invoke(new InvokeHandler(() =>
                                {
                                    ControlFormat(true);
                                    mbtnStopAnalysis.Enabled = false;
                                    lbTs.Text = "";
                                }));
                                // The thread aborts itself; the resulting ThreadAbortException
                                // passes through the catch below, which logs it before the runtime
                                // raises it again.
                                runing.Abort();
                            }

                        }
                        catch (Exception eo)
                        {
                            Logger.Error(eo);
                        }

                    });
                runing.Start();

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void EditSameWithUsKeyWord()
        {
            try
            {
                // One BidBranking instance serves every lookup of this run.
                var bb = new BidBranking();
                if (bindingList.Any(item => item.Title != null))
                {
                    // Resumes after the last row whose Title is set: with titles on rows 0–2 of 8,
                    // checking restarts at row 3.
                    monitoredResumeIndex =
                        bindingList.ToList().FindLastIndex(delegate(RivalWordsAnalysis x) { return x.Title != null; }) +
                        1;
                }
                // The user's own site, reduced to its bare domain as the pricing code does it.
                string own = (UserInfo.siteurl ?? "").Replace("https://", "").Replace("http://", "").Replace("www.", "").Split('/')[0].Trim();
                // monitoredResumeIndex advances together with i, so both always name the row being
                // checked.
                for (int i = monitoredResumeIndex; i < bindingList.Count; i++)
                {
                    // This mode takes the first ranked ad that is not the user's own, without
                    // matching any rival URL.
                    var rankList = bb.GetListBidBranking(bindingList[i].Keywords);
                    if (rankList != null)
                    {
                        rankList = rankList.Where(t => own == "" || !t.Url.Contains(own)).ToList();
                        if (rankList.Count > 0)
                        {
                            bindingList[i].Url = rankList[0].Url;
                            // Rank is the ad's side marker followed by its position number,
                            // concatenated.
                            bindingList[i].Rank = rankList[0].LeftOrRight + rankList[0].Num;
                            // An empty title is stored as "-" so the row still has a non-null
                            // Title and counts as checked when a later run resumes.
                            bindingList[i].Title = string.IsNullOrEmpty(rankList[0].Title) ? "-" : rankList[0].Title;
                            bindingList[i].Spreadstate = "有推广";
                        }
                        else
                        {
                            // With no remaining ad every field becomes "-", which also marks the
                            // row as checked.
                            bindingList[i].Url = "-";
                            bindingList[i].Rank = "-";
                            bindingList[i].Title = "-";
                            bindingList[i].Spreadstate = "无推广";
                        }
                        // Progress uses the index before it advances, so with 10 rows the last row
                        // shows 90; the completion Invoke then sets 100.
                        mpbValue =
                            Convert.ToInt32(Convert.ToDecimal(monitoredResumeIndex) / Convert.ToDecimal(bindingList.Count) * 100);
                        this.Invoke(new InvokeHandler(() =>
                        {
                            mpbKeyWords.Value = mpbValue;
                            // ResetItem raises ListChanged for the row, which repaints it and,
                            // through bindingList_ListChanged, recounts the promoted rows.
                            bindingList.ResetItem(monitoredResumeIndex);
                            // Moves the highlight onto the current row, deselecting the previous
                            // one, and scrolls so the row is at the top.
                            if (monitoredResumeIndex == 0)
                            {
                                dgvGjcfx.Rows[monitoredResumeIndex].Selected = true;
                            }
                            else
                            {
                                dgvGjcfx.Rows[monitoredResumeIndex - 1].Selected = false;
                                dgvGjcfx.Rows[monitoredResumeIndex].Selected = true;
                            }
                            dgvGjcfx.FirstDisplayedScrollingRowIndex = monitoredResumeIndex;
                        }));

                        monitoredResumeIndex++;
                    }
                    else
                    {
                        // A null list means the lookup failed. The run stops with a message, and
                        // monitoredResumeIndex is not advanced, so the next Start retries this
                        // row.
                        this.Invoke(new InvokeHandler(() =>
                        {
                            mbtnStopAnalysis.Enabled = false;
                            MessageBox.Show(Properties.Resources.dontCounit, Properties.Resources.Tips);
                            lbTs.Text = Properties.Resources.analysisSuspend;
                            ControlFormat(true);
                            LoadAnalysisHistory();
                        }));
                        runing.Abort();
                    }
                }
                // On completion the text boxes stay disabled because the monitored-word mode is
                // still selected.
                this.Invoke(new InvokeHandler(() =>
                {
                    mbtnStopAnalysis.Enabled = false;
                    lbTs.Text = Properties.Resources.OKtoanalysis;
                    mpbKeyWords.Value = 100;
                    ControlFormat(true);
                    mtxtKeyWord.Enabled = false;
                    mtxtURL.Enabled = false;
                    LoadAnalysisHistory();
                }));

                // `runing` is the current thread here, so this ends the run; the catch below logs
                // the abort exception.
                runing.Abort();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void BeginAnalysis()
        {
            try
            {
                mbtnStopAnalysis.Enabled = true;
                // A non-empty expandedWords means the keywords were already expanded, so checking
                // resumes without fetching them again.
                if (expandedWords != null && expandedWords.Count > 0)
                {
                    //刷新
                    EditBindingList();
                }
                else
                {
                    // Each backslash in the base keyword becomes a backslash followed by a quote;
                    // this transformed text is what ReLoadBindingList stores as Expandwords and
                    // the history tree later shows.
                    LoadBindingList(mtxtKeyWord.Text.Replace("\\", "\\\""));
                    // Rebuilds expandedWords from the grid, keeping the first row of each
                    // Keywords, so words loaded several times count once.
                    if (bindingList.Count >= expandedWords.Count && expandedWords.Count > 0)
                    {
                        expandedWords = bindingList.GroupBy(t => t.Keywords).Select(t => t.First()).ToList();
                    }
                    if (mrbOverall.Checked)
                    {
                        // 全面分析，挖素材
                        foreach (RivalWordsAnalysis item in expandedWords)
                        {
                            // Only expanded words with more than 20 searches are expanded again:
                            // Pv 21 is expanded, Pv 20 is not. The foreach keeps enumerating the
                            // list it started with, because LoadBindingList assigns a new list to
                            // expandedWords rather than changing this one.
                            if (item.Pv > 20)
                            {
                                LoadBindingList(item.Keywords);
                            }
                        }
                        this.Invoke(new InvokeHandler(() =>
                                                          {
                                                              lbTs.Text = Properties.Resources.OKKeyList;
                                                          }));
                    }
                    // Starts rankCheckThread and returns, so `runing` ends while checking
                    // continues.
                    EditBindingList();
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        #region 挖词分析

        /// 批量加载关键词
        private void LoadBindingList(string keyword)
        {
            try
            {
                // The grid is cleared only when no expanded words are kept, so the extra
                // expansions of the full mode append to the rows already shown.
                this.Invoke(new InvokeHandler(() =>
                {
                    lbTs.Text = Properties.Resources.keyList;
                    if (expandedWords.Count == 0)
                    {
                        bindingList.Clear();
                    }
                }));

                using (TableAdapter<RivalWordsAnalysis> adapter = TableAdapter<RivalWordsAnalysis>.Open())
                {
                    // Cache lookup: all saved rows of this base word for the current user.
                    var rkw =
                        adapter.Select().Where(Where.And(Where.Equal("Expandwords", keyword), Where.Equal("userid", UserInfo.userid))).ToList();
                    if (rkw != null && rkw.Count > 0)
                    {
                        if (rkw != null && rkw.Count > 0)
                        {
                            // The cache age comes from the first cached row: 7 or more whole days
                            // triggers a fresh fetch, while 6 days 23 hours (Days = 6) reuses the
                            // cache.
                            var time = DateTime.Now - rkw[0].Createtime;
                            if (time.Days >= 7)
                            {
                                // The fresh rows are fetched before the old ones are deleted;
                                // InsertBatch then writes expandedWords, which ReLoadBindingList
                                // has just rebuilt from the whole grid.
                                ReLoadBindingList(keyword);
                                adapter.Delete(Where.And(Where.Equal("Expandwords", keyword), Where.Equal("userid", UserInfo.userid)));
                                adapter.InsertBatch(expandedWords);
                            }
                            else
                            {
                                // Cached rows keep the Title, Rank and state saved at the end of
                                // an earlier run, so EditBindingList resumes after the last titled
                                // row and a fully saved set is shown without new lookups.
                                foreach (var item in rkw)
                                {
                                    this.Invoke(new InvokeHandler(() =>
                                    {
                                        bindingList.Add(item);
                                    }));
                                }
                                expandedWords = bindingList.GroupBy(t => t.Keywords).Select(t => t.First()).ToList();
                            }
                        }
                        else
                        {
                            ReLoadBindingList(keyword);
                            adapter.Delete(Where.And(Where.Equal("Expandwords", keyword), Where.Equal("userid", UserInfo.userid)));
                            adapter.InsertBatch(expandedWords);
                        }
                    }
                    else
                    {
                        // No cached rows: fetch the expansions and save them, still unchecked with
                        // null Titles.
                        ReLoadBindingList(keyword);
                        adapter.InsertBatch(expandedWords);
                    }
                }
                // In the full mode the status text is set by BeginAnalysis once every extra
                // expansion has loaded.
                if (!mrbOverall.Checked)
                {
                    this.Invoke(new InvokeHandler(() =>
                                                      {
                                                          lbTs.Text = Properties.Resources.OKKeyList;
                                                      }));
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        /// 重加载
        /// 绑定
        private void ReLoadBindingList(string keyword)
        {
            try
            {
                // Asks the spider for the expansions of the keyword; the result holds groups, each
                // with a list of result items.
                KeyWordsTools keyWordsV = spider.GetKeyWordsTools(keyword, "0");
                if (keyWordsV != null)
                {
                    if (keyWordsV.data != null)
                    {
                        //转化为对象列表
                        if (keyWordsV.data.group != null && keyWordsV.data.group.Count > 0)
                        {
                            List<group> groupArray = keyWordsV.data.group;
                            foreach (group keywordGroup in groupArray)
                            {
                                List<resultitem> resultitemArray = keywordGroup.resultitem;
                                resultitemArray = resultitemArray.Distinct().ToList();
                                foreach (resultitem resultItem in resultitemArray)
                                {
                                    var rka = new RivalWordsAnalysis();
                                    rka.Keywords = resultItem.word;
                                    // A pv value Convert.ToInt32 cannot convert throws here,
                                    // ending the loop at that word; the catch below logs it and
                                    // rows added so far stay.
                                    rka.Pv = Convert.ToInt32(resultItem.pv);
                                    // User, time and base word are the cache key and age that
                                    // LoadBindingList later queries and compares.
                                    rka.Userid = UserInfo.userid;
                                    rka.Createtime = DateTime.Now;
                                    rka.Expandwords = keyword;
                                    this.Invoke(new InvokeHandler(() =>
                                    {
                                        bindingList.Add(rka);
                                    }));
                                }
                            }
                            // Rebuilt from the whole grid, so in the full mode it includes the
                            // words of earlier base keywords as well.
                            if (bindingList.Count > 0)
                            {
                                expandedWords = bindingList.GroupBy(t => t.Keywords).Select(t => t.First()).ToList();
                            }
                        }
                    }
                    else
                    {
                        // A response without data stops the run with a message and a reload of the
                        // history; a null response skips both branches, leaving the grid and
                        // expandedWords unchanged.
                        MessageBox.Show(Properties.Resources.errormessage, Properties.Resources.Tips);
                        this.Invoke(new InvokeHandler(() =>
                                                          {
                                                              lbTs.Text = Properties.Resources.analysisSuspend;
                                                              ControlFormat(true);
                                                              LoadAnalysisHistory();
                                                          }));
                        runing.Abort();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        /// 再次加载关键词
        /// 绑定
        private void EditBindingList()
        {
            try
            {
                // Rank lookups run on their own thread, so BeginAnalysis and `runing` can return
                // while checking goes on.
                rankCheckThread = new Thread(
                () =>
                {
                    try
                    {
                        this.Invoke(new InvokeHandler(() =>
                        {
                            // When the counts differ, the grid is refilled from expandedWords.
                            if (expandedWords.Count > 0 && expandedWords.Count != bindingList.Count)
                            {
                                bindingList.Clear();
                                lbTs.Text = Properties.Resources.keyList;
                                foreach (RivalWordsAnalysis item in expandedWords)
                                {
                                    bindingList.Add(item);
                                }
                            }
                            // Signals that the word list is ready before the first lookup starts.
                            lbTs.Text = Properties.Resources.OKKeyList;
                        }));

                        var bb = new BidBranking();
                        var rankList = new List<BidRankingModel>();
                        // Rows whose Title is still null have not been checked yet. Resuming
                        // starts after the last checked row, e.g. rows 0–4 carry titles, so
                        // expandedResumeIndex becomes 5.
                        if (expandedWords.Any(item => item.Title != null))
                        {
                            expandedResumeIndex =
                                expandedWords.FindLastIndex(
                                    delegate(RivalWordsAnalysis x) { return x.Title != null; }) + 1;
                            // Recounting from the kept rows lets the per-row increments below
                            // continue from the promoted total of the earlier part of the run.
                            analysisNums = expandedWords.Count(w => w.Spreadstate == "有推广");
                        }
                        if (bindingList.Count > 0)
                        {
                            // Invoke blocks until the UI delegate has finished, so the delegate
                            // below reads the current i before the loop advances it.
                            for (int i = expandedResumeIndex; i < bindingList.Count; i++)
                            {
                                rankList = bb.GetListBidBranking(bindingList[i].Keywords);
                                if (rankList != null && rankList.Count > 0)
                                {
                                    // Keeps only ranked ads whose Url contains _rivalHost; when
                                    // _rivalHost is empty, every ranked ad matches.
                                    rankList = rankList.Where(t => t.Branking && t.Url.Contains(_rivalHost)).ToList();

                                }
                                else
                                {
                                    rankList = new List<BidRankingModel>();
                                }
                                this.Invoke(new InvokeHandler(() =>
                                {
                                    // Url shows the rival host that matched, not the ad's own URL.
                                    bindingList[i].Url = rankList.Count > 0 ? _rivalHost : "-";
                                    bindingList[i].Rank = rankList.Count > 0
                                                              ? rankList[0].LeftOrRight + rankList[0].Num
                                                              : "-";
                                    bindingList[i].Title = rankList.Count > 0
                                                               ? string.IsNullOrEmpty(rankList[0].Title)
                                                                     ? "-"
                                                                     : rankList[0].Title
                                                               : "-";
                                    // The state follows the Title: a matching ad with an empty
                                    // title gets "-" and is counted as "无推广".
                                    bindingList[i].Spreadstate = "无推广";
                                    if (bindingList[i].Title != "-")
                                    {
                                        bindingList[i].Spreadstate = "有推广";
                                        // The count and label are updated at once; ResetItem below
                                        // also raises ListChanged, whose handler recounts from the
                                        // whole list.
                                        analysisNums++;
                                        lblNotice.Text = string.Format(Properties.Resources.CompeKeyWord, bindingList.Count, analysisNums);
                                    }
                                    // Progress uses the index before it advances: row 4 of 5 shows
                                    // 80, and the completion Invoke sets 100.
                                    mpbValue =
                                        Convert.ToInt32(Convert.ToDecimal(expandedResumeIndex) / Convert.ToDecimal(bindingList.Count) * 100);
                                    mpbKeyWords.Value = mpbValue;
                                    // expandedResumeIndex advances together with i, so it names
                                    // the row just written.
                                    bindingList.ResetItem(expandedResumeIndex);
                                    // The whole grid is saved once, when the last row has been
                                    // checked, in place of the rows saved for its words so far. A
                                    // run stopped before then saves nothing here.
                                    if (expandedResumeIndex == bindingList.Count - 1)
                                    {
                                        // 全部分析完毕，保存分析记录
                                        using (TableAdapter<RivalWordsAnalysis> adapter =
                                            TableAdapter<RivalWordsAnalysis>.Open())
                                        {
                                            // Removes the cached rows of every base word present
                                            // in the grid before inserting all grid rows, so in
                                            // the full mode each base word's cache is replaced.
                                            foreach (string word in bindingList.Select(t => t.Expandwords).Distinct().ToList())
                                            {
                                                adapter.Delete(Where.And(Where.Equal("Expandwords", word), Where.Equal("userid", UserInfo.userid)));
                                            }
                                            adapter.InsertBatch(bindingList.ToList());
                                        }
                                    }
                                    if (expandedResumeIndex == 0)
                                    {
                                        dgvGjcfx.Rows[expandedResumeIndex].Selected = true;
                                    }
                                    else
                                    {
                                        dgvGjcfx.Rows[expandedResumeIndex - 1].Selected = false;
                                        dgvGjcfx.Rows[expandedResumeIndex].Selected = true;
                                    }
                                    dgvGjcfx.FirstDisplayedScrollingRowIndex = expandedResumeIndex;
                                }));

                                // Waits 100 ms between lookups.
                                Thread.Sleep(100);

                                expandedResumeIndex++;
                            }
                            // Finishes the run: the bar is set to 100, the controls are released
                            // and the history tree is reloaded.
                            this.Invoke(new InvokeHandler(() =>
                            {
                                mbtnStopAnalysis.Enabled = false;
                                mpbKeyWords.Value = 100;
                                ControlFormat(true);
                                LoadAnalysisHistory();
                                lbTs.Text = Properties.Resources.OKtoanalysis;
                            }));
                        }
                        else
                        {
                            // An empty grid means no expansions were loaded; the run ends with the
                            // KeyWordList message.
                            this.Invoke(new InvokeHandler(() =>
                            {
                                mbtnStopAnalysis.Enabled = false;
                                mpbKeyWords.Value = 100;
                                ControlFormat(true);
                                LoadAnalysisHistory();
                                lbTs.Text = Properties.Resources.KeyWordList;
                            }));
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                    }
                });
                rankCheckThread.Start();
            }
            catch (Exception e)
            {
                // Reached when the thread cannot be created or started: the run is stopped and the
                // controls are released with a message.
                Logger.Error(e);
                runing.Abort();
                this.Invoke(new InvokeHandler(() =>
                {
                    MessageBox.Show(Properties.Resources.dontCounit, Properties.Resources.Tips);
                    mbtnStopAnalysis.Enabled = false;
                    mpbKeyWords.Value = 100;
                    ControlFormat(true);
                    LoadAnalysisHistory();
                    lbTs.Text = Properties.Resources.OKtoanalysis;
                }));
            }
        }
        #endregion

        private void ControlFormat(bool flag)
        {
            // Enables or disables Start, the three mode buttons, both text boxes and the history
            // tree together; Stop is managed separately by each caller.
            mbtnStartAnalysis.Enabled = flag;
            mrbIdentikit.Enabled = flag;
            mrbOverall.Enabled = flag;
            mrbSimple.Enabled = flag;
            mtxtKeyWord.Enabled = flag;
            mtxtURL.Enabled = flag;
            tvAnalysisOfHistory.Enabled = flag;
        }


        void mrbIdentikit_CheckedChanged(object sender, EventArgs e)
        {
            // The monitored-word mode reads neither text box, so they are disabled and Start is
            // enabled whatever they hold.
            if (mrbIdentikit.Checked)
            {
                mtxtKeyWord.Enabled = false;
                mtxtURL.Enabled = false;
                mbtnStartAnalysis.Enabled = true;
            }
            else
            {
                mtxtKeyWord.Enabled = true;
                mtxtURL.Enabled = true;
                // Back in the other modes, Start again needs both boxes to be non-empty, the same
                // rule as mtxtKeyWord_TextChanged.
                mbtnStartAnalysis.Enabled = mtxtURL.Text.Length > 0 && mtxtKeyWord.Text.Length > 0;
            }
        }

        public static bool IsUrl(string url)
        {
            bool pd = false;
            // Needs at least one "label." followed by another label, so "baidu.com" matches and
            // "localhost" does not. The pattern is not anchored, so text that only contains such a
            // part, such as "see baidu.com now", also passes.
            string pattern = @"([\w-]+\.)+[\w-]+(\/[\w- .\/?%&=]*)?";
            Regex regex = new Regex(pattern);
            if (regex.IsMatch(url))
            {
                pd = true;
            }
            else
            {
                // Rejection shows the message here, so callers only check the result.
                MessageBox.Show(Properties.Resources.isurl, Properties.Resources.Tips);
                pd = false;
            }
            return pd;
        }

        // UrlSub：获取域名的二级域名，主域名
        public string UrlSub(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                // 先截取XXX.com/后的字符
                string domain = "";
                // Cuts the text at the first "/", e.g. "baidu.com/news" becomes "baidu.com".
                url = url.Substring(0, url.IndexOf("/") == -1 ? url.Length : url.IndexOf("/"));
                int lastDot = url.LastIndexOf(".");
                if (lastDot == -1)
                {
                    // Text without any dot yields "" and leaves _rivalHost unchanged.
                    return "";
                }
                int dotBeforeDomain = 0;
                // Walks dotBeforeDomain forward to the last dot before lastDot. For
                // "a.b.baidu.com" (lastDot 9) it goes 0 → 1 → 3 and stops, since the next dot is
                // 9; further iterations change nothing.
                for (int i = 0; i < url.Length; i++)
                {
                    if (dotBeforeDomain != -1 && dotBeforeDomain < lastDot)
                    {
                        int nextDot = 0;
                        nextDot = url.IndexOf(".", dotBeforeDomain + 1, StringComparison.Ordinal);
                        if (nextDot < lastDot)
                        {
                            dotBeforeDomain = nextDot;
                        }
                    }
                }
                domain = dotBeforeDomain == 0 ? url.Substring(dotBeforeDomain) : url.Substring(dotBeforeDomain + 1);
                _rivalHost = url.IndexOf("/") == -1 ? url.Replace("www.", "") : url.Remove(url.IndexOf("/")).Replace("www.", "");
                return domain;
            }
            // Null or empty input is returned as it is and leaves _rivalHost unchanged.
            return url;
        }

        private bool IsNotOwnSite(string url)
        {
            bool flag = false;
            if (!string.IsNullOrEmpty(UserInfo.siteurl))
            {
                // The own site goes through UrlSub first and the rival second, so _rivalHost is left
                // holding the rival's host. Swapping these two calls would make the analysis match
                // ads against the user's own site.
                string siteurl = UrlSub(UserInfo.siteurl.Replace("https://", "").Replace("http://", ""));
                url = UrlSub(url.ToLower().Replace("https://", "").Replace("http://", ""));

                if (siteurl == url)
                {
                    MessageBox.Show(Properties.Resources.cannot, Properties.Resources.Tips);
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Shows the saved rows of the history entry's word, as a run of that word loads them.
        /// </summary>
        private void tvAnalysisOfHistory_DoubleClick(object sender, EventArgs e)
        {
            if (tvAnalysisOfHistory.SelectedNode == null)
            {
                return;
            }
            // Takes the base word in front of the four-space separator that LoadAnalysisHistory
            // puts into each node.
            string word = tvAnalysisOfHistory.SelectedNode.Text.Split(new[] { "    " }, StringSplitOptions.None)[0];
            // An empty expandedWords makes LoadBindingList clear the grid before it adds this
            // word's rows.
            expandedWords.Clear();
            // Runs on a new thread because LoadBindingList reads the database and updates the grid
            // through Invoke; a cache of 7 or more days is fetched again. Only the rows are shown;
            // no rank check starts.
            new Thread(() => LoadBindingList(word)).Start();
        }

        private void lbTs_TextChanged(object sender, EventArgs e)
        {
            // The colour follows the status text by comparing it with the resource strings: red
            // for stopped or suspended, blue while the list is loading, green once it is loaded,
            // black otherwise.
            if (lbTs.Text == Properties.Resources.Stop || lbTs.Text == Properties.Resources.analysisSuspend)
            {
                lbTs.ForeColor = System.Drawing.Color.Red;
            }
            else if (lbTs.Text == Properties.Resources.keyList)
            {
                lbTs.ForeColor = System.Drawing.Color.Blue;
            }
            else if (lbTs.Text == Properties.Resources.OKKeyList)
            {
                lbTs.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                lbTs.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void 清空分析历史数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first, since deleting the history cannot be undone.
            DialogResult result = MessageBox.Show(@"确认要清空历史分析数据？", Properties.Resources.Tips, MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                using (TableAdapter<RivalWordsAnalysis> adapter =
                                    TableAdapter<RivalWordsAnalysis>.Open())
                {
                    // Deletes every saved analysis row of the current user, which also empties the
                    // cache LoadBindingList reads.
                    adapter.Delete(Where.Equal("userid", UserInfo.userid));
                }
                // The reload finds no rows and shows the empty-history label.
                LoadAnalysisHistory();
            }
        }


        /// 全部
        ///  isShowExcle设置是否显示Excel文件
        public bool QB_ExportDataGridview(DataGridView gridView, bool isShowExcle)
        {
            //判断DataGridView是否有数据，如无则退出
            if (gridView.Rows.Count == 0)
            {
                // An empty grid returns false before any Excel instance is created.
                return false;
            }
            //创建一个Excel对象
            Microsoft.Office.Interop.Excel.Application excel =
            (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            //创建一个Excel表
            excel.Application.Workbooks.Add(true);
            //是否在创建Excel时显示工作簿
            excel.Visible = isShowExcle;
            //此循环为Excel创建表头
            for (int i = 0; i < gridView.ColumnCount; i++)
            {
                // Row 1 of the sheet holds the column headers; sheet columns are 1-based, so grid
                // column i goes to sheet column i + 1.
                excel.Cells[1, i + 1] = gridView.Columns[i].HeaderText;
            }
            //两层循环为Excel赋值读取数据
            for (int r = 0; r < gridView.RowCount; r++)
            {
                for (int i = 0; i < gridView.ColumnCount; i++)
                {
                    // String-typed cells are copied as text; for column 3 (the state column)
                    // another value type is converted with ToBoolean into "已推广" or "未推广";
                    // everything else is copied with ToString.
                    if (gridView[i, r].ValueType == typeof(string))
                    {
                        // Grid row r goes to sheet row r + 2, below the header; a null value
                        // becomes an empty cell.
                        excel.Cells[r + 2, i + 1] = gridView[i, r].Value == null ? "" : gridView[i, r].Value.ToString();
                    }
                    else if (i == 3)
                    {
                        excel.Cells[r + 2, i + 1] = gridView[i, r].Value == null ? "" : Convert.ToBoolean(gridView[i, r].Value) ? "已推广" : "未推广";
                    }
                    else
                    {
                        excel.Cells[r + 2, i + 1] = gridView[i, r].Value == null ? "" : gridView[i, r].Value.ToString();
                    }
                }
            }
            // The workbook is left open and is not saved; it is shown only when isShowExcle is
            // true.
            return true;
        }

        /// 已推广
        ///  isShowExcle设置是否显示Excel文件
        public bool TG_ExportDataGridview(DataGridView gridView, bool isShowExcle)
        {
            //判断DataGridView是否有数据，如无则退出
            int p = 0;
            // An empty grid returns false before any Excel instance is created.
            if (gridView.Rows.Count == 0)
            {
                return false;
            }
            //得到限定条件的行
            List<DataGridViewRow> dataGridViewRows = gridView.Rows.OfType<DataGridViewRow>()
                        .Where(row => row.Cells["Spreadstate"].Value != null && row.Cells["Spreadstate"].Value.ToString() == "有推广").ToList();


            //创建一个Excel对象
            Microsoft.Office.Interop.Excel.Application excel =
            (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            //创建一个Excel表
            excel.Application.Workbooks.Add(true);
            //是否在创建Excel时显示工作簿
            excel.Visible = isShowExcle;
            //此循环为Excel创建表头
            for (int i = 0; i < gridView.ColumnCount; i++)
            {
                excel.Cells[1, i + 1] = gridView.Columns[i].HeaderText;
            }
            //两层循环为Excel赋值读取数据
            for (int r = 0; r < (dataGridViewRows == null ? 0 : dataGridViewRows.Count); r++)
            {
                for (int i = 0; i < gridView.ColumnCount; i++)
                {
                    if (gridView[i, r].ValueType == typeof(string))
                    {
                        excel.Cells[p + 2, i + 1] = dataGridViewRows[r].Cells[i].Value == null ? "" : dataGridViewRows[r].Cells[i].Value.ToString();
                    }
                    else if (i == 3)
                    {
                        // Every exported row has already matched "有推广", so that text is written
                        // whenever column 3 does not take the string branch.
                        excel.Cells[p + 2, i + 1] = "有推广";
                    }
                    else
                    {
                        excel.Cells[p + 2, i + 1] = dataGridViewRows[r].Cells[i].Value == null ? "" : dataGridViewRows[r].Cells[i].Value.ToString();
                    }
                }
                // p counts the rows written, so matches are packed from sheet row 2 on: the third
                // match goes to row 4.
                p = p + 1;
            }
            // The workbook is left open and is not saved.
            return true;
        }

        /// 未推广
        ///  isShowExcle设置是否显示Excel文件
        public bool WTG_ExportDataGridview(DataGridView gridView, bool isShowExcle)
        {
            //判断DataGridView是否有数据，如无则退出
            int p = 0;
            // An empty grid returns false before any Excel instance is created.
            if (gridView.Rows.Count == 0)
            {
                return false;
            }
            //得到限定条件的行
            List<DataGridViewRow> dataGridViewRows = gridView.Rows.OfType<DataGridViewRow>()
                        .Where(row => row.Cells["Spreadstate"].Value != null && row.Cells["Spreadstate"].Value.ToString() == "无推广").ToList();
            //创建一个Excel对象
            Microsoft.Office.Interop.Excel.Application excel =
            (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            //创建一个Excel表
            excel.Application.Workbooks.Add(true);
            //是否在创建Excel时显示工作簿
            excel.Visible = isShowExcle;
            //此循环为Excel创建表头
            for (int i = 0; i < gridView.ColumnCount; i++)
            {
                excel.Cells[1, i + 1] = gridView.Columns[i].HeaderText;
            }
            //两层循环为Excel赋值读取数据
            for (int r = 0; r < (dataGridViewRows == null ? 0 : dataGridViewRows.Count); r++)
            {
                for (int i = 0; i < gridView.ColumnCount; i++)
                {
                    // The branch depends on the value type of the filtered row's own cell.
                    if (dataGridViewRows[r].Cells[i].ValueType == typeof(string))
                    {
                        excel.Cells[p + 2, i + 1] = dataGridViewRows[r].Cells[i].Value == null ? "" : dataGridViewRows[r].Cells[i].Value.ToString();
                    }
                    else if (i == 3)
                    {
                        // Every exported row has already matched "无推广", so that text is written
                        // whenever column 3 is not string typed.
                        excel.Cells[p + 2, i + 1] = "无推广";
                    }
                    else
                    {
                        excel.Cells[p + 2, i + 1] = dataGridViewRows[r].Cells[i].Value == null ? "" : dataGridViewRows[r].Cells[i].Value.ToString();
                    }
                }
                // p counts the rows written, so matches are packed from sheet row 2 on whatever
                // their grid position.
                p = p + 1;
            }

            return true;
        }

        private void tsmiAllData_Click(object sender, EventArgs e)
        {
            // Passes true so the new workbook is shown; the false returned for an empty grid is
            // ignored, so nothing happens then.
            QB_ExportDataGridview(dgvGjcfx, true);
        }

        private void tsmiYtgData_Click(object sender, EventArgs e)
        {
            // Exports only rows in the "有推广" state, with the workbook shown.
            TG_ExportDataGridview(dgvGjcfx, true);
        }

        private void tsmiWtgData_Click(object sender, EventArgs e)
        {
            // Exports only rows in the "无推广" state, with the workbook shown.
            WTG_ExportDataGridview(dgvGjcfx, true);
        }
    }
}
