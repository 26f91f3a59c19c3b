/*
 * Lets the user type keywords one per line, pick a plan and unit, and send them to the remote
 * service through spider.AddKeyword on a worker thread. The plan and unit boxes are filled from
 * local tables for the current UserInfo.userid, and the units are reloaded whenever the user
 * commits a plan. Each text change in the three inputs recounts the keywords and sets whether OK
 * is enabled. On OK, the limits are checked and the input panel is disabled. The worker then
 * validates each line, builds an object string and sends it. Each returned word that is not
 * already known is added to SmartPricingUc's static lists on the UI thread, saved in one batch,
 * and spu is refreshed before the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using BdCore.Core;
using BdCore.Model;
using BaiduHelperV2.Common;
using BaiduHelperV2.SmartPricing;
using log4net;
using MetroFramework.Controls;
using BaiduHelperV2.Spider;

namespace BaiduHelperV2.SpreadCenter
{
    public partial class AddKeyword : MetroFramework.Forms.MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AddKeyword));
        /// <summary>
        /// Owner control, used only to call LoadToolBoxData after new words are saved.
        /// </summary>
        private SmartPricingUc spu;
        BaiduSpider spider = BaiduSpider.GetInstance();
        /// <summary>
        /// Written by CountKeyWord on every input change and read by btnOK_Click for the
        /// 100-keyword limit.
        /// </summary>
        int keywordCount;
        private Thread addThread;  
        /// <summary>
        /// Plans are loaded first because LoadUnitData filters by cbplan.Text. Units load here only
        /// if the plan box shows text once binding is done.
        /// </summary>
        public AddKeyword(SmartPricingUc _spu)
        {
            InitializeComponent();
            spu = _spu;
            LoadPlanData();
            if (!string.IsNullOrEmpty(cbplan.Text))
            {
                LoadUnitData();
            }
        }

        /// <summary>
        /// Binds the current user's PlanInfo rows, showing planname and using planid as
        /// SelectedValue. Any error is only logged, and the box keeps its previous contents.
        /// </summary>
        public void LoadPlanData()
        {
            try
            {
                List<PlanInfo> list = null;
                if (list == null || list.Count == 0)
                    using (TableAdapter<PlanInfo> ta = TableAdapter<PlanInfo>.Open())
                        list = ta.Select().Where(Where.Equal("userid", UserInfo.userid)).ToList();
                cbplan.DataSource = list;
                cbplan.DisplayMember = "planname";
                cbplan.ValueMember = "planid";
                cbplan.DropDownHeight = 180;
            }
            catch (Exception ex)
            {
                Logger.Error("LoadPlanData", ex);
            }
        }
        /// <summary>
        /// Units are matched to the plan by its displayed name (cbplan.Text), not by planid. The
        /// unit box shows unitname, and unitid becomes its SelectedValue.
        /// </summary>
        public void LoadUnitData()
        {
            try
            {
                List<UnitInfo> list = null;
                if (list == null || list.Count == 0)
                    using (TableAdapter<UnitInfo> ta = TableAdapter<UnitInfo>.Open())
                        list = ta.Select().Where(Where.And(Where.Equal("userid", UserInfo.userid), Where.Equal("planname", cbplan.Text))).ToList();
                cbunit.DataSource = list;
                cbunit.DisplayMember = "unitname";
                cbunit.ValueMember = "unitid";
                cbunit.DropDownHeight = 180;
            }
            catch (Exception ex)
            {
                Logger.Error("LoadUnitData", ex);
            }
        }

        /// <summary>
        /// Only the checks run on the UI thread. Reading the text, building the request, calling
        /// the service and saving all happen in addThread.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If either box has nothing bound or selected, the method returns quietly without
                // a prompt.
                if (cbplan.SelectedValue == null)
                { return; }
                if (cbunit.SelectedValue == null)
                { return; }
                if (cbplan.SelectedIndex == -1)
                {
                    MessageBox.Show(Properties.Resources.selectPlan, Properties.Resources.Tips);
                    return;
                }
                if (cbunit.SelectedIndex == -1)
                {
                    MessageBox.Show(Properties.Resources.selectunit, Properties.Resources.Tips);
                    return;
                }
                string planid = cbplan.SelectedValue.ToString();
                string unitid = cbunit.SelectedValue.ToString();
                if (SmartPricingUc.wordAndJustList != null)
                {
                    // Counts entries already held for the chosen unit. For example, 5000 existing
                    // entries still pass and 5001 are refused, and the count is shown as the
                    // message caption.
                    int count = SmartPricingUc.wordAndJustList.Count(t => (t.unitid == cbunit.SelectedValue.ToString()));
                    if (count > 5000)
                    {
                        MessageBox.Show(Properties.Resources.MaxKeyWord, count.ToString());
                        return;
                    }
                }
                // keywordCount is refreshed by CountKeyWord on each text change. It counts lines that
                // are not empty after the "\r" characters are removed, so 100 is still allowed and
                // 101 is refused.
                if (keywordCount > 100)
                {
                    MessageBox.Show(Properties.Resources.keywordmax, Properties.Resources.Tips);
                    return;
                }
                // Disabling the panel freezes the text box, both combos and OK while the worker
                // reads them. Every exit path of the worker turns the panel back on through
                // Invoke.
                this.mpnlInput.Enabled = false;
                // Filled inside Invoke callbacks on the UI thread and read later by the worker.
                // Invoke waits for the callback to finish, so every add is done before the count
                // is checked.
                List<WordInfo> addedWords = new List<WordInfo>();
                addThread = new Thread(() =>
                {
                    try
                    {
                        // Quotes are escaped as \" so they stay inside the quoted values. Removing
                        // "\r" lets Windows line breaks split on "\n", and the outer Trim drops
                        // leading and trailing blank lines.
                        string[] keyWordList = mtxtKeywords.Text.Trim().Replace("\r", "").Replace("\"","\\\"").Split('\n');
                        // Builds an object keyed by the original line index, e.g. lines "x","y"
                        // give {"0":"x","1":"y"}. The closing brace is written only by the final
                        // line, so if the last line is blank, keywordsJson is sent without "}" and ends with
                        // a trailing comma.
                        string keywordsJson = "{";
                        for (int i = 0; i < keyWordList.Length; i++)
                        {
                            // A blank interior line is skipped but still uses up its index. For
                            // example, lines "a", "", "b" give keys 0 and 2.
                            if (keyWordList[i].Trim() == "")
                            {
                                this.Invoke(new InvokeHandler(() =>
                                {
                                    this.mpnlInput.Enabled = true;
                                }));
                                continue;
                            }
                            // The two branches differ only in what follows the pair: "," for an
                            // inner line and "}" for the final line.
                            if (i + 1 < keyWordList.Length)
                            {
                                // The limit is 40 bytes in the system default encoding. Under a
                                // two-byte code page that is 20 Chinese or 40 ASCII characters, as
                                // the label says. An escaped quote counts as 2 bytes here because
                                // escaping has already happened.
                                if (Encoding.Default.GetBytes(keyWordList[i]).Length <= 40)
                                {
                                    keywordsJson += string.Format("\"{0}\":\"{1}\"", i, keyWordList[i]) + ",";
                                }
                                else
                                {
                                    MessageBox.Show(string.Format(Properties.Resources.keyWordLength, keyWordList[i]), Properties.Resources.Tips);
                                    this.Invoke(new InvokeHandler(() =>
                                    {
                                        this.mpnlInput.Enabled = true;
                                    }));
                                    return;
                                }
                            }
                            else
                            {
                                if (Encoding.Default.GetBytes(keyWordList[i]).Length <= 40)
                                {
                                    keywordsJson += string.Format("\"{0}\":\"{1}\"", i, keyWordList[i]) + "}";
                                }
                                else
                                {
                                    MessageBox.Show(string.Format(Properties.Resources.keyWordLength, keyWordList[i]), Properties.Resources.Tips);
                                    this.Invoke(new InvokeHandler(() =>
                                    {
                                        this.mpnlInput.Enabled = true;
                                    }));
                                    return;
                                }
                            }
                            // The forbidden-character check runs after the keyword has already
                            // been appended to keywordsJson. That does no harm only because any failure
                            // returns before the request is sent.
                            if (!HasNoForbiddenChar(keyWordList[i]))
                            {
                                MessageBox.Show(string.Format(Properties.Resources.haveSpecial, keyWordList[i]), Properties.Resources.Tips);
                                this.Invoke(new InvokeHandler(() =>
                                {
                                    this.mpnlInput.Enabled = true;
                                }));
                                return;
                            }
                        }

                        // This blocking call runs on the worker, so the form stays responsive.
                        // reply.data holds the words the service created, and a null or empty
                        // reply is reported as failure.
                        AddKeyWorkModel reply = spider.AddKeyword(planid, unitid, keywordsJson);
                        if (reply == null || (reply != null && reply.data.Count() == 0))
                        {
                            MessageBox.Show(Properties.Resources.addWordFail, Properties.Resources.Tips);
                            this.Invoke(new InvokeHandler(() =>
                            {
                                this.mpnlInput.Enabled = true;
                            }));
                            return;
                        }
                        foreach (var item in reply.data)
                        {
                            // A returned word that already exists in wordList for this unit is
                            // skipped, so it is neither duplicated in the lists nor saved again.
                            if (SmartPricingUc.wordList.FirstOrDefault(t => t.showword == item.showword && t.unitid == unitid) != null)
                            {
                                this.Invoke(new InvokeHandler(() =>
                                {
                                    this.mpnlInput.Enabled = true;
                                }));
                                continue;
                            }
                            // This runs through Invoke because it reads the combos' current
                            // selection and changes the shared static lists.
                            this.Invoke(new InvokeHandler(() =>
                            {
                                UnitInfo unitInfo = (UnitInfo)this.cbunit.SelectedItem;
                                WordInfo word = new WordInfo();
                                word.wmatch = "15";
                                // The escaping is undone first, then every remaining quote is
                                // dropped, so a keyword typed as a"b is stored as ab.
                                word.showword = item.showword.Replace("\\\"", "\"").Replace("\"", "");
                                word.planname = cbplan.Text;
                                word.unitname = cbunit.Text;
                                word.planid = cbplan.SelectedValue.ToString();
                                word.unitid = cbunit.SelectedValue.ToString();
                                word.Userid = UserInfo.userid;
                                // A new word starts with its unit's bid, taken from the selected
                                // UnitInfo.
                                word.unitbid = word.bid = unitInfo.unitbid.ToString();
                                word.wordstat = "5";
                                word.winfoid = item.winfoid;
                                word.wordid = item.wordid;
                                word.showqstat = "11";
                                word.clks = "0";
                                word.Updatetime = DateTime.Now;
                                addedWords.Add(word);
                                SmartPricingUc.wordList.Add(word);
                                WordAndJustment waj = new WordAndJustment();
                                waj.wmatch = "15";
                                waj.newwmatch = "广泛";
                                waj.showword = item.showword.Replace("\\\"", "\"").Replace("\"", "");
                                waj.planname = cbplan.Text;
                                waj.unitname = cbunit.Text;
                                waj.planid = cbplan.SelectedValue.ToString();
                                waj.unitid = cbunit.SelectedValue.ToString();
                                waj.Userid = UserInfo.userid;
                                waj.newbid = waj.unitbid = waj.bid = unitInfo.unitbid.ToString();
                                waj.wordstat = "5";
                                waj.newwordstat = "审核中";
                                waj.winfoid = item.winfoid;
                                waj.wordid = item.wordid;
                                waj.Updatetime = DateTime.Now;
                                waj.showqstat = "11";
                                waj.newshowqstat = "一绿星";
                                waj.clks = "0";
                                // The new entry is placed at the front. tempList gets it too only
                                // if it already holds an entry with the same plan name.
                                SmartPricingUc.wordAndJustList.Insert(0, waj);
                                if (SmartPricingUc.tempList.FirstOrDefault(t => t.planname == waj.planname) != null)
                                {
                                    SmartPricingUc.tempList.Insert(0, waj);
                                }
                            }));

                        }
                        // Saving and refreshing happen only when at least one new word came back.
                        // If every returned word already existed, no message is shown and the form
                        // just closes.
                        if (addedWords.Count > 0)
                        {
                            using (TableAdapter<WordInfo> ta = TableAdapter<WordInfo>.Open())
                            {
                                ta.InsertBatch(addedWords);
                                spu.LoadToolBoxData(true, false, false);
                            }
                            // keyWordList.Count() includes blank interior lines. For example,
                            // three lines with one blank give 3, while at most 2 can be added, so
                            // the second message is shown.
                            if (addedWords.Count == keyWordList.Count())
                            {
                                MessageBox.Show(Properties.Resources.addWordSuccess, Properties.Resources.Tips);
                            }
                            else
                            {
                                MessageBox.Show(Properties.Resources.addWordFail1, Properties.Resources.Tips);
                            }
                        }
                        // Invoke needs a window handle, so the final re-enable and close are
                        // skipped if the form's handle no longer exists.
                        if (this.IsHandleCreated)
                        {                            
                            this.Invoke(new InvokeHandler(() =>
                            {
                                this.mpnlInput.Enabled = true;
                                this.Close();
                            }));
                        }
                    }
                    catch (Exception ex)
                    {

                        // Any exception in the worker ends up here. The panel is re-enabled only
                        // if the form still has a handle, and the failure is always reported.
                        Logger.Error("btnOK_Click", ex);
                        if (this.IsHandleCreated)
                        {
                            this.Invoke(new InvokeHandler(() =>
                            {
                                this.mpnlInput.Enabled = true;
                            }));
                        }
                        MessageBox.Show(Properties.Resources.addWordFail, Properties.Resources.Tips);
                    }
                });
                addThread.Start();
            }
            catch (Exception ex)
            {
                // This catch covers only the checks on the UI thread and the thread start. Errors
                // inside the worker are handled in its own catch.
                Logger.Error("btnOK_Click", ex);
                MessageBox.Show(Properties.Resources.addWordFail, Properties.Resources.Tips); 
            }
        }
        /// <summary>
        /// 单词变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Inputs_TextChanged(object sender, EventArgs e)
        {
            // Shared by the text box and both combos. It recounts first, then enables OK only when
            // all three show text.
            try
            {
                CountKeyWord();
                if (mtxtKeywords.Text == "" || cbplan.Text == "" || cbunit.Text == "")
                {
                    btnOK.Enabled = false;
                }
                else
                {
                    btnOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Inputs_TextChanged", ex);
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for a choice the user makes, so rebinding plans from
        /// code does not reload the units.
        /// </summary>
        private void cbplan_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                LoadUnitData();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// Disposes the form right after the base close handling has run.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try
            {
                base.OnFormClosed(e);
                this.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        #region 统计关键词
        private void CountKeyWord()
        {
            // The count includes lines made only of spaces. For example, "a", " ", "b" counts 3,
            // while the worker skips the spaces-only line, so the limit can be hit with fewer
            // keywords than shown.
            string[] keyWordListAll = mtxtKeywords.Text.Trim().Replace("\r", "").Split('\n');
            keywordCount = (from x in keyWordListAll where !string.IsNullOrEmpty(x) select x).Count();

            // Reads the label's own text, not the count. Because the label starts as "0/100" and
            // is never blank afterward, keywordCount is always the value shown.
            lbCount.Text = lbCount.Text.Trim() == "" ? "0/100" : keywordCount + "/100";
        }
        #endregion
        #region 监测是否包含禁用字符
        /// <summary>
        /// 监测是否包含禁用字符
        /// </summary>
        /// <param name="keyWord"></param>
        /// <returns></returns>
        private bool HasNoForbiddenChar(string keyWord)
        {
            // The list holds both ASCII symbols and the full-width ！ and ￥.
            char[] forbiddenChars = new char[] { '~', '`', '!', '！', '@', '#', '￥', '&', '^', '$' };
            for (int i = 0; i < forbiddenChars.Length; i++)
            {
                // Returns false as soon as any listed character is found. The method returns true
                // only when none appear.
                if (keyWord.Contains(forbiddenChars[i]))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

    }

}
