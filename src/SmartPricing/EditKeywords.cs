/*
 * Edits one or more keywords on the remote account from a small dialog, then mirrors the change
 * into the shared grid lists and the local store. The constructor pre-fills the pause and match
 * boxes only when a single keyword is being edited. mbtnOK_Click checks the bid and URL, then
 * starts a worker thread. That thread calls the spider, and for each checked row of the owner's
 * grid it marshals back to the UI thread to update SmartPricingUc.tempList,
 * SmartPricingUc.wordAndJustList and wordList, and writes the row through a table adapter. UrlSub
 * and IsUserInfoUrl limit the landing URL to the domain of UserInfo.siteurl when one is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using BaiduHelperV2.Spider;
using BaiduHelperV2.Common;
using MetroFramework.Forms;
using log4net;

namespace BaiduHelperV2.SmartPricing
{
    public partial class EditKeywords : MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EditKeywords));
        BaiduSpider spider = BaiduSpider.GetInstance();
        /// <summary>
        /// Passed unchanged to MODKeywordSuccess as the ids to modify; keywordIdList is only used
        /// by the constructor to decide whether to pre-fill.
        /// </summary>
        private string keywordIds;
        private string showKeyword;
        private List<string> keywordIdList;
        /// <summary>
        /// Entries found here are changed in place after a successful save and then persisted
        /// through the adapter.
        /// </summary>
        private List<BdCore.Model.WordInfo> wordList;
        SmartPricingUc spu;

        /// <summary>
        /// Holds the worker started by the latest OK click; each click starts a new thread and
        /// replaces this reference.
        /// </summary>
        System.Threading.Thread saveThread;
        /// <summary>
        /// This constructor does not call LoadComboboxData, so the match box keeps the designer's
        /// plain items with no ID mapping behind them.
        /// </summary>
        public EditKeywords()
        {
            InitializeComponent();
            this.mbtnCancel.Click += new EventHandler(this.mbtnCancel_Click);
        }
        public EditKeywords(string _keywordIds, string _showKeyword, List<string> _keywordIdList, List<BdCore.Model.WordInfo> _wordList, SmartPricingUc _spu)
        {
            InitializeComponent();

            BdCore.Model.WordInfo wordInfo = null;
            // Pre-filling only makes sense for exactly one id; with several ids the boxes fall
            // back to the defaults below.
            if (_wordList != null && _keywordIdList != null && _keywordIdList.Count == 1)
            {
                wordInfo = _wordList.FirstOrDefault(t => t.winfoid == _keywordIdList[0]);
            }

            spu = _spu;
            wordList = _wordList;
            keywordIds = _keywordIds;
            showKeyword = _showKeyword;
            keywordIdList = _keywordIdList;
            LoadComboboxData();
            // The stored pause state is used directly as an item index, so "0" selects the first
            // designer item and "1" the second.
            this.mcbbPausestat.SelectedIndex = wordInfo == null ? 0 : Convert.ToInt32(wordInfo.pausestat);
            // 15 is the ID of the first row built by LoadComboboxData; a stored wmatch selects a
            // row only if it is one of 15, 31 or 63.
            this.mcbbWmatch.SelectedValue = wordInfo == null ? 15 : Convert.ToInt32(wordInfo.wmatch);
            this.mbtnCancel.Click +=new EventHandler(this.mbtnCancel_Click);

            //出价框限制输入两位小数金额
            mtxtBid.KeyPress += (s, e) => {
                try
                {
                    // Exceptions from the key filter are only logged, so a bad keystroke never
                    // reaches the user.
                    PriceMargin.KeyPressMethod(e, mtxtBid);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            };
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadComboboxData()
        {
            try
            {
                // The ID column holds the numeric match codes; because ValueMember is "ID",
                // SelectedValue later yields 15, 31 or 63, and that value is what the OK click
                // sends.
                DataTable dt = new DataTable();
                dt.Columns.Add("ID", typeof(int));
                dt.Columns.Add("Wmatch");
                DataRow dr = dt.NewRow();
                dr[0] = 15;
                dr[1] = "广泛";
                dt.Rows.Add(dr);
                DataRow dr2 = dt.NewRow();
                dr2[0] = 31;
                dr2[1] = "短语";
                dt.Rows.Add(dr2);
                DataRow dr3 = dt.NewRow();
                dr3[0] = 63;
                dr3[1] = "精确";
                dt.Rows.Add(dr3);
                mcbbWmatch.DataSource = dt;
                mcbbWmatch.DisplayMember = "Wmatch";
                mcbbWmatch.ValueMember = "ID";

                // Starts on code 15, the first row; the constructor may override this with the
                // stored value.
                this.mcbbWmatch.SelectedValue = 15;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends the index as text, so the first item gives "0" and the second "1".
                string stat = mcbbPausestat.SelectedIndex.ToString();
                string bid = mtxtBid.Text;
                // Sends the numeric match code as text, for example "31" for the second row.
                string match = this.mcbbWmatch.SelectedValue.ToString();
                string url = mtxtWurl.Text;

                // An empty bid is allowed and leaves the bid unchanged; otherwise it must lie
                // within 0.2 to 999.99 inclusive. Text that double.Parse rejects throws, and the
                // catch below logs it and shows the failure message.
                if (!string.IsNullOrEmpty(bid))
                {
                    //出价验证是否在指定范围内
                    if (double.Parse(this.mtxtBid.Text) < 0.2)
                    {
                        MessageBox.Show(Properties.Resources.argUntiPrice, Properties.Resources.Tips);
                        return;
                    }
                    if (double.Parse(this.mtxtBid.Text) > 999.99)
                    {
                        MessageBox.Show(Properties.Resources.maxMoney, Properties.Resources.Tips);
                        return;
                    }
                }

                //验证首级域名
                if (!string.IsNullOrEmpty(this.mtxtWurl.Text))
                {
                    //如果是url地址
                    if (!IsUrl(this.mtxtWurl.Text))
                    {
                        // IsUrl has already shown its own message, so the handler simply stops
                        // here.
                        return;
                    }

                    //是服务器中的url地址
                    if (!string.IsNullOrEmpty(UserInfo.siteurl)) {
                        // When a site URL is configured, the landing URL must share its domain as
                        // computed by UrlSub.
                        if (!IsUserInfoUrl(mtxtWurl.Text)) {
                            return;
                        }
                    }
                }

                // Network and store work run off the UI thread. The surrounding try only covers
                // building and starting this thread, not exceptions thrown inside it.
                saveThread = new System.Threading.Thread(() =>
                {
                    // Invoke waits until the UI thread has run the delegate, so the panel is
                    // disabled before the remote call starts, which blocks edits and a second
                    // click.
                    this.Invoke(new InvokeHandler(() =>
                    {
                        mbtnOK.Text = "保存中";
                        mpnlEdit.Enabled = false;
                    }));
                    // A null result and a result with a null listkeyword are both treated as
                    // failure; in each case the button and panel are restored.
                    BdCore.Model.KeyWordModel kwm = spider.MODKeywordSuccess(keywordIds, stat, bid, match, url);
                    if (kwm != null)
                    {
                        List<BdCore.Model.KeyWordData> kwdList = kwm.listkeyword;
                        if (kwdList == null)
                        {
                            MessageBox.Show(Properties.Resources.updateWordFail, Properties.Resources.Tips);
                            this.Invoke(new InvokeHandler(() =>
                            {
                                mbtnOK.Text = "确定";
                                mpnlEdit.Enabled = true;
                            }));
                            return;
                        }
                        // A single adapter serves all rows and is disposed once the loop ends.
                        using (var adapter = BdCore.Core.TableAdapter<BdCore.Model.WordInfo>.Open())
                        {
                            // Selects the checked rows, meaning those whose first cell's value
                            // reads "true" in any letter case.
                            var list = from DataGridViewRow x in spu.dgvKeywordMng.Rows
                                       where x.Cells[0].Value != null && x.Cells[0].Value.ToString().ToLower() == "true"
                                       select x;
                            foreach (DataGridViewRow item in list)
                            {
                                // The grid row position is used as an index into
                                // SmartPricingUc.tempList, which relies on the grid showing that
                                // list in the same order.
                                int rowIndex = spu.dgvKeywordMng.Rows.IndexOf(item);
                                // Finds the matching local word for the current user; this is the
                                // object updated and persisted further down.
                                BdCore.Model.WordInfo wi = this.wordList.FirstOrDefault(t => t.Userid == UserInfo.userid && t.winfoid == SmartPricingUc.tempList[rowIndex].winfoid);

                                // Rows with no matching entry in the response are skipped, so
                                // keywords the server no longer returns are left untouched.
                                BdCore.Model.KeyWordData kwd = kwdList.FirstOrDefault(t => t.wordid == SmartPricingUc.tempList[rowIndex].winfoid);
                                if (kwd != null)//兼容关键词可能在百度后台被删除的情况
                                {
                                    // Runs on the UI thread because it reads the form's controls
                                    // and changes lists that the grid displays.
                                    MethodInvoker method = new MethodInvoker(delegate()
                                    {
                                        #region 修改SmartPricingUc内的queryData集合和wordAndJustList集合
                                        //文本框内容不为空才修改
                                        if (!string.IsNullOrEmpty(mtxtBid.Text))
                                        {
                                            // The bid is only copied when one was entered, and it
                                            // sets both bid and newbid so the two stay equal.
                                            SmartPricingUc.tempList[rowIndex].newbid = SmartPricingUc.tempList[rowIndex].bid = mtxtBid.Text;
                                        }
                                        // The numeric code goes to wmatch, falling back to "15"
                                        // when nothing is selected, while newwmatch receives the
                                        // shown name.
                                        SmartPricingUc.tempList[rowIndex].wmatch = mcbbWmatch.SelectedValue == null ? "15" : mcbbWmatch.SelectedValue.ToString();
                                        SmartPricingUc.tempList[rowIndex].newwmatch = this.mcbbWmatch.Text;
                                        SmartPricingUc.tempList[rowIndex].pausestat = this.mcbbPausestat.SelectedIndex.ToString();
                                        SmartPricingUc.tempList[rowIndex].wurl = this.mtxtWurl.Text;
                                        // activestat and wordstat come from the server response
                                        // rather than from the form.
                                        SmartPricingUc.tempList[rowIndex].activestat = kwd.activestat;
                                        SmartPricingUc.tempList[rowIndex].wordstat = kwd.wordstat;
                                        SmartPricingUc.tempList[rowIndex].Updatetime = DateTime.Now;
                                        // Turns the status code into its display text; codes that
                                        // are not listed leave newwordstat as it was.
                                        switch (kwd.wordstat)
                                        {
                                            case "0":
                                                SmartPricingUc.tempList[rowIndex].newwordstat = "有效";
                                                break;
                                            case "1":
                                                SmartPricingUc.tempList[rowIndex].newwordstat = "暂停推广";
                                                break;
                                            case "2":
                                                SmartPricingUc.tempList[rowIndex].newwordstat = "不宜推广";
                                                break;
                                            case "3":
                                                SmartPricingUc.tempList[rowIndex].newwordstat = "搜索无效";
                                                break;
                                            case "4":
                                                SmartPricingUc.tempList[rowIndex].newwordstat = "待激活";
                                                break;
                                            case "5":
                                                SmartPricingUc.tempList[rowIndex].newwordstat = "审核中";
                                                break;
                                            case "6":
                                                SmartPricingUc.tempList[rowIndex].newwordstat = "搜索量过低";
                                                break;
                                            case "7":
                                                SmartPricingUc.tempList[rowIndex].newwordstat = "部分无效";
                                                break;
                                            case "13":
                                                SmartPricingUc.tempList[rowIndex].newwordstat = "计算机搜索无效";
                                                break;
                                            case "14":
                                                SmartPricingUc.tempList[rowIndex].newwordstat = "移动搜索无效";
                                                break;
                                        }

                                        // Signals the change for this index so views bound to the
                                        // list show the edited entry.
                                        SmartPricingUc.tempList.ResetItem(rowIndex);

                                        // The matching entry is replaced with the same tempList
                                        // object, so both lists then share one instance.
                                        BdCore.Model.WordAndJustment justEntry = SmartPricingUc.wordAndJustList.FirstOrDefault(t => t.winfoid == SmartPricingUc.tempList[rowIndex].winfoid);
                                        if (justEntry != null)
                                        {
                                            int index = SmartPricingUc.wordAndJustList.IndexOf(justEntry);
                                            SmartPricingUc.wordAndJustList[index] = SmartPricingUc.tempList[rowIndex];
                                            SmartPricingUc.wordAndJustList.ResetItem(index);
                                        }
                                        #endregion
                                        #region 修改关键词列表wordList
                                        if (!string.IsNullOrEmpty(mtxtBid.Text))
                                        {
                                            wi.bid = mtxtBid.Text;
                                        }
                                        // Mirrors the values written to tempList above, using the
                                        // same "15" fallback, before CreateUpdate saves the word.
                                        wi.wmatch = mcbbWmatch.SelectedValue == null ? "15" : mcbbWmatch.SelectedValue.ToString();
                                        wi.pausestat = mcbbPausestat.SelectedIndex.ToString();
                                        wi.wurl = mtxtWurl.Text;
                                        wi.activestat = kwd.activestat;
                                        wi.wordstat = kwd.wordstat;
                                        wi.Updatetime = DateTime.Now;
                                        adapter.CreateUpdate(wi);
                                        #endregion
                                    });
                                    // Invoke blocks for each row, so the rows are applied one at a
                                    // time and in order.
                                    this.Invoke(method);
                                }
                            }
                        }
                        // Runs after the loop even when no checked row matched the response, then
                        // closes the dialog on the UI thread.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            MessageBox.Show(Properties.Resources.updateWordSuccess, Properties.Resources.Tips);
                            this.Close();
                        }));
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.updateWordFail, Properties.Resources.Tips);
                        this.Invoke(new InvokeHandler(() =>
                        {
                            mbtnOK.Text = "确定";
                            mpnlEdit.Enabled = true;
                        }));
                    }
                });
                saveThread.Start();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                MessageBox.Show(Properties.Resources.updateWordFail, Properties.Resources.Tips);
            }
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 验证URL格式
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool IsUrl(string url)
        {
            bool flag = false;
            string strRegex = @"([\w-]+\.)+[\w-]+(\/[\w- .\/?%&=]*)?";
            Regex re = new Regex(strRegex);
            if (re.IsMatch(url))
            {
                flag = true;
            }
            else
            {
                MessageBox.Show(Properties.Resources.isurl, Properties.Resources.Tips);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 域名子串提取
        /// </summary>
        /// <returns></returns>
        public string UrlSub(string url)
        {
            //截取域名，“.com”、“.cn”、“.com.cn”
            if (!string.IsNullOrEmpty(url))
            {
                string newUrl = "";
                //截取域名，是的截取的域名包含xx.com
                url = url.Substring(0, url.IndexOf("/") == -1 ? url.Length : url.IndexOf("/"));
                var index = url.LastIndexOf(".");
                //没有域名返回空串
                if (index == -1)
                    return "";
                int strIndex = 0;
                // Each pass moves strIndex to the next dot that comes before the last one; once it
                // reaches the last such dot, the remaining passes change nothing.
                for (int i = 0; i < url.Length; i++)
                {
                    if (strIndex != -1 && strIndex < index)
                    {
                        var newIndex = 0;
                        newIndex = url.IndexOf(".", strIndex + 1, StringComparison.Ordinal);
                        if (newIndex < index)
                        {
                            strIndex = newIndex;
                        }
                    }
                }
                //如果只有一个域名，从0开始截取，如果有多个域名，从最后一个域名名截取
                if (strIndex == 0)
                {
                    newUrl = url.Substring(strIndex);
                }
                else
                {
                    newUrl = url.Substring(strIndex + 1);
                }
                return newUrl;
            }
            // Null or empty input is returned unchanged.
            return url;
        }

        private bool IsUserInfoUrl(string url) {
            bool flag = false;
            if (!string.IsNullOrEmpty(UserInfo.siteurl)) {
                var siteDomain = UrlSub(UserInfo.siteurl.Replace("https://", "").Replace("http://", ""));
                url = UrlSub(url.ToLower().Replace("https://", "").Replace("http://", ""));
                if (siteDomain == url) {
                    flag = true;
                } else {
                    MessageBox.Show(Properties.Resources.urlNoRight, Properties.Resources.Tips);
                    flag = false;

                }
            }
            return flag;
        }

    }
}
