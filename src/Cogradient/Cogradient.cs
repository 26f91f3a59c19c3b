/*
 * Loads plan rows into a grid, then syncs an account's units, words, sublinks, creatives, folders
 * and folder words from BaiduSpider into per-user local tables, uploading words and creatives
 * through BaiduHelperServiceClient. On Load, a worker thread fetches the plans, binds them with
 * every row checked and rewrites the plan table. Start launches a second worker that clears the
 * user's old rows, runs the Synchor steps in a fixed order and then closes the form. Each step
 * inserts rows and refills a static list on another control through Invoke. The word step reads
 * the grid's checked plans, the folder-word step reads the folders that the folder step stored,
 * and a rethrown error from a step ends the run with a message and a close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BaiduHelperV2.Spider;
using MetroFramework.Forms;
using BdCore.Model;
using BdCore.Core;
using log4net;
using Newtonsoft.Json;
using BaiduHelperV2.Common;
using System.Threading;
using BaiduHelperV2.SpreadCenter;
using BaiduHelperV2.Guard;
using BdCore.Extensions;
using BaiduHelperV2.SmartPricing;
using BaiduHelperV2.Properties;

namespace BaiduHelperV2.Cogradient
{
    /// <summary>
    /// Worker code touches controls only through Invoke with an InvokeHandler delegate. Invoke runs
    /// the delegate on the UI thread and blocks the worker until it returns, so each step and its
    /// screen update stay in order.
    /// </summary>
    public class Cogradient : MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Cogradient));
        /// <summary>
        /// bs feeds every Synchor step. _sb, also taken from BaiduSpider.GetInstance(), is used
        /// only by UpdateUserManager.
        /// </summary>
        BaiduSpider bs = BaiduSpider.GetInstance();
        /// <summary>
        /// Within this class it is only written, set to false by the Start handler. Because it is
        /// static, the value outlasts this dialog instance.
        /// </summary>
        public static bool isFirstOpen = true;
        /// <summary>
        /// Holds the grid's rows, each PlanInfo carrying the synchrostatic text shown in the status
        /// column. SynchorPlan replaces it, and the sync steps rewrite the status of every row or
        /// of a matching row.
        /// </summary>
        private static BindingList<PlanInfo> plans = new BindingList<PlanInfo>();
        /// <summary>
        /// Filled by SynchorMoniFolders and read by SynchorMoniWords. It starts empty, so with the
        /// folder option off there are no folders for the word step to query.
        /// </summary>
        BindingList<Monifolders> folders = new BindingList<Monifolders>();
        /// <summary>
        /// Shared by DeleteTable and both upload methods. UpdateUserManager opens and closes its
        /// own separate client instead.
        /// </summary>
        BaiduHelperService.BaiduHelperServiceClient bhsc = new BaiduHelperService.BaiduHelperServiceClient();
        /// <summary>
        /// Last unit-node result fetched by SynchorWordByPlan, overwritten for each plan that
        /// reports sub-items.
        /// </summary>
        Childrennodes unitNodes;
        /// <summary>
        /// Words of the plan being processed: either replaced by one plan-level fetch or cleared
        /// and filled unit by unit.
        /// </summary>
        List<WordInfo> planWords = new List<WordInfo>();
        /// <summary>
        /// Gathered by SynchorWord, either the single full fetch or the sum of every plan's words.
        /// It is serialized and uploaded once the keyword step ends.
        /// </summary>
        List<WordInfo> allWords = new List<WordInfo>();
        /// <summary>
        /// Comma-joined plan ids of the checked grid rows, written by SynchorWord and split by
        /// SynchorWordByPlan. For example, checked rows with ids 101 and 205 give "101,205".
        /// </summary>
        StringBuilder checkedPlanIds = new StringBuilder();
        /// <summary>
        /// confirmClose false lets the error path close without a prompt. bChecked holds the
        /// select-all state while the five option boxes are being set.
        /// </summary>
        bool confirmClose = true, bChecked;
        /// <summary>
        /// True means the close prompt appears only while a sync runs. The Close button clears it
        /// so that a prompt is forced.
        /// </summary>
        bool promptOnlyWhileSyncing = true;
        /// <summary>
        /// Holds the worker started most recently, either the plan load or the sync, so that
        /// FormClosed has a thread to abort.
        /// </summary>
        private Thread workThread;
        private readonly BaiduSpider _sb = BaiduSpider.GetInstance();
        /// <summary>
        /// Loop counter of SynchorWordByPlan, kept as a field. The other loops in this class
        /// declare their own local i, which hides this one.
        /// </summary>
        private int i;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvCogradient;
        private MetroFramework.Controls.MetroLabel mlbCogradient;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroProgressBar mpbCogradient;
        private MetroFramework.Controls.MetroButton mbtnStartCogradient;
        private MetroFramework.Controls.MetroButton mbtnClose;
        private MetroFramework.Controls.MetroPanel mpnlOptions;
        private MetroFramework.Controls.MetroCheckBox mcbSkipThePause;
        private MetroFramework.Controls.MetroCheckBox mcbFolderAssociation;
        private MetroFramework.Controls.MetroCheckBox mcbFolder;
        private MetroFramework.Controls.MetroCheckBox mcbOriginality;
        private MetroFramework.Controls.MetroCheckBox mcbKeyWord;
        private MetroFramework.Controls.MetroCheckBox mcbIsSelectAll;
        private System.Windows.Forms.PictureBox pbLoading;
        private System.Windows.Forms.Label lbNoPlans;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ck;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlanNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProgramName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SynchronousState;
        private System.Windows.Forms.CheckBox ckAllPlans;

        public Cogradient()
        {
            InitializeComponent();
            // Load calls SynchorPlan, so the plan fetch starts when the form is first loaded
            // rather than in the constructor.
            this.Load += new EventHandler(this.Cogradient_Load);
            // workThread is always set by SynchorPlan during Load, so it is assigned before the
            // form can close. Closing aborts whichever thread was started last, either the plan
            // load or the sync, while it runs (Start is disabled meanwhile); the sync's own close
            // at its end leaves it to finish.
            FormClosed += (s, e) => { if (!mbtnStartCogradient.Enabled) workThread.Abort(); };
            // Select-all reacts to Click, not CheckedChanged. When the option handler sets its
            // Checked value in code, that does not fan back out to the five options.
            this.mcbIsSelectAll.Click += new EventHandler(this.mcbIsSelectAll_Click);
            this.mbtnStartCogradient.Click += new EventHandler(this.mbtnStartCogradient_Click);
            this.mbtnClose.Click += new EventHandler(this.mbtnClose_Click);
            // All five option boxes share one handler, which keeps the select-all box in step with
            // them.
            this.mcbKeyWord.CheckedChanged += new EventHandler(this.mcbOption_CheckedChanged);
            this.mcbOriginality.CheckedChanged += new EventHandler(this.mcbOption_CheckedChanged);
            this.mcbFolder.CheckedChanged += new EventHandler(this.mcbOption_CheckedChanged);
            this.mcbFolderAssociation.CheckedChanged += new EventHandler(this.mcbOption_CheckedChanged);
            this.mcbSkipThePause.CheckedChanged += new EventHandler(this.mcbOption_CheckedChanged);
            // With automatic columns on, binding plans would add a column for each public PlanInfo
            // property. The four designer columns bind through their DataPropertyName values
            // instead.
            this.dgvCogradient.AutoGenerateColumns = false;
            // Click flips the current row's check mark, while CellClick recomputes ckAllPlans from
            // all the rows.
            dgvCogradient.Click += new EventHandler(dgvCogradient_Click);
            this.FormClosing += new FormClosingEventHandler(Cogradient_FormClosing);
            // ckAllPlans reacts to Click, so CellClick can set its Checked value without rewriting
            // every row.
            this.ckAllPlans.Click += new EventHandler(ckAllPlans_Click);
            dgvCogradient.CellClick += new DataGridViewCellEventHandler(this.dgvCogradient_CellClick);

        }
        /// <summary>
        /// 关闭前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Cogradient_FormClosing(object sender, FormClosingEventArgs e)
        {
            // confirmClose false means the close comes from the error path and goes ahead without a
            // prompt.
            if (confirmClose)
            {
                // With promptOnlyWhileSyncing true, as for the window's own close box, the prompt
                // appears only while a sync is running, meaning the Start button is disabled. The
                // Close button sets promptOnlyWhileSyncing to false, which always prompts.
                if (promptOnlyWhileSyncing)
                {
                    if (mbtnStartCogradient.Enabled == false)
                    {
                        // OK lets the close go ahead, after which FormClosed aborts the running
                        // worker. Cancel keeps the form open and restores the flag, so the next
                        // close-box attempt again prompts only during a sync.
                        DialogResult answer = MessageBox.Show(Resources.yesclose, Resources.Tips,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        promptOnlyWhileSyncing = false;
                        if (answer == DialogResult.OK)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            e.Cancel = true;
                            promptOnlyWhileSyncing = true;
                        }
                    }
                }
                else
                {
                    // Reached after the Close button. That button is disabled while plans load and
                    // while a sync runs, so this prompt shows while the form is idle. On Cancel
                    // the flag returns to true, so the close box goes back to its sync-only
                    // prompt.
                    DialogResult answer = MessageBox.Show(Resources.yesclose, Resources.Tips,
                  MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    promptOnlyWhileSyncing = false;
                    if (answer == DialogResult.OK)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                        promptOnlyWhileSyncing = true;
                    }
                }
            }
        }


        /// <summary>
        /// 选中配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCogradient_Click(object sender, EventArgs e)
        {
            try
            {
                // The options panel is enabled only while no load or sync runs, so row checks
                // cannot change mid-sync. The grid and its ck column are read-only, so this
                // handler is what flips the box.
                if (this.mpnlOptions.Enabled)
                {
                    // A null CurrentRow, as on an empty grid, throws here and is only logged by
                    // the catch.
                    if (dgvCogradient.CurrentRow.Index > -1)
                    {
                        dgvCogradient.CurrentRow.Cells["ck"].Value =
                            !Convert.ToBoolean(dgvCogradient.CurrentRow.Cells["ck"].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Marks every bound row checked. SynchorPlan calls it right after binding, so all plans
        /// start selected, matching ckAllPlans being checked in Load.
        /// </summary>
        private void CheckedAllDG()
        {
            try
            {
                for (int i = 0; i < dgvCogradient.RowCount; i++)
                {
                    dgvCogradient.Rows[i].Cells["ck"].Value = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        void Cogradient_Load(object sender, EventArgs e)
        {
            // The header box is checked first, to match the all-checked rows that SynchorPlan
            // produces.
            ckAllPlans.Checked = true;
            SynchorPlan();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbtnClose_Click(object sender, EventArgs e)
        {
            // Clearing the flag makes FormClosing prompt even when no sync is running.
            promptOnlyWhileSyncing = false;
            this.Close();
        }

        /// <summary>
        /// 开始同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbtnStartCogradient_Click(object sender, EventArgs e)
        {
            // Every control that could change the selection, close the form or start another run
            // is locked before the worker starts. The worker re-enables them only at the end of a
            // successful run.
            Cogradient.isFirstOpen = false;
            mbtnStartCogradient.Enabled = false;
            mbtnClose.Enabled = false;
            this.mpnlOptions.Enabled = false;
            ckAllPlans.Enabled = false;
            StartSyncThread();
        }
        /// <summary>
        /// 线程执行
        /// </summary>
        private void StartSyncThread()
        {
            // The steps run strictly in sequence on this thread: compact, clear old data, then
            // units, words, sublinks, creatives, folders and folder words, then the smart pricing
            // refresh and the user record update. Each Synchor step rethrows its errors, ending
            // the whole run in the catch below.
            workThread = new Thread(() =>
            {
                try
                {
                    Invoke(new InvokeHandler(delegate()
                    {
                        mlbCogradient.Text = Resources.AreDelete;
                    }));
                    // Runs a VACUUM statement through DirectSql before the deletes and inserts. It
                    // runs even when no user id is set.
                    new DirectSql().Execute("VACUUM");
                    // Every later step runs only for a positive UserInfo.userid, the value that
                    // scopes all the deletes and inserts.
                    if (UserInfo.userid > 0)
                    {
                        // DeleteTable logs its own errors and does not rethrow. A failed delete
                        // therefore leaves some old rows in place while the sync carries on.
                        DeleteTable();
                        Invoke(new InvokeHandler(delegate()
                        {
                            // ToList is there because BindingList has no ForEach. Refresh then
                            // redraws the status column with the new text.
                            plans.ToList().ForEach(x => { x.synchrostatic = Resources.synccenter; });
                            dgvCogradient.Refresh();
                            this.mpbCogradient.Maximum = 100;
                            // DeleteTable has already added 10 to the bar. Starting from 0, this
                            // makes it 12, and the five single steps below bring it to 17 (plus
                            // any per-plan steps from SynchorWordByPlan) before it is set to 98,
                            // 99 and 100.
                            this.mpbCogradient.Value += 2;

                            mlbCogradient.Text = Resources.syncunit;
                        }));

                        SynchorUnit();
                        // The three-second pauses sit only between the first few steps. They hold
                        // the worker thread, not the UI.
                        Thread.Sleep(3000);
                        Invoke(new InvokeHandler(delegate()
                        {
                            if (mpbCogradient.Value != 100)
                            {
                                mpbCogradient.Value += 1;
                            }
                            mlbCogradient.Text = Resources.synckeyword;
                        }));
                        SynchorWord();
                        Thread.Sleep(3000);
                        Invoke(new InvokeHandler(delegate()
                        {
                            if (mpbCogradient.Value != 100)
                            {
                                mpbCogradient.Value += 1;
                            }
                            mlbCogradient.Text = Resources.syncappendidea;
                        }));
                        SynchorSubLink();
                        Thread.Sleep(3000);
                        Invoke(new InvokeHandler(delegate()
                        {
                            if (mpbCogradient.Value != 100)
                            {
                                mpbCogradient.Value += 1;
                            }
                            mlbCogradient.Text = Resources.syncidea;
                        }));
                        SynchorIdea();
                        Invoke(new InvokeHandler(delegate()
                        {
                            if (mpbCogradient.Value != 100)
                            {
                                mpbCogradient.Value += 1;
                            }
                            mlbCogradient.Text = Resources.syncfolids;
                        }));
                        SynchorMoniFolders();
                        Invoke(new InvokeHandler(delegate()
                        {
                            if (mpbCogradient.Value != 100)
                            {
                                mpbCogradient.Value += 1;
                            }
                            mlbCogradient.Text = Resources.syncfolidswords;
                        }));
                        SynchorMoniWords();

                        Invoke(new InvokeHandler(delegate()
                        {
                            if (mpbCogradient != null)
                            {
                                if (mpbCogradient.Value != 100)
                                {
                                    // Jumps to 98 whatever the count has reached, unless it is
                                    // already 100, so the last two updates read 99 and 100.
                                    mpbCogradient.Value = 98;
                                }
                            }
                            // Every plan row, including those marked skipped during the word step,
                            // now shows the completed status.
                            plans.ToList().ForEach(x => { x.synchrostatic = Resources.syncComp; });
                            // Emptied on the UI thread after the new data is stored. The DataBind
                            // call that follows runs back on the worker thread.
                            if (SmartPricingUc.wordAndJustList != null)
                            {
                                SmartPricingUc.wordAndJustList.Clear();
                            }

                        }));
                        Invoke(new InvokeHandler(delegate()
                        {

                            if (mpbCogradient.Value != 100)
                            {
                                mpbCogradient.Value += 1;
                            }
                            mlbCogradient.Text = Resources.NativeData;
                        }));
                        Main._spu.DataBind(0, true);
                        Invoke(new InvokeHandler(delegate()
                        {
                            if (mpbCogradient != null)
                            {
                                if (mpbCogradient.Value != 100)
                                {
                                    mpbCogradient.Value = 100;
                                }
                            }
                            // Start is enabled again before the Close below, so that close passes
                            // FormClosing without a prompt.
                            mbtnStartCogradient.Enabled = true;
                            mbtnClose.Enabled = true;
                            this.mpnlOptions.Enabled = true;
                            ckAllPlans.Enabled = true;
                            dgvCogradient.Refresh();
                            mlbCogradient.Text = Resources.syncok;
                            // UpdateUserManager runs inside this Invoke. Its two account calls and
                            // the service update therefore complete on the UI thread before the
                            // form closes.
                            UpdateUserManager();
                            // The form is closed on the UI thread once the sync has finished, and
                            // the caller's ShowDialog returns.
                            this.Close();
                            GC.Collect();
                        }));
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("StartSyncThread()", ex);
                    
                    try
                    {
                        // The message and the close run on the UI thread. If that Invoke itself
                        // throws, the fallback Close is called straight from this worker thread.
                        Invoke(new InvokeHandler(delegate()
                        {
                            MessageBox.Show(Resources.networkerror, Resources.Tips);
                            // confirmClose set to false makes FormClosing skip the confirmation prompt
                            // for this error close.
                            confirmClose = false;
                            this.Close();
                        }));
                    }
                    catch
                    {
                        this.Close();
                    }
                }
            });
            workThread.Start();
        }

        /// <summary>
        /// Refreshes the static UserInfo account fields and sends a user record to the service. Any
        /// failure is logged, not thrown, so it never stops the close that follows in the sync.
        /// </summary>
        public void UpdateUserManager()
        {
            try
            {
                UserAccountInfo info = _sb.GetUserAccountInfo();
                BaiduHelper.Models.UserManager model = new BaiduHelper.Models.UserManager();
                if (info != null)
                {
                    // Account fields are copied only for a "200" status with at least one row, and
                    // only the first row is read.
                    if (info.status == "200" && info.data != null && info.data.listData.Count > 0)
                    {
                        // An empty balance string is read as 0, so "" gives 0 and "35" gives 35.
                        // Any other non-numeric text throws and is logged by the catch.
                        model.Balance = Convert.ToDecimal(info.data.listData[0].balance == "" ? "0" : info.data.listData[0].balance);
                        model.region = info.data.listData[0].wregion;
                        UserInfo.Balance = model.Balance;
                        UserInfo.region = model.region;
                        UserInfo.userstate = info.data.listData[0].userstat;
                    }
                    // This runs whenever info is non-null. With a non-"200" status, the model is
                    // sent with its balance and region left unset.
                    AccountInfo account = _sb.GetUserInfo();
                    if (account != null && !String.IsNullOrEmpty(account.username))
                    {
                        UserInfo.siteurl = account.url;
                        model.userid = UserInfo.userid;
                        model.bdaccount = account.username;
                        model.siteurl = account.url;
                        model.phonenumber = account.phone;
                        model.Company = account.companyname;
                        model.Heat = model.Heat == null ? 0 : model.Heat++;
                        // A fresh client is opened and closed for this one call instead of using
                        // bhsc. The model JSON is compressed with CommonString.CompressString
                        // before it is sent.
                        BaiduHelperService.BaiduHelperServiceClient client = new BaiduHelperService.BaiduHelperServiceClient();
                        string jsonString = JsonConvert.SerializeObject(model);
                        client.UpdateUserManagerM(CommonString.CompressString(jsonString));
                        client.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateUserManager", ex);
            }
        }

        /// <summary>
        /// 附加链接信息同步
        /// </summary>
        private void SynchorSubLink()
        {
            try
            {
                // Fetches every sublink creative in one call. Numeric fields arrive as strings and
                // are parsed, so an unparsable value throws and aborts the sync through the
                // rethrow.
                TiveIdeaModel result = bs.GetTiveIdeaList();
                List<Sublink> list = new List<Sublink>();
                if (result != null && result.data != null && result.data.listdata != null)
                {
                    // Each item's content list fills up to five title and url pairs in order, and
                    // missing slots get "". For example, two entries fill Title1, Title2, Url1 and
                    // Url2 and leave slots 3 to 5 empty, while entries past the fifth are dropped.
                    list.AddRange(result.data.listdata.Select(t => new { t, contentCount = t.content.Count }).Select((a) =>
                         new Sublink()
                         {
                             Planname = a.t.planname,
                             Planid = a.t.planid,
                             Pausestat = Convert.ToInt32(a.t.pausestat),
                             Avgprice = decimal.Parse(a.t.avgprice),
                             Clks = Convert.ToInt32(a.t.clks),
                             Stat = Convert.ToInt32(a.t.stat),
                             Showpay = decimal.Parse(a.t.showpay),
                             Clkrate = Convert.ToDecimal(a.t.clkrate),
                             Creativeid = a.t.creativeid,
                             Shows = Convert.ToInt32(a.t.shows),
                             Unitname = a.t.unitname,
                             Paysum = decimal.Parse(a.t.paysum),
                             Unitid = a.t.unitid,
                             Title1 = a.contentCount >= 1 ? a.t.content[0].title : "",
                             Title2 = a.contentCount >= 2 ? a.t.content[1].title : "",
                             Title3 = a.contentCount >= 3 ? a.t.content[2].title : "",
                             Title4 = a.contentCount >= 4 ? a.t.content[3].title : "",
                             Title5 = a.contentCount >= 5 ? a.t.content[4].title : "",
                             Url1 = a.contentCount >= 1 ? a.t.content[0].url : "",
                             Url2 = a.contentCount >= 2 ? a.t.content[1].url : "",
                             Url3 = a.contentCount >= 3 ? a.t.content[2].url : "",
                             Url4 = a.contentCount >= 4 ? a.t.content[3].url : "",
                             Url5 = a.contentCount >= 5 ? a.t.content[4].url : "",
                             Userid = UserInfo.userid

                         })
                        );
                }
                using (TableAdapter<Sublink> adapter = TableAdapter<Sublink>.Open())
                {
                    if (list != null && list.Count > 0)
                    {
                        adapter.InsertBatch(list);
                    }
                    // AdditionalCreativeUC.listsublink is cleared and refilled on the UI thread,
                    // sorted by Stat. An empty fetch leaves it empty.
                    Invoke(new InvokeHandler(delegate()
                    {
                        AdditionalCreativeUC.listsublink.Clear();
                        list.OrderBy(x => x.Stat).ToList().ForEach(c => { AdditionalCreativeUC.listsublink.Add(c); });
                    }));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
        }
        /// <summary>
        /// 计划关联文件推广词同步
        /// </summary>
        private void SynchorMoniWords()
        {
            try
            {
                using (TableAdapter<Moniwords> adapter = TableAdapter<Moniwords>.Open())
                {
                    // Runs only with the folder-association option on. Each qualifying folder
                    // costs one fetch and one batch insert.
                    if (this.mcbFolderAssociation.Checked)
                    {
                        FolderKeywordModel result;
                        // folders is replaced only by SynchorMoniFolders when it returns folders.
                        // That is why folder words are synced after folders, and why only folders
                        // reporting at least one word are queried.
                        foreach (Monifolders item in folders.Where(x => x.Moniwordcount > 0))
                        {
                            result = bs.GetListFolderWordInfo(item.Folderid);
                            List<Moniwords> list = new List<Moniwords>();
                            if (result != null && result.data != null && result.data.listData != null)
                            {
                                // Only winfoid is kept from each returned row, paired with the
                                // folder's Folderid and the user id.
                                list.AddRange(result.data.listData.Select(t => new Moniwords()
                                {
                                    Folderid = item.Folderid,
                                    Winfoid = t.winfoid,
                                    Userid = UserInfo.userid
                                }));
                            }
                            if (list != null && list.Count > 0)
                            {
                                adapter.InsertBatch(list);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// 文件夹同步
        /// </summary>
        private void SynchorMoniFolders()
        {
            try
            {
                using (TableAdapter<Monifolders> adapter = TableAdapter<Monifolders>.Open())
                {
                    // Runs only with the folder option on. With it off, folders keeps whatever it
                    // held before, and the folder-word step reads that.
                    if (this.mcbFolder.Checked)
                    {
                        FolderRightModel result = bs.GetFolderRightModel();
                        List<Monifolders> list = new List<Monifolders>();
                        if (result != null && result.data != null && result.data.listdata != null)
                        {
                            // Counts, clicks, shows and spend arrive as strings. Convert.ToInt32
                            // and decimal.Parse turn them into numbers, and a failure aborts the
                            // sync through the rethrow.
                            list.AddRange(result.data.listdata.Select(t => new Monifolders()
                            {
                                Folderid = t.folderid,
                                Foldername = t.foldername,
                                Fstat = Convert.ToInt32(t.fstat),
                                Moniwordcount = Convert.ToInt32(t.moniwordcount),
                                Clks = Convert.ToInt32(t.clks),
                                Shows = Convert.ToInt32(t.shows),
                                Paysum = decimal.Parse(t.paysum),
                                Userid = UserInfo.userid
                            }));
                        }
                        if (list != null && list.Count > 0)
                        {
                            // folders is updated only on a non-empty result, so an empty folder pull
                            // leaves the previous folder list in place for the word step.
                            folders = list.ToBindingList();
                            adapter.InsertBatch(list);
                        }

                        // GuardUc.Listmonifolders is cleared and refilled even when the pull
                        // returned nothing, unlike the folders field above.
                        Invoke(new InvokeHandler(delegate()
                        {
                            GuardUc.Listmonifolders.Clear();
                            list.ForEach(x =>
                            {
                                GuardUc.Listmonifolders.Add(x);
                            });
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// 关键词同步
        /// </summary>
        private void SynchorWord()
        {
            try
            {
                // Scans every grid row and appends each checked row's PlanNumber cell, which holds
                // the bound planid. A comma goes before every id but the first.
                for (int p = 0; p < dgvCogradient.RowCount; p++)
                {
                    if (Convert.ToBoolean(dgvCogradient.Rows[p].Cells["ck"].Value) == true)
                    {
                        if (!String.IsNullOrEmpty(checkedPlanIds.ToString()))
                        {
                            checkedPlanIds.Append(",");
                        }
                        checkedPlanIds.Append(dgvCogradient.Rows[p].Cells["PlanNumber"].Value);
                    }
                }
                using (TableAdapter<WordInfo> adapter = TableAdapter<WordInfo>.Open())
                {
                    if (this.mcbKeyWord.Checked)
                    {
                        // Called with three empty strings. SynchorWordByPlan calls the same method
                        // with a plan id in the first slot or a unit id in the second to narrow a
                        // fetch.
                        List<WordInfo> lstWord = bs.GetListWordInfoAll("", "", "");
                        // The one-call fetch of all words is used only when it returns between 1
                        // and 19999 rows. An empty or null result also falls back to the per-plan
                        // path in SynchorWordByPlan, which reads the plans checked in the grid.
                        if (lstWord != null && lstWord.Count > 0 && lstWord.Count < 20000)
                        {
                            // Each word is stamped with the user id and the current time before
                            // the batch insert.
                            lstWord.ForEach(x => { x.Userid = UserInfo.userid; x.Updatetime = DateTime.Now; });
                            adapter.InsertBatch(lstWord);
                            // allWords now refers to the same list that was just inserted.
                            allWords = lstWord;
                        }
                        else
                        {
                            SynchorWordByPlan(adapter);
                        }
                        // The upload runs whichever path filled allWords. Upload failures are
                        // logged inside UploadWordsToServer and do not stop the sync.
                        UploadWordsToServer(JsonConvert.SerializeObject(allWords));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// 按计划ID进行查询
        ///  百度限制每次最多拉取20000条推广词
        /// </summary>
        /// <param name="adapter"></param>
        private void SynchorWordByPlan(TableAdapter<WordInfo> adapter)
        {
            try
            {
                allWords.Clear();
                // chusertree holds the nodes returned by the call made without arguments. Each
                // node's mtlId is compared with the checked ids and its mtlStat with 0. A null
                // result throws here and aborts the keyword step.
                var chusertree = bs.GetListChildrennodesunit().data;
                // The loop counter is the field i, not a local, and the Invoke delegates below
                // read chusertree[i]. Invoke blocks until the delegate has run on the UI thread, so
                // i still holds the current iteration's value when they read it.
                for (i = 0; i < chusertree.Count; i++)
                {
                    // Each of the comma-joined checked plan ids is matched whole. Plans whose id is
                    // not among them are marked as skipped in the else branch.
                    if (checkedPlanIds.ToString().Split(',').Contains(chusertree[i].mtlId))
                    {
                        // With skip-paused on, any node whose mtlStat is not 0 is marked skipped
                        // and gets no word fetch. With it off, every checked plan is fetched.
                        if (mcbSkipThePause.Checked && chusertree[i].mtlStat != 0)
                        {
                            #region 跳过暂停的计划

                            Invoke(new InvokeHandler(delegate()
                            {
                                plans.ToList().ForEach(x =>
                                {
                                    if (x.planid == chusertree[i].mtlId)
                                    {
                                        x.synchrostatic = Resources.SkipPaln;
                                        dgvCogradient.Refresh();
                                    }
                                });
                            }));
                            #endregion
                        }
                        else
                        {
                            // Nodes reporting no sub-items skip the fetch and fall through to the
                            // completion block after this if.
                            if (chusertree[i].subMtlCount > 0)
                            {
                                #region 拉取该计划下的微单元

                                try
                                {
                                    unitNodes = bs.GetListChildrennodesunit(chusertree[i].mtlId);
                                    if (unitNodes != null && unitNodes.data != null)
                                    {
                                        // Units without sub-items are dropped and the rest are
                                        // summed. Units of 500, 0 and 300 leave two units and a
                                        // count of 800, so one plan-level fetch is made. Units of
                                        // 12000 and 9000 give 21000, which switches to one fetch
                                        // per unit.
                                        unitNodes.data = unitNodes.data.Where(x => x.subMtlCount > 0).ToList();
                                        var count = 0;
                                        unitNodes.data.ForEach(x => { count += x.subMtlCount; });
                                        if (unitNodes.data != null && unitNodes.data.Count > 0 && count > 0)
                                        {
                                            //拉取该计划下的微单元

                                            //微单元下的拉取超过20000话
                                            if (count < 20000)
                                            {
                                                // planWords is replaced by this result, which may be
                                                // null. The null check before saving covers that
                                                // case.
                                                planWords = bs.GetListWordInfoAll(chusertree[i].mtlId, "", "");
                                                Invoke(new InvokeHandler(delegate()
                                                {
                                                    mlbCogradient.Text = string.Format(Resources.synckeywordplan, chusertree[i].mtlName);
                                                }));
                                            }
                                            else
                                            {
                                                // planWords is shared between plans, so it is emptied
                                                // before the per-unit results are appended.
                                                planWords.Clear();
                                                #region 根据微单元拉取20000条推广词

                                                // One fetch per unit, with the unit's mtlId in the
                                                // second slot, so no single call spans the whole
                                                // plan.
                                                foreach (var item in unitNodes.data)
                                                {
                                                    Invoke(new InvokeHandler(delegate()
                                                    {
                                                        // The bar rises by one per unit but stops rising
                                                        // once it reaches 80.
                                                        if (mpbCogradient.Value < 80)
                                                        {
                                                            mpbCogradient.Value += 1;
                                                        }
                                                        mlbCogradient.Text = string.Format(Resources.synckeywordplan, chusertree[i].mtlName);
                                                    }));
                                                    List<WordInfo> wordinfolist = bs.GetListWordInfoAll("", item.mtlId, "");
                                                    if (wordinfolist != null)
                                                    {
                                                        planWords.AddRange(wordinfolist);
                                                    }
                                                }
                                                #endregion
                                            }
                                            #region 保存推广词
                                            if (planWords != null && planWords.Count > 0)
                                            {
                                                planWords.ForEach(x => { x.Userid = UserInfo.userid; x.Updatetime = DateTime.Now; });
                                                adapter.InsertBatch(planWords);
                                                // allWords gathers every plan's words. SynchorWord
                                                // uploads it to the server after this method
                                                // returns.
                                                allWords.AddRange(planWords);//汇总
                                            }
                                            #endregion
                                        }
                                        // Reached whenever unitNodes and its data are non-null,
                                        // even if no words were saved. If either is null, the plan
                                        // keeps its previous status text.
                                        Invoke(new InvokeHandler(delegate()
                                        {
                                            if (mpbCogradient.Value != 100)
                                            {
                                                mpbCogradient.Value += 1;
                                            }
                                            // The row is matched on planid, as in the skip branches.
                                            plans.Where(x => x.planid == chusertree[i].mtlId).ToList().ForEach(x => x.synchrostatic = Resources.syncComp);
                                            dgvCogradient.Refresh();
                                        }));
                                    }
                                    // continue skips the completion block at the end of the else
                                    // branch, so the row is not marked a second time.
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    // A failure in any plan rethrows, ending the loop and the
                                    // whole sync, so later plans are not fetched.
                                    Logger.Error(ex);
                                    throw;
                                }
                                #endregion
                            }
                            // Reached for checked, non-skipped plans that report no sub-items. No
                            // words are fetched, but the row still shows completed.
                            Invoke(new InvokeHandler(delegate()
                            {
                                plans.Where(x => x.planid == chusertree[i].mtlId).ToList().ForEach(x => x.synchrostatic = Resources.syncComp);
                                dgvCogradient.Refresh();
                            }));
                        }
                    }
                    else
                    {
                        // Unchecked plans are marked skipped, each row found by matching its
                        // planid.
                        Invoke(new InvokeHandler(delegate()
                        {
                            plans.ToList().ForEach(x =>
                            {
                                if (x.planid == chusertree[i].mtlId)
                                {
                                    x.synchrostatic = Resources.SkipPaln;
                                    dgvCogradient.Refresh();
                                }
                            });
                        }));
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// 将推广词上传到服务器大数据库
        /// </summary>
        /// <param name="json"></param>
        private void UploadWordsToServer(string json)
        {
            try
            {
                // Only the file name goes through BdHelperEncrypt.EncryptDES. The payload is the
                // compressed JSON, and Length is its byte count. All three are passed to
                // InsertWordsBatch.
                BaiduHelperService.ResultInfo info = new BaiduHelperService.ResultInfo();
                info.FileName = BdHelperEncrypt.EncryptDES("WordInfo");
                byte[] data = CommonString.CompressString(json);
                info.Length = data.Length;
                info.FileByteStream = data;
                bhsc.InsertWordsBatch(info.FileName, info.Length, info.FileByteStream);

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 推广创意同步
        /// </summary>
        private void SynchorIdea()
        {
            try
            {
                using (TableAdapter<IdeaInfo> adapter = TableAdapter<IdeaInfo>.Open())
                {
                    // Runs only with the creative option on. Unlike the word upload, creatives are
                    // uploaded only when the fetch returned rows.
                    if (this.mcbOriginality.Checked)
                    {
                        List<IdeaInfo> ideaList = bs.GetListIdeaInfo("", "");
                        if (ideaList != null && ideaList.Count > 0)
                        {
                            ideaList.ForEach(x => { x.Userid = UserInfo.userid; });
                            adapter.InsertBatch(ideaList);
                            UploadIdeasToServer(JsonConvert.SerializeObject(ideaList));
                        }
                        // IdeaUc.listIdea is rebuilt on the UI thread, sorted by ideastat. A
                        // non-empty fetch replaces it.
                        Invoke(new InvokeHandler(delegate()
                        {
                            IdeaUc.listIdea.Clear();
                            ideaList.OrderBy(x => x.ideastat).ToList().ForEach(c => { IdeaUc.listIdea.Add(c); });
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// 将推广创意上传到服务器大数据库
        /// </summary>
        /// <param name="json"></param>
        private void UploadIdeasToServer(string json)
        {
            try
            {
                // Same packaging as UploadWordsToServer, with its own name and InsertIdeasBatch.
                // Errors are only logged, so SynchorIdea carries on after a failed upload.
                BaiduHelperService.ResultInfo info = new BaiduHelperService.ResultInfo();
                info.FileName = BdHelperEncrypt.EncryptDES("Ideainfo");
                byte[] data = CommonString.CompressString(json);
                info.Length = data.Length;
                info.FileByteStream = data;
                bhsc.InsertIdeasBatch(info.FileName, info.Length, info.FileByteStream);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 单元同步
        /// </summary>
        private void SynchorUnit()
        {
            try
            {
                // Units are synced on every run; no option box controls this step.
                List<UnitInfo> unitList = bs.GetListUnitInfo();
                using (TableAdapter<UnitInfo> adapter = TableAdapter<UnitInfo>.Open())
                {
                    if (unitList != null && unitList.Count > 0)
                    {
                        unitList.ForEach(x => { x.userid = UserInfo.userid; });
                        unitList.ToBindingList();
                        adapter.InsertBatch(unitList);
                    }
                    // UnitShow.listunit is replaced with the fetched units, sorted by unitstat.
                    Invoke(new InvokeHandler(delegate()
                    {
                        UnitShow.listunit.Clear();
                        unitList.OrderBy(x => x.unitstat).ToList().ForEach(c => { UnitShow.listunit.Add(c); });
                    }));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// 计划同步
        /// </summary>
        private void SynchorPlan()
        {
            // These lines run on the UI thread before the worker starts: the spinner goes on, the
            // controls that could start or close are turned off, and the no-plans label is hidden.
            pbLoading.Visible = true;
            mbtnStartCogradient.Enabled = false;
            mbtnClose.Enabled = false;
            this.mpnlOptions.Enabled = false;
            ckAllPlans.Enabled = false;
            lbNoPlans.Visible = false;
            workThread = new Thread(() =>
            {
                try
                {
                    // A null result throws below and an empty one shows the no-plans label. Only a
                    // non-empty list is bound and saved.
                    List<PlanInfo> planList = bs.GetListPlanInfo();
                    using (TableAdapter<PlanInfo> adapter = TableAdapter<PlanInfo>.Open())
                    {
                        if (planList != null)
                        {
                            if (planList.Count > 0)
                            {
                                planList.ForEach(x => { x.userid = UserInfo.userid; });
                                // plans is static, so it is shared by every instance of this
                                // dialog. It is replaced here with the freshly fetched plans.
                                plans = planList.ToBindingList();
                                // Binding, checking and re-enabling happen on the UI thread before
                                // the plan table is rewritten below. The controls become usable
                                // while that write is still running on this worker.
                                Invoke(new InvokeHandler(delegate()
                                {
                                    foreach (var p in plans)
                                    {
                                        // Each row starts with a fixed pending text in its status
                                        // column until Start overwrites it.
                                        p.synchrostatic = "等待同步";
                                    }

                                    dgvCogradient.DataSource = plans;

                                    // All rows are checked after binding, so by default every plan
                                    // is part of the word sync.
                                    CheckedAllDG();
                                    pbLoading.Visible = false;
                                    mbtnStartCogradient.Enabled = true;
                                    mbtnClose.Enabled = true;
                                    this.mpnlOptions.Enabled = true;
                                    ckAllPlans.Enabled = true;
                                }));

                                //先删除计划表中的用户编号和本次的账号相同的所有的信息
                                adapter.Delete(Where.Equal("userid", UserInfo.userid));
                                // Inserting after that delete keeps exactly one copy of each
                                // fetched plan for this user id.
                                adapter.InsertBatch(planList);
                                Invoke(new InvokeHandler(delegate()
                                {
                                    // PlanUc.listplan is replaced on the UI thread, sorted by
                                    // planstat.
                                    PlanUc.listplan.Clear();
                                    planList.OrderBy(x => x.planstat).ToList().ForEach(c => { PlanUc.listplan.Add(c); });
                                }));
                            }
                            else
                            {
                                // With zero plans, the "no plans" label is shown and Start stays
                                // disabled.
                                Invoke(new InvokeHandler(delegate()
                                {
                                    pbLoading.Visible = false;
                                    lbNoPlans.Visible = true;
                                    this.mpnlOptions.Enabled = false;
                                    ckAllPlans.Enabled = false;
                                    mbtnStartCogradient.Enabled = false;
                                }));
                            }

                        }
                        else
                        {
                            // A failed fetch is reported as the catch below reports any other failure.
                            throw new InvalidOperationException("GetListPlanInfo");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On error the spinner goes, the user is told and the dialog can be closed; an
                    // abort from closing the dialog ends the thread quietly.
                    Logger.Error(ex);
                    if (!(ex is ThreadAbortException))
                    {
                        Invoke(new InvokeHandler(delegate()
                        {
                            pbLoading.Visible = false;
                            mbtnClose.Enabled = true;
                            MessageBox.Show(Resources.networkerror, Resources.Tips);
                        }));
                    }
                }
            });
            workThread.Start();
        }
        #region 事件

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mcbIsSelectAll_Click(object sender, EventArgs e)
        {
            // The state is read once because each assignment below fires mcbOption_CheckedChanged,
            // which rewrites mcbIsSelectAll.Checked. Going from all off to on, the first
            // assignment sets select-all back to false, since four options are still off. Only
            // after the fifth assignment do all five read true again.
            bChecked = this.mcbIsSelectAll.Checked;
            this.mcbKeyWord.Checked = bChecked;
            this.mcbOriginality.Checked = bChecked;
            this.mcbFolder.Checked = bChecked;
            this.mcbFolderAssociation.Checked = bChecked;
            this.mcbSkipThePause.Checked = bChecked;
        }

        /// <summary>
        /// 选择哪个checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mcbOption_CheckedChanged(object sender, EventArgs e)
        {
            // Select-all is checked only when all five options are. Unchecking just
            // mcbSkipThePause clears it, and checking it again restores it.
            this.mcbIsSelectAll.Checked = this.mcbKeyWord.Checked && this.mcbOriginality.Checked && this.mcbFolder.Checked &&
            this.mcbFolderAssociation.Checked && this.mcbSkipThePause.Checked;
        }
        #endregion

        /// <summary>
        /// 删除对应的数据库同步的内容
        /// </summary>
        public void DeleteTable()
        {
            // Deletes this user's rows from six local tables in order, then the user's words and
            // creatives on the server. Each step adds to the bar: 2, 2, 1, 1, 1, 1, then 1 and 1,
            // 10 in all. The plan table is not among them, since SynchorPlan rewrites it on load.
            try
            {
                using (TableAdapter<Sublink> adapter = TableAdapter<Sublink>.Open())
                {
                    adapter.Delete(Where.Equal("userid", UserInfo.userid));
                    Invoke(new InvokeHandler(delegate()
                    {
                        this.mpbCogradient.Maximum = 100;
                        this.mpbCogradient.Value += 2;
                    }));
                }
                using (TableAdapter<IdeaInfo> adapter = TableAdapter<IdeaInfo>.Open())
                {
                    adapter.Delete(Where.Equal("userid", UserInfo.userid));
                    Invoke(new InvokeHandler(delegate()
                    {
                        this.mpbCogradient.Maximum = 100;
                        this.mpbCogradient.Value += 2;
                    }));
                }
                using (TableAdapter<UnitInfo> adapter = TableAdapter<UnitInfo>.Open())
                {
                    adapter.Delete(Where.Equal("userid", UserInfo.userid));
                    Invoke(new InvokeHandler(delegate()
                    {
                        this.mpbCogradient.Maximum = 100;
                        this.mpbCogradient.Value += 1;
                    }));
                }
                using (TableAdapter<Monifolders> adapter = TableAdapter<Monifolders>.Open())
                {
                    adapter.Delete(Where.Equal("userid", UserInfo.userid));
                    Invoke(new InvokeHandler(delegate()
                    {
                        this.mpbCogradient.Maximum = 100;
                        this.mpbCogradient.Value += 1;
                    }));
                }
                using (TableAdapter<Moniwords> adapter = TableAdapter<Moniwords>.Open())
                {
                    adapter.Delete(Where.Equal("userid", UserInfo.userid));
                    Invoke(new InvokeHandler(delegate()
                    {
                        this.mpbCogradient.Maximum = 100;
                        this.mpbCogradient.Value += 1;
                    }));
                }
                using (TableAdapter<WordInfo> adapter = TableAdapter<WordInfo>.Open())
                {
                    adapter.Delete(Where.Equal("userid", UserInfo.userid));
                    Invoke(new InvokeHandler(delegate()
                    {
                        this.mpbCogradient.Maximum = 100;
                        this.mpbCogradient.Value += 1;
                    }));
                }
                // The user id is passed through BdHelperEncrypt.EncryptDES before DeleteWords, and
                // again before DeleteIdeas.
                bhsc.DeleteWords(BdHelperEncrypt.EncryptDES(UserInfo.userid.ToString()));
                Invoke(new InvokeHandler(delegate()
                {
                    this.mpbCogradient.Maximum = 100;
                    this.mpbCogradient.Value += 1;
                }));
                bhsc.DeleteIdeas(BdHelperEncrypt.EncryptDES(UserInfo.userid.ToString()));
                Invoke(new InvokeHandler(delegate()
                {
                    this.mpbCogradient.Maximum = 100;
                    this.mpbCogradient.Value += 1;
                }));

            }
            catch (Exception ex)
            {
                // Any failure skips the remaining deletes but is only logged, so StartSyncThread
                // goes on into the sync steps.
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// dgv全选
        /// </summary>
        /// <param name="sender">主动事件</param>
        /// <param name="dgv">DataGridView</param>
        void CheckAll(object sender, DataGridView dgv)
        {
            // Cells[0] is the ck column, the first one added in InitializeComponent. sender must
            // be a CheckBox, which ckAllPlans_Click passes.
            try
            {
                //循环给每行的第一列赋值
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    dgv.Rows[i].Cells[0].Value = ((CheckBox)sender).Checked;//让第i行第1列的值与checkbox选中的一样
                }
                //更新状态
                dgv.EndEdit();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 单选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCogradient_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks give RowIndex -1 and are ignored.
                if (e.RowIndex > -1)
                {
                    int count = 0;
                    for (int i = 0; i < dgvCogradient.RowCount; i++)
                    {
                        if (Convert.ToBoolean(dgvCogradient.Rows[i].Cells["ck"].Value) == true)
                        {
                            count++;
                        }
                    }
                    // With three rows and two checked, count is 2, so ckAllPlans is cleared. It is
                    // set again only when every row is checked.
                    if (count == dgvCogradient.RowCount)
                    {
                        ckAllPlans.Checked = true;
                    }
                    else
                    {
                        ckAllPlans.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("dgvCogradient_CellClick", ex);
            }
        }

        /// <summary>
        /// Applies the header box's new state to every row's check cell.
        /// </summary>
        private void ckAllPlans_Click(object sender, EventArgs e)
        {
            CheckAll(sender, dgvCogradient);
        }

        /// <summary>
        /// Space re-runs the CellClick logic for the first selected row, recomputing ckAllPlans.
        /// With no selected row, the index access throws and is logged.
        /// </summary>
        private void dgvCogradient_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ')
                {
                    DataGridViewCellEventArgs ce = new DataGridViewCellEventArgs(0, dgvCogradient.SelectedRows[0].Index);
                    dgvCogradient_CellClick(sender, ce);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("dgvCogradient_KeyPress", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid and its ck column are read-only, and the column names ck and
        /// PlanNumber are what the Cells lookups use. PlanNumber binds to planid and
        /// SynchronousState to synchrostatic. All five options and select-all start checked, and
        /// mbtnClose doubles as CancelButton with DialogResult.Cancel. ckAllPlans sits at (33, 59),
        /// 10 px right of and 4 px below the grid corner at (23, 55), inside the 30 px wide ck
        /// header.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cogradient));
            this.dgvCogradient = new System.Windows.Forms.DataGridView();
            this.ck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PlanNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SynchronousState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mlbCogradient = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.mpbCogradient = new MetroFramework.Controls.MetroProgressBar();
            this.mbtnStartCogradient = new MetroFramework.Controls.MetroButton();
            this.mbtnClose = new MetroFramework.Controls.MetroButton();
            this.mpnlOptions = new MetroFramework.Controls.MetroPanel();
            this.mcbSkipThePause = new MetroFramework.Controls.MetroCheckBox();
            this.mcbFolderAssociation = new MetroFramework.Controls.MetroCheckBox();
            this.mcbFolder = new MetroFramework.Controls.MetroCheckBox();
            this.mcbOriginality = new MetroFramework.Controls.MetroCheckBox();
            this.mcbKeyWord = new MetroFramework.Controls.MetroCheckBox();
            this.mcbIsSelectAll = new MetroFramework.Controls.MetroCheckBox();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.lbNoPlans = new System.Windows.Forms.Label();
            this.ckAllPlans = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCogradient)).BeginInit();
            this.mpnlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCogradient
            // 
            this.dgvCogradient.AllowUserToAddRows = false;
            this.dgvCogradient.AllowUserToDeleteRows = false;
            this.dgvCogradient.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvCogradient.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvCogradient.BackgroundColor = System.Drawing.Color.White;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCogradient.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvCogradient.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCogradient.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ck,
            this.PlanNumber,
            this.ProgramName,
            this.SynchronousState});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCogradient.DefaultCellStyle = cellStyle;
            this.dgvCogradient.Location = new System.Drawing.Point(23, 55);
            this.dgvCogradient.MultiSelect = false;
            this.dgvCogradient.Name = "dgvCogradient";
            this.dgvCogradient.ReadOnly = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCogradient.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvCogradient.RowHeadersVisible = false;
            this.dgvCogradient.RowTemplate.Height = 23;
            this.dgvCogradient.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCogradient.Size = new System.Drawing.Size(657, 332);
            this.dgvCogradient.TabIndex = 0;
            // 
            // ck
            // 
            this.ck.HeaderText = "";
            this.ck.Name = "ck";
            this.ck.ReadOnly = true;
            this.ck.Width = 30;
            // 
            // PlanNumber
            // 
            this.PlanNumber.DataPropertyName = "planid";
            this.PlanNumber.HeaderText = "计划编号";
            this.PlanNumber.Name = "PlanNumber";
            this.PlanNumber.ReadOnly = true;
            this.PlanNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PlanNumber.Width = 150;
            // 
            // ProgramName
            // 
            this.ProgramName.DataPropertyName = "planname";
            this.ProgramName.HeaderText = "计划名称";
            this.ProgramName.Name = "ProgramName";
            this.ProgramName.ReadOnly = true;
            this.ProgramName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ProgramName.Width = 250;
            // 
            // SynchronousState
            // 
            this.SynchronousState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SynchronousState.DataPropertyName = "synchrostatic";
            this.SynchronousState.HeaderText = "同步状态";
            this.SynchronousState.Name = "SynchronousState";
            this.SynchronousState.ReadOnly = true;
            this.SynchronousState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // mlbCogradient
            // 
            this.mlbCogradient.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mlbCogradient.AutoSize = true;
            this.mlbCogradient.Location = new System.Drawing.Point(23, 434);
            this.mlbCogradient.Name = "mlbCogradient";
            this.mlbCogradient.Size = new System.Drawing.Size(79, 19);
            this.mlbCogradient.TabIndex = 7;
            this.mlbCogradient.Text = "同步状态：";
            // 
            // metroLabel2
            // 
            this.metroLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(23, 468);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(93, 19);
            this.metroLabel2.TabIndex = 8;
            this.metroLabel2.Text = "同步总进度：";
            // 
            // mpbCogradient
            // 
            this.mpbCogradient.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mpbCogradient.Location = new System.Drawing.Point(105, 467);
            this.mpbCogradient.Name = "mpbCogradient";
            this.mpbCogradient.Size = new System.Drawing.Size(575, 23);
            this.mpbCogradient.TabIndex = 9;
            // 
            // mbtnStartCogradient
            // 
            this.mbtnStartCogradient.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mbtnStartCogradient.Location = new System.Drawing.Point(245, 502);
            this.mbtnStartCogradient.Name = "mbtnStartCogradient";
            this.mbtnStartCogradient.Size = new System.Drawing.Size(75, 23);
            this.mbtnStartCogradient.TabIndex = 10;
            this.mbtnStartCogradient.Text = "开始同步";
            this.mbtnStartCogradient.UseSelectable = true;
            // 
            // mbtnClose
            // 
            this.mbtnClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mbtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mbtnClose.Location = new System.Drawing.Point(400, 502);
            this.mbtnClose.Name = "mbtnClose";
            this.mbtnClose.Size = new System.Drawing.Size(75, 23);
            this.mbtnClose.TabIndex = 11;
            this.mbtnClose.Text = "关闭";
            this.mbtnClose.UseSelectable = true;
            // 
            // mpnlOptions
            // 
            this.mpnlOptions.Controls.Add(this.mcbSkipThePause);
            this.mpnlOptions.Controls.Add(this.mcbFolderAssociation);
            this.mpnlOptions.Controls.Add(this.mcbFolder);
            this.mpnlOptions.Controls.Add(this.mcbOriginality);
            this.mpnlOptions.Controls.Add(this.mcbKeyWord);
            this.mpnlOptions.Controls.Add(this.mcbIsSelectAll);
            this.mpnlOptions.HorizontalScrollbarBarColor = true;
            this.mpnlOptions.HorizontalScrollbarHighlightOnWheel = false;
            this.mpnlOptions.HorizontalScrollbarSize = 10;
            this.mpnlOptions.Location = new System.Drawing.Point(13, 393);
            this.mpnlOptions.Name = "mpnlOptions";
            this.mpnlOptions.Size = new System.Drawing.Size(684, 34);
            this.mpnlOptions.TabIndex = 12;
            this.mpnlOptions.VerticalScrollbarBarColor = true;
            this.mpnlOptions.VerticalScrollbarHighlightOnWheel = false;
            this.mpnlOptions.VerticalScrollbarSize = 10;
            // 
            // mcbSkipThePause
            // 
            this.mcbSkipThePause.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mcbSkipThePause.AutoSize = true;
            this.mcbSkipThePause.Checked = true;
            this.mcbSkipThePause.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mcbSkipThePause.Location = new System.Drawing.Point(552, 10);
            this.mcbSkipThePause.Name = "mcbSkipThePause";
            this.mcbSkipThePause.Size = new System.Drawing.Size(119, 15);
            this.mcbSkipThePause.TabIndex = 12;
            this.mcbSkipThePause.Text = "自动跳过暂停计划";
            this.mcbSkipThePause.UseSelectable = true;
            // 
            // mcbFolderAssociation
            // 
            this.mcbFolderAssociation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mcbFolderAssociation.AutoSize = true;
            this.mcbFolderAssociation.Checked = true;
            this.mcbFolderAssociation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mcbFolderAssociation.Location = new System.Drawing.Point(425, 10);
            this.mcbFolderAssociation.Name = "mcbFolderAssociation";
            this.mcbFolderAssociation.Size = new System.Drawing.Size(107, 15);
            this.mcbFolderAssociation.TabIndex = 11;
            this.mcbFolderAssociation.Text = "同步文件夹关联";
            this.mcbFolderAssociation.UseSelectable = true;
            // 
            // mcbFolder
            // 
            this.mcbFolder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mcbFolder.AutoSize = true;
            this.mcbFolder.Checked = true;
            this.mcbFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mcbFolder.Location = new System.Drawing.Point(317, 10);
            this.mcbFolder.Name = "mcbFolder";
            this.mcbFolder.Size = new System.Drawing.Size(83, 15);
            this.mcbFolder.TabIndex = 10;
            this.mcbFolder.Text = "同步文件夹";
            this.mcbFolder.UseSelectable = true;
            // 
            // mcbOriginality
            // 
            this.mcbOriginality.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mcbOriginality.AutoSize = true;
            this.mcbOriginality.Checked = true;
            this.mcbOriginality.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mcbOriginality.Location = new System.Drawing.Point(219, 10);
            this.mcbOriginality.Name = "mcbOriginality";
            this.mcbOriginality.Size = new System.Drawing.Size(71, 15);
            this.mcbOriginality.TabIndex = 9;
            this.mcbOriginality.Text = "同步创意";
            this.mcbOriginality.UseSelectable = true;
            // 
            // mcbKeyWord
            // 
            this.mcbKeyWord.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mcbKeyWord.AutoSize = true;
            this.mcbKeyWord.Checked = true;
            this.mcbKeyWord.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mcbKeyWord.Location = new System.Drawing.Point(118, 10);
            this.mcbKeyWord.Name = "mcbKeyWord";
            this.mcbKeyWord.Size = new System.Drawing.Size(83, 15);
            this.mcbKeyWord.TabIndex = 8;
            this.mcbKeyWord.Text = "同步关键词";
            this.mcbKeyWord.UseSelectable = true;
            // 
            // mcbIsSelectAll
            // 
            this.mcbIsSelectAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mcbIsSelectAll.AutoSize = true;
            this.mcbIsSelectAll.Checked = true;
            this.mcbIsSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mcbIsSelectAll.Location = new System.Drawing.Point(14, 10);
            this.mcbIsSelectAll.Name = "mcbIsSelectAll";
            this.mcbIsSelectAll.Size = new System.Drawing.Size(88, 15);
            this.mcbIsSelectAll.TabIndex = 7;
            this.mcbIsSelectAll.Text = "全选/全不选";
            this.mcbIsSelectAll.UseSelectable = true;
            // 
            // pbLoading
            // 
            this.pbLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbLoading.BackColor = System.Drawing.Color.Transparent;
            this.pbLoading.Image = ((System.Drawing.Image)(resources.GetObject("pbLoading.Image")));
            this.pbLoading.Location = new System.Drawing.Point(319, 180);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(23, 18);
            this.pbLoading.TabIndex = 147;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // lbNoPlans
            // 
            this.lbNoPlans.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbNoPlans.AutoSize = true;
            this.lbNoPlans.BackColor = System.Drawing.Color.White;
            this.lbNoPlans.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNoPlans.ForeColor = System.Drawing.Color.FromArgb(5, 156, 220);
            this.lbNoPlans.Location = new System.Drawing.Point(242, 201);
            this.lbNoPlans.Name = "lbNoPlans";
            this.lbNoPlans.Size = new System.Drawing.Size(192, 27);
            this.lbNoPlans.TabIndex = 146;
            this.lbNoPlans.Text = "暂无您所查询的计划";
            this.lbNoPlans.Visible = false;
            // 
            // ckAllPlans
            // 
            this.ckAllPlans.AutoSize = true;
            this.ckAllPlans.Location = new System.Drawing.Point(33, 59);
            this.ckAllPlans.Name = "ckAllPlans";
            this.ckAllPlans.Size = new System.Drawing.Size(15, 14);
            this.ckAllPlans.TabIndex = 148;
            this.ckAllPlans.UseVisualStyleBackColor = true;
            // 
            // Cogradient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mbtnClose;
            this.ClientSize = new System.Drawing.Size(703, 548);
            this.Controls.Add(this.ckAllPlans);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.lbNoPlans);
            this.Controls.Add(this.mpnlOptions);
            this.Controls.Add(this.mbtnClose);
            this.Controls.Add(this.mbtnStartCogradient);
            this.Controls.Add(this.mpbCogradient);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.mlbCogradient);
            this.Controls.Add(this.dgvCogradient);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Cogradient";
            this.Resizable = false;
            this.Text = "百度信息同步";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCogradient)).EndInit();
            this.mpnlOptions.ResumeLayout(false);
            this.mpnlOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
