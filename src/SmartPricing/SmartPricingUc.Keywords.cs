/*
 * Loads, filters and edits the keyword grid of the pricing control. DataBind fills the cached list
 * wordAndJustList from sqlText once, picks rows by plan, search text and advanced filters, and
 * hands them to BindingListAdd, which clears tempList on the UI thread and refills it from the
 * worker thread fillThread. Tool box clicks go through MtoolBoxDataRefresh, which aborts earlier
 * loads and runs LoadToolBoxItem on toolBoxT. The grid's Tag records the selected category and id,
 * and the delete handler reads it. The edit, delete and save handlers act on rows whose first cell
 * reads "true".
 */
using BaiduHelperV2.Common;
using BaiduHelperV2.Migration;
using BdCore.Core;
using BdCore.Extensions;
using BdCore.Model;
using log4net;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BaiduHelperV2.SmartPricing
{
    public partial class SmartPricingUc : UserControl
    {
        /// <summary>
        /// BindingList添加
        /// </summary>
        public void BindingListAdd(List<WordAndJustment> _list)
        {
            try
            {
                // A fill still running from an earlier call is stopped first, so two threads never
                // interleave their items into tempList.
                if (fillThread != null)
                {
                    fillThread.Abort();
                }
                // A null list returns after the abort, so the grid keeps whatever rows the aborted
                // fill had added and the buttons keep their state.
                if (_list == null)
                {
                    return;
                }
                // Invoke waits for the UI thread, so tempList is empty before the new fill thread
                // starts adding to it.
                Invoke(new Action(() =>
                {
                    // mbtnStart reads 开始调价 when no pricing run is active, so Start is enabled only
                    // when rows exist and the control is idle.
                    mbtnStart.Enabled = _list.Count > 0 && mbtnStart.Text == "开始调价";
                    // Stop is the reverse of the idle test: it is enabled only while a run is
                    // active, whatever the row count.
                    mbtnStop.Enabled = mbtnStart.Text != "开始调价";
                    mtoolBox.Enabled = mbtnStart.Text == "开始调价";
                    tempList.Clear();
                }));
                // Each item is added through its own Invoke, so the UI thread handles other
                // messages between rows, and an abort from the next call can leave tempList
                // holding only part of the list.
                fillThread = new Thread(new ThreadStart(() =>
                {
                    try
                    {
                        foreach (var item in _list)
                        {
                            Invoke(new Action(() =>
                            {
                                tempList.Add(item);
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A ThreadAbortException raised by the next call's Abort also lands here
                        // and is logged before the runtime raises it again at the end of the
                        // catch.
                        Logger.Error(ex);
                    }
                }));
                // BindingListAdd returns as soon as the thread starts, so callers continue while
                // rows are still arriving.
                fillThread.Start();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        #region data
        /// <summary>
        /// Rebinds without reloading the tool box's plan, folder and group lists.
        /// </summary>
        public void DataBind(int planId)
        {
            DataBind(planId, false);
        }
        /// <summary>
        /// data
        /// </summary>
        /// <param name="planId"></param>
        public void DataBind(int planId, bool isGetPlanList)
        {
            try
            {
                // DataBind runs on worker threads (LoadToolBoxItem calls it on toolBoxT), so every
                // control access goes through Invoke.
                Invoke(new Action(() =>
                {
                    pbLoading.Visible = true;
                    LoadingControlEnabled(false);
                }));
                // The query runs only when the cache is empty; otherwise every call just refilters
                // the cached rows.
                if (wordAndJustList == null || wordAndJustList.Count == 0)
                {
                    using (TableAdapter<WordInfo>.Open())
                    using (TableAdapter<JustmentBackup>.Open())
                    {
                        wordAndJustList = directSql.ExecuteDataTable(sqlText).DatatableToBindingList<WordAndJustment>();
                    }
                    // wordList is cleared whenever the cache reloads, so GetWordList at the end
                    // reloads it in step with the new rows.
                    wordList = null;
                    // isGetPlanList only has an effect when the cache was actually reloaded.
                    if (isGetPlanList)
                    {
                        // 获取计划、文件夹、分组
                        LoadToolBoxData(true, true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error box appears only when no cached rows exist; a failure that leaves rows
                // already loaded is only logged.
                if (wordAndJustList == null || (wordAndJustList != null && wordAndJustList.Count == 0))
                {
                    MessageBox.Show(Properties.Resources.getDataError, Properties.Resources.Tips);
                }
                Logger.Error(ex);
            }
            try
            {
                // This block runs whether or not the load above failed, and does nothing but
                // restore the controls when the cache is still empty.
                if (wordAndJustList != null && wordAndJustList.Count > 0)
                {
                    var shown = new List<WordAndJustment>();
                    string strSearch = "";
                    // The search text is read on the UI thread and trimmed; an empty result
                    // selects the plan branch below.
                    Invoke(new Action(() =>
                    {
                        strSearch = txtSeach.Text.Trim();
                    }));
                    // With no search text, rows are chosen by plan; with search text, planId and
                    // the plan filter are ignored and the whole cache is searched.
                    if (strSearch == "")
                    {
                        // planId 0 means all plans; cmbPlanFilter then narrows them, index 1
                        // keeping rows with a nonzero ProgramId1, index 2 those with ProgramId1 of
                        // 0, and any other index keeping all.
                        if (planId == 0)
                        {
                            shown = wordAndJustList.ToList();
                            int selectIndex = 0;
                            Invoke(new Action(() =>
                            {
                                selectIndex = cmbPlanFilter.SelectedIndex;
                            }));
                            if (selectIndex == 1)
                            {
                                shown = wordAndJustList.Where(t => t.ProgramId1 != 0).ToList();
                            }
                            else if (selectIndex == 2)
                            {
                                shown = wordAndJustList.Where(t => t.ProgramId1 == 0).ToList();
                            }
                        }
                        else
                        {
                            // planid is held as text, so the id is compared as its string form;
                            // plan 123 matches rows whose planid is "123".
                            shown = wordAndJustList.Where(t => t.planid == planId.ToString()).ToList();
                        }
                    }
                    else
                    {
                        bool exactMatch = false;
                        Invoke(new Action(() =>
                        {
                            exactMatch = ckbAccurate.Checked;
                        }));
                        //精确匹配
                        if (exactMatch)
                        {
                            // Exact matching compares the whole showword, case-sensitively,
                            // against the trimmed box text.
                            shown = wordAndJustList.Where(t => t.showword == txtSeach.Text.Trim()).ToList();   //精确某些关键词是回车进行匹配的
                        } //模糊匹配
                        else
                        {
                            // Fuzzy matching looks for the box text untrimmed as a case-sensitive
                            // substring, so spaces typed around the text stay part of what is
                            // sought.
                            shown = wordAndJustList.Where(t => t.showword.Contains(txtSeach.Text)).ToList();
                        }
                    }
                    // The star, state, match and unit filters apply only while the advanced panel is
                    // expanded. With no star boxes checked, it keeps every keyword whose showqstat
                    // is not "0"; a combo left on its first entry (-1) does not filter.
                    if (mbtnAdvanced.Text.Trim() == collapse)
                    {
                        // Each combo's selected value is compared as text against the row's
                        // wordstat, wmatch or unitid field.
                        string state = "", match = "", unit = "";
                        Invoke(new Action(() =>
                        {
                            state = mcbbStates.SelectedValue.ToString();
                            match = mcbbMatchs.SelectedValue.ToString();
                            unit = mcbbUnits.SelectedValue.ToString();
                        }));
                        // Checked star boxes combine with OR: one star keeps codes 11, 12 and 13,
                        // two stars keep 21 and 23, three stars keep 30. With one and three stars
                        // checked, a row with showqstat "12" stays and one with "21" is dropped.
                        shown = shown.Where(t => (mckbOneStar.Checked && (t.showqstat == "11" || t.showqstat == "12" || t.showqstat == "13"))
                                        || (mckbTwoStar.Checked && (t.showqstat == "21" || t.showqstat == "23"))
                                        || (mckbThreeStar.Checked && t.showqstat == "30")
                                        || (!mckbOneStar.Checked && !mckbTwoStar.Checked && !mckbThreeStar.Checked && t.showqstat != "0")
                                  ).Where(t => (state == "-1" || t.wordstat == state) && (match == "-1" || t.wmatch == match) && (unit == "-1" || t.unitid == unit)).ToList();
                        // After advanced filtering, the tool box selection moves to the first item
                        // of its first category; the inner Invoke already runs on the UI thread,
                        // so it executes directly.
                        Invoke(new Action(() =>
                        {
                            Invoke(new Action(() =>
                            {
                                mtoolBox.SelectedItem = mtoolBox.Categories[0].Items[0];
                            }));
                        }));
                    }
                    // The filtered list replaces the grid's rows through the fill thread described
                    // above.
                    BindingListAdd(shown);
                }
                else if (Cogradient.Cogradient.isFirstOpen)
                {
                    // The flag is cleared before the dialog opens, so it appears once per run of
                    // the program, the first time a load finds no keywords.
                    Cogradient.Cogradient.isFirstOpen = false;
                    // BeginInvoke queues the modal dialog without making this worker thread wait
                    // until it closes.
                    BeginInvoke(new Action(() =>
                    {
                        Cogradient.Cogradient newCogradient = new Cogradient.Cogradient();
                        newCogradient.ShowDialog();
                    }));
                }
                // Controls are restored once the fill thread has been started, not after it
                // finishes adding rows.
                Invoke(new Action(() =>
                {
                    pbLoading.Visible = false;
                    LoadingControlEnabled(true);
                }));
                // The quick pricing keyword list is loaded on the calling thread after the grid
                // work is started.
                GetWordList();
            }
            catch (Exception ex)
            {
                // The failure path still loads the word list and restores the controls, so the
                // page does not stay disabled after an error.
                GetWordList();
                Invoke(new Action(() =>
                {
                    pbLoading.Visible = false;
                    LoadingControlEnabled(true);
                }));
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// 快速调价需要用到关键词列表，所以只请求一次
        /// </summary>
        private static void GetWordList()
        {
            // Loads only when the cache is null or empty, so an account with no keywords queries
            // again on every call. wordList is static and shared by every instance.
            if (wordList == null || wordList.Count == 0)    //快速调价
            {
                using (var tbWord = TableAdapter<WordInfo>.Open())
                {
                    // Only the current user's WordInfo rows are kept.
                    wordList = tbWord.Select().Where(Where.Equal("userid", UserInfo.userid)).ToList();
                }
            }
        }

        /// <summary>
        /// 数据加载期间禁用/启用页面控件
        /// Runs on the UI thread. While the grid loads, the search bar, the selection box and the
        /// buttons that act on the grid rows are disabled. On re-enabling, the buttons that a
        /// pricing run locks (PricingControlEnabled) stay disabled while a run is active, that is
        /// while mbtnStart does not read 开始调价. mbtnStart, mbtnStop and the tool box are left to
        /// BindingListAdd and SelectGroup, which set them from the rows loaded.
        /// </summary>
        /// <param name="isEnabled">false before loading, true after</param>
        private void LoadingControlEnabled(bool isEnabled)
        {
            try
            {
                bool idle = mbtnStart.Text == "开始调价";
                cmbPlanFilter.Enabled = isEnabled;
                txtSeach.Enabled = isEnabled;
                ckbAccurate.Enabled = isEnabled;
                mbtnAdvanced.Enabled = isEnabled;
                mtcbAll.Enabled = isEnabled;
                btnSeach.Enabled = isEnabled && idle;
                mbtnSetPricePlan.Enabled = isEnabled && idle;
                mbtnOneKeyPlanSet.Enabled = isEnabled && idle;
                mbtnSaveGroup.Enabled = isEnabled && idle;
                mbtnUpLoadSet.Enabled = isEnabled && idle;
                mbtnDownLoadSet.Enabled = isEnabled && idle;
                mbtnMore.Enabled = isEnabled && idle;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        #endregion

        private void mbtnShowLeftMenu_Click(object sender, EventArgs e)
        {
            // The button text holds the state: the panel collapses when the text reads 隐藏侧边栏, and
            // the text is flipped only afterwards, so the test sees the old value.
            splitCtLeftRight.Panel1Collapsed = mbtnShowLeftMenu.Text == "隐藏侧边栏";
            mbtnShowLeftMenu.Text = mbtnShowLeftMenu.Text == "显示侧边栏" ? "隐藏侧边栏" : "显示侧边栏";
        }
        private void mbtnMore_Click(object sender, EventArgs e)
        {
            // The context menu opens at the cursor, converted from screen to this control's
            // coordinates.
            ctmsMore.Show(this, PointToClient(Control.MousePosition));

        }

        private void tsmAddKeyword_Click(object sender, EventArgs e)
        {
            // One AddKeyword form is reused across clicks and is built again only before first use
            // or after it has been disposed.
            if (addKeywordForm == null || addKeywordForm.IsDisposed)
            {
                addKeywordForm = new SpreadCenter.AddKeyword(this);
            }
            addKeywordForm.ShowDialog();
        }

        private void tsmEditKeyword_Click(object sender, EventArgs e)
        {
            try
            {
                // The editor receives wordList, so it is loaded before the selection is read.
                GetWordList();
                List<string> winfoidList = new List<string>();
                List<string> showwords = new List<string>();

                // A row counts as selected when its first cell's text is "true" in any case; the
                // query is lazy, so each Count call below walks the grid rows again.
                var selectRows = dgvKeywordMng.Rows.OfType<DataGridViewRow>()
                                  .Where(x => x.Cells[0].Value != null && x.Cells[0].Value.ToString().ToLower() == "true");
                if (selectRows.Count() == 0)
                {
                    MessageBox.Show(Properties.Resources.notselectKeyword, Properties.Resources.Tips);
                    return;
                }
                else if (selectRows.Count() > 100)
                {
                    MessageBox.Show(string.Format(Properties.Resources.selectMax, "关键词"), Properties.Resources.Tips);
                    return;
                }
                if (selectRows.Count() > 0)
                {
                    foreach (DataGridViewRow dataGridViewRow in selectRows)
                    {
                        string winfoIdValue = dataGridViewRow.Cells["winfoid"].Value.ToString();
                        string wordValue = dataGridViewRow.Cells["showword"].Value.ToString();
                        winfoidList.Add(winfoIdValue);
                        showwords.Add(wordValue);
                    }
                }
                // The ids are quoted and comma-joined, the words only joined: ids 11 and 22 with
                // words a and b give "11","22" (each id in double quotes) and a,b, with no
                // trailing comma after the last.
                string quotedWinfoids = "";
                string joinedWords = "";
                for (int i = 0; i < winfoidList.Count; i++)
                {
                    if (i + 1 < winfoidList.Count)
                    {
                        quotedWinfoids += string.Format("\"{0}\"", winfoidList[i]) + ",";
                        joinedWords += showwords[i] + ",";
                    }
                    else
                    {
                        quotedWinfoids += string.Format("\"{0}\"", winfoidList[i]);
                        joinedWords += showwords[i];
                    }
                }
                // The editor gets both joined strings, the raw id list and the cached keyword
                // list, plus this control.
                EditKeywords newEdit = new EditKeywords(quotedWinfoids, joinedWords, winfoidList, wordList, this);
                newEdit.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void tsmDeleteKeyword_Click(object sender, EventArgs e)
        {
            try
            {
                // These flags record which kind of source lost keywords, so only those tool box
                // sections are reloaded afterwards.
                bool planKeyword = false;
                bool folderKeyword = false;
                bool groupKeyword = false;
                string strWordId = "";
                var selectRows = dgvKeywordMng.Rows.OfType<DataGridViewRow>()
                .Where(x => x.Cells[0].Value != null && x.Cells[0].Value.ToString().ToLower() == "true");
                if (selectRows.Count() == 0)
                {
                    MessageBox.Show(Properties.Resources.notselectKeyword, Properties.Resources.Tips);
                    return;
                }
                else if (selectRows.Count() > 100)
                {
                    MessageBox.Show(string.Format(Properties.Resources.selectMax, "关键词"), Properties.Resources.Tips);
                    return;
                }
                // At 50 or more rows the confirmation uses a warning icon and caption instead of
                // the plain tip.
                MessageBoxIcon icon = selectRows.Count() >= 50 ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
                string caption = selectRows.Count() >= 50 ? Properties.Resources.warning : Properties.Resources.Tips;
                DialogResult answer = MessageBox.Show(string.Format(Properties.Resources.yesKeyWord, selectRows.Count()), caption, MessageBoxButtons.YesNo, icon);
                if (answer == DialogResult.Yes)
                {
                    using (TableAdapter<WordInfo> tbWord = TableAdapter<WordInfo>.Open())
                    {
                        List<string> winfoidList = selectRows.Select(dataGridViewRow => dataGridViewRow.Cells["winfoid"].Value.ToString()).ToList();
                        foreach (string keywordId in winfoidList)
                        {
                            string tableName = "";
                            int sourceId = 0;
                            // A grid with no Tag, set before any tool box item has been loaded, is
                            // treated as showing account keywords.
                            if (dgvKeywordMng.Tag != null)
                            {
                                string[] tagParts = dgvKeywordMng.Tag.ToString().Split(',');
                                tableName = tagParts.Count() > 0 ? tagParts[0] : "";
                                // The Tag is written as "name,id", for example "分组管理,7", giving
                                // tableName "分组管理" and sourceId 7. A Tag without a comma makes
                                // tagParts[1] throw, and the outer catch then logs the error and
                                // stops the delete part-way.
                                sourceId = tagParts.Count() > 0 ? Convert.ToInt32(tagParts[1]) : 0;
                            }
                            else
                            {
                                planKeyword = true;
                            }
                            // Once planKeyword is set it stays set for the rest of the loop. The
                            // keyword is deleted from WordInfo for this user and dropped from both
                            // caches, and its id is appended to strWordId, giving for example
                            // "11,22," after two deletes.
                            if (planKeyword || tableName == "用户账户")
                            {
                                planKeyword = true;
                                tbWord.Delete(Where.And(Where.Equal("winfoid", keywordId), Where.Equal("Userid", UserInfo.userid)));
                                strWordId = strWordId + keywordId + ",";
                                wordList.RemoveAll(t => t.winfoid == keywordId);
                                // First needs the keyword to be present in wordAndJustList; an
                                // absent one throws into the outer catch and ends the loop there.
                                wordAndJustList.Remove(wordAndJustList.Where(t => t.winfoid == keywordId).First());
                            }
                            else if (tableName == "监控文件夹")
                            {
                                folderKeyword = true;
                                // The folder's stored count is set to tempList.Count - 1, the grid
                                // count before this row leaves below: with 5 rows shown the first
                                // delete writes 4, the next writes 3.
                                directSql.Execute(string.Format("delete from Moniwords where Folderid='{0}' and Winfoid='{1}' and Userid={2}", sourceId, keywordId.Replace("'", "''"), UserInfo.userid));
                                directSql.Execute(string.Format("update Monifolders set Moniwordcount={0} where Folderid='{1}' ", tempList.Count - 1, sourceId));
                            }
                            else if (tableName == "分组管理")
                            {
                                groupKeyword = true;
                                // Group deletes follow the same pattern, removing the detail link
                                // and writing the grid count minus one as the group's
                                // KeywordCount.
                                directSql.Execute(string.Format("delete from JustmentGroupDetails where GroupId='{0}' and Winfoid='{1}'", sourceId, keywordId.Replace("'", "''")));
                                directSql.Execute(string.Format("update JustmentGroup set KeywordCount={0} where GroupId={1}", tempList.Count - 1, sourceId));
                            }
                            // The grid's row leaves with its item in tempList, only after the database
                            // delete, so a failed delete leaves the row visible and still checked.
                            var dataGridViewRow = selectRows.FirstOrDefault(x => x.Cells["winfoid"].Value.ToString() == keywordId);
                            tempList.Remove((WordAndJustment)dataGridViewRow.DataBoundItem);
                        }
                    }
                    // Only sections that lost keywords are reloaded. The extension record thread
                    // receives strWordId, which holds only ids deleted from account plans and is
                    // empty when only folder or group links were removed.
                    if (planKeyword || folderKeyword || groupKeyword)
                    {
                        // 获取计划、文件夹、分组
                        LoadToolBoxData(planKeyword, folderKeyword, groupKeyword);
                        //插入扩词记录
                        new Thread(new ThreadStart(() =>
                        {
                            new ExTableSync().InDeleteExtendRecord(strWordId);
                        })).Start();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 删除组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmDeleteGroup_Click(object sender, EventArgs e)
        {
            //拿到删除的对象
            MetroToolBoxItem item = this.mtoolBox.SelectedItem;
            // Nothing selected in the tool box shows the same prompt as a non-group item.
            if (item == null)
            {
                MessageBox.Show(Properties.Resources.selectGroup, Properties.Resources.Tips);
                return;
            }
            // Only items under the 分组管理 category can be deleted here.
            if (item.Parent.Name == "分组管理")
            {
                DialogResult rs = MessageBox.Show(Properties.Resources.yesDelGroup, Properties.Resources.Tips, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (rs == DialogResult.OK)
                {
                    using (var tbJustmentGroup = TableAdapter<JustmentGroup>.Open())
                    {
                        // The group row and all its detail rows are removed by GroupId, each
                        // through its own adapter.
                        tbJustmentGroup.Delete(Where.Equal("GroupId", item.SelectValue.ToString()));
                    }
                    using (var tbJustmentGroupDetails = TableAdapter<JustmentGroupDetails>.Open())
                    {
                        tbJustmentGroupDetails.Delete(Where.Equal("GroupId", item.SelectValue.ToString()));
                    }
                    //删除MetroToolBoxItem
                    this.mtoolBox.Categories["分组管理"].Items.Remove(item);
                    // The first remaining group is shown next; its caption carries the count, so
                    // "促销[12]" becomes "促销" by cutting at the first '['.
                    if (mtoolBox.Categories["分组管理"].Items.Count > 0)
                    {
                        MetroToolBoxItem selectItem = mtoolBox.Categories["分组管理"].Items[0];     //第一个分组
                        string itemName = selectItem.Name;
                        if (selectItem.Name.Contains("["))
                        {
                            int index = selectItem.Name.IndexOf('[');
                            itemName = itemName.Remove(index);
                        }
                        // 更新组信息数量
                        this.SelectGroup(selectItem, itemName);
                        // SelectGroup disables the controls while it loads, so they are enabled
                        // again here.
                        LoadingControlEnabled(true);
                    }
                    else
                    {
                        // With no group left, the grid is emptied while its Tag still names the
                        // deleted group.
                        tempList.Clear();
                    }
                }

            }
            else
            {
                MessageBox.Show(Properties.Resources.selectGroup, Properties.Resources.Tips);
            }
        }
        /// <summary>
        ///处理MtoolBoxItem点击
        /// </summary>
        /// <param name="isUserClick">是否为用户点击</param>
        public void MtoolBoxDataRefresh(bool isUserClick)
        {
            try
            {
                //拿到点击的对象   
                MetroToolBoxItem boxItem = this.mtoolBox.SelectedItem;
                // With nothing selected, the grid is rebound to the plan of the first cached row,
                // or to all plans (0) when the cache is empty.
                if (boxItem == null)
                {
                    DataBind(Convert.ToInt32(wordAndJustList == null || wordAndJustList.FirstOrDefault() == null ? "0" : wordAndJustList.FirstOrDefault().planid));
                    return;
                }
                // The count suffix is cut at the last '[', so "name[12]" becomes "name".
                string itemName = boxItem.Name;
                if (boxItem.Name.Contains("["))
                {
                    int index = boxItem.Name.LastIndexOf('[');
                    itemName = itemName.Remove(index);
                }
                //判断值
                if (isUserClick)
                {
                    if (boxItem.Parent.Name == "用户账户")
                    {
                        string[] tagIds = dgvKeywordMng.Tag != null ? dgvKeywordMng.Tag.ToString().Split(',') : null;
                        int keywordCount = 0;
                        if (tagIds != null)
                        {
                            // keywordCount is filled only when the clicked plan is the one the
                            // grid's Tag already names.
                            if (boxItem.SelectValue == tagIds[1])
                            {
                                keywordCount = wordAndJustList.Where(t => t.planid == boxItem.SelectValue.ToString()).Count();
                            }
                        }
                        // An account click is skipped when the same item, or the same plan, is
                        // already shown with every cached row loaded: a plan with 30 cached rows
                        // and 30 grid rows returns, while 12 grid rows from an aborted fill
                        // reload.
                        if ((shownItemName == itemName || keywordCount > 0) && keywordCount == tempList.Count)
                        {
                            return;
                        }
                    }
                    else if (boxItem.Parent.Name == "分组管理")
                    {
                        // Group clicks are skipped by name alone, whatever the grid holds.
                        if (shownItemName == itemName)
                        {
                            return;
                        }
                    }
                }
                // The name is recorded before the load starts, so a repeated click during the load
                // is treated as already shown.
                shownItemName = itemName;
                // Both earlier threads are aborted, so only the latest click fills the grid.
                if (toolBoxT != null)
                {
                    toolBoxT.Abort();
                }
                if (fillThread != null)
                {
                    fillThread.Abort();
                }
                toolBoxT = new Thread(new ThreadStart(() =>
                {
                    LoadToolBoxItem(boxItem);
                }));
                toolBoxT.Start();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// 选择组
        /// </summary>
        private void SelectGroup(MetroToolBoxItem boxItem, string itemName)
        {
            // The Tag is set before loading so the delete handler knows the group id. This method
            // touches controls directly and is always called on the UI thread.
            dgvKeywordMng.Tag = ("分组管理," + boxItem.SelectValue);
            tempList.Clear();
            // Winfoids are fetched by joining the details to this user's group of the given name;
            // the name's single quotes are doubled for the SQL literal.
            DataTable dt = directSql.ExecuteDataTable(string.Format("select Winfoid from justmentGroupDetails left join (select GroupId,GroupName from justmentGroup Where justmentGroup.[Userid]={0} and justmentGroup.[GroupName]='{1}') as b where justmentGroupDetails.[GroupId]=b.GroupId", UserInfo.userid, itemName.Replace("'", "''")));
            if (dt != null)
            {
                // Controls are disabled here and left for the caller to re-enable.
                LoadingControlEnabled(false);
                mbtnStart.Enabled = dt.Rows.Count > 0 && mbtnStart.Text == "开始调价";
                mbtnStop.Enabled = mbtnStart.Text != "开始调价";
                int removalNumber = 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Group entries whose keyword no longer exists in the account are purged here.
                    // removalNumber counts the removals, so the stored count falls to rows minus the
                    // purged entries. For example, 10 rows with 2 missing end at 8.
                    var model = wordAndJustList.Where(t => t.winfoid == dt.Rows[i][0].ToString()).ToList().FirstOrDefault();
                    if (model == null)
                    {
                        directSql.Execute(string.Format("delete from justmentGroupDetails where GroupId={0} and Winfoid='{1}'", boxItem.SelectValue, dt.Rows[i][0].ToString().Replace("'", "''")));
                        // The group's count is rewritten on every removal, so its last value
                        // reflects all removals so far.
                        directSql.Execute(string.Format("update justmentGroup set KeywordCount={0} where GroupId='{1}'", dt.Rows.Count - removalNumber, boxItem.SelectValue));
                        removalNumber++;
                    }
                    else
                    {
                        // Kept keywords go straight into tempList on the UI thread, without
                        // fillThread.
                        tempList.Add(model);
                    }
                }
                // The caption is rebuilt from the rows kept, for example "促销[8]".
                boxItem.Name = itemName + "[" + tempList.Count + "]";
            }
        }
        /// <summary>
        /// 按所选的账户计划、监控文件夹或分组加载关键词
        /// Runs on the worker thread toolBoxT (MtoolBoxDataRefresh). The grid's Tag is set to
        /// "category,id", which tsmDeleteKeyword_Click parses to know where a delete applies:
        /// "用户账户,planid", "监控文件夹,Folderid" or "分组管理,GroupId". A plan goes through
        /// DataBind; a folder shows the cached keywords listed in Moniwords for it; a group goes
        /// through SelectGroup on the UI thread.
        /// </summary>
        private void LoadToolBoxItem(MetroToolBoxItem boxItem)
        {
            try
            {
                if (boxItem == null || boxItem.Parent == null)
                {
                    return;
                }
                string categoryName = boxItem.Parent.Name;
                // A null SelectValue is treated as "0", which for a plan means all plans.
                string selectValue = boxItem.SelectValue == null ? "0" : boxItem.SelectValue.ToString();
                if (categoryName == "用户账户")
                {
                    // Plans set the Tag and return through DataBind, which shows and hides the
                    // loading indicator itself, so they skip the indicator code below.
                    int planId = Convert.ToInt32(selectValue);
                    this.Invoke(new Action(() =>
                    {
                        dgvKeywordMng.Tag = "用户账户," + planId;
                    }));
                    DataBind(planId);
                    return;
                }

                Invoke(new Action(() =>
                {
                    pbLoading.Visible = true;
                    LoadingControlEnabled(false);
                }));
                try
                {
                    // Folders and groups are filtered from the same cache DataBind fills, which may
                    // have been emptied by a plan change (SetPricingPlan, OneKeySetPlan).
                    if (wordAndJustList == null || wordAndJustList.Count == 0)
                    {
                        using (TableAdapter<WordInfo>.Open())
                        using (TableAdapter<JustmentBackup>.Open())
                        {
                            wordAndJustList = directSql.ExecuteDataTable(sqlText).DatatableToBindingList<WordAndJustment>();
                        }
                        wordList = null;
                    }
                    if (categoryName == "监控文件夹")
                    {
                        // The folder's winfoids go into a HashSet so each cached row is tested in
                        // constant time.
                        DataTable dt = directSql.ExecuteDataTable(string.Format("select Winfoid from Moniwords where Folderid='{0}' and Userid={1}", selectValue.Replace("'", "''"), UserInfo.userid));
                        HashSet<string> winfoids = new HashSet<string>();
                        if (dt != null)
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                winfoids.Add(row[0].ToString());
                            }
                        }
                        // The rows keep the cache's order, not the order stored in Moniwords.
                        List<WordAndJustment> folderWords = wordAndJustList.Where(t => winfoids.Contains(t.winfoid)).ToList();
                        this.Invoke(new Action(() =>
                        {
                            dgvKeywordMng.Tag = "监控文件夹," + selectValue;
                        }));
                        // The folder's rows replace the grid's rows through the fill thread.
                        BindingListAdd(folderWords);
                    }
                    else if (categoryName == "分组管理")
                    {
                        // The item caption carries the count, e.g. "name[12]"; SelectGroup looks the
                        // group up by the bare name and sets the Tag itself.
                        string itemName = boxItem.Name;
                        if (itemName.Contains("["))
                        {
                            itemName = itemName.Remove(itemName.LastIndexOf('['));
                        }
                        this.Invoke(new Action(() =>
                        {
                            SelectGroup(boxItem, itemName);
                        }));
                    }
                }
                finally
                {
                    // BeginInvoke, not Invoke: MtoolBoxDataRefresh aborts this thread from the UI
                    // thread, and Abort waits for a finally block to end, so waiting here for the
                    // UI thread would hang both.
                    BeginInvoke(new Action(() =>
                    {
                        pbLoading.Visible = false;
                        LoadingControlEnabled(true);
                    }));
                }
            }
            catch (ThreadAbortException)
            {
                // A newer click aborts this load (MtoolBoxDataRefresh); that is not an error.
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        private void mtoolBox_Click(object sender, EventArgs e)
        {
            // Clicks that leave no item selected are ignored.
            if (mtoolBox.SelectedItem != null)
            {
                MtoolBoxDataRefresh(true);
            }
        }
        private void mbtnSaveGroup_Click(object sender, EventArgs e)
        {
            try
            {
                var selectRows = this.dgvKeywordMng.Rows.OfType<DataGridViewRow>()
                                  .Where(x => x.Cells[0].Value != null && x.Cells[0].Value.ToString().ToLower() == "true");
                // The checked rows' winfoids are collected with the same "true" test as the other
                // handlers; this handler applies no 100-row limit.
                List<string> winfoidList = selectRows.Select(dataGridViewRow => dataGridViewRow.Cells["winfoid"].Value.ToString()).ToList();
                if (winfoidList != null && winfoidList.Count > 0)
                {
                    // The save dialog receives the ids and this control.
                    SaveGroup saveGroup = new SaveGroup(winfoidList, this);
                    saveGroup.ShowDialog();
                }
                else
                {
                    MessageBox.Show(Properties.Resources.donehaveselect, Properties.Resources.Tips);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
    }
}
