using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using BdCore.Model;

namespace BaiduHelperV2.SmartPricing
{
    public partial class SmartPricingUc : UserControl
    {
        /// <summary>
        /// 设置竞价计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbtnSetPricePlan_Click(object sender, EventArgs e)
        {
            try
            {
                var selCount = 0;
                List<string> winfoIdList = new List<string>();
                // A row counts as selected only when its checkbox cell holds a value that
                // bool.Parse accepts. An unparsable value throws, and the catch below logs it
                // without showing the dialog.
                List<DataGridViewRow> checkedRows = dgvKeywordMng.Rows.OfType<DataGridViewRow>().Where(x => x.Cells[0].Value != null && bool.Parse(x.Cells[0].Value.ToString())).ToList();
                selCount = checkedRows.Count;
                winfoIdList.AddRange(checkedRows.Select(item => item.Cells["winfoid"].Value.ToString()).ToList());
                if (selCount > 0)
                {
                    var setPricingPlan = new SetPricingPlan(winfoIdList, selCount, this);
                    setPricingPlan.Show();
                    dgvKeywordMng.Refresh();
                }
                else
                {
                    MessageBox.Show(Resources.donehaveselect, Resources.Tips);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 一键方案设置
        /// Opens OneKeySetPlan, which gives one plan to all of the user's keywords (or to those
        /// without one). On save it empties the keyword cache and reloads the grid itself.
        /// </summary>
        private void mbtnOneKeyPlanSet_Click(object sender, EventArgs e)
        {
            try
            {
                using (var oneKeySetPlan = new OneKeySetPlan(this))
                {
                    oneKeySetPlan.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 设置CheckBox的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mtcbAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvKeywordMng.Rows.Count; i++)
            {
                dgvKeywordMng.Rows[i].Cells[0].Value = mtcbAll.Checked;
            }
        }

        /// <summary>
        /// 开始调价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbtnStart_Click(object sender, EventArgs e)
        {
            try
            {
                //将网址改成域名格式,并去掉www.
                UserInfo.siteurl = UserInfo.siteurl.Replace("https://", "").Replace("http://", "").Replace("www.", "").Split('/')[0].Trim();
                // A null Balance never blocks the start; only a known balance of zero or below
                // does.
                if (UserInfo.Balance <= 0 && UserInfo.Balance != null)
                {
                    MessageBox.Show(Resources.NoMoney, Resources.Tips);
                    return;
                }
                // Aborts fillThread before changing the button. The button's Tag holds 正在调价 while
                // a run is active and is cleared to null when it ends.
                fillThread.Abort();
                mbtnStart.Text = "正在调价";
                mbtnStart.Tag = "正在调价";
                PricingControlEnabled(false);
                startThread = new Thread(() =>
                {
                    try
                    {
                        //判断当前时间属于哪个时段
                        var hour = DateTime.Now.Hour;
                        if (wordAndJustList != null && wordAndJustList.Count > 0)
                        {
                            // Hours 0 to 7 use the plan named 上午, 8 to 15 use 下午, and 16 to 23 use
                            // 晚上. Nothing runs when wordAndJustList is null or empty, but the
                            // controls are still restored.
                            if (hour < 8 && hour >= 0)
                            {
                                BeginPricing(this, "上午");
                            }
                            else if (hour < 16 && hour >= 8)
                            {
                                BeginPricing(this, "下午");
                            }
                            else
                            {
                                BeginPricing(this, "晚上");
                            }
                        }
                        // Runs on the worker thread after BeginPricing returns, so the button and
                        // controls are restored through Invoke on the UI thread. BeginPricing does
                        // the same restore itself, so when it runs to the end this happens twice.
                        this.Invoke(new Action(() =>
                        {
                            PricingControlEnabled(true);
                            mbtnStart.Text = "开始调价";
                            mbtnStart.Tag = null;
                        }));
                        // startThread is the thread running this lambda, so aborting it raises
                        // ThreadAbortException here and nothing after this check runs. scheduledThread
                        // is therefore only aborted when startThread is null or no longer alive.
                        if (startThread != null && startThread.IsAlive)
                        {
                            startThread.Abort();
                        }
                        if (scheduledThread != null && scheduledThread.IsAlive)
                        {
                            scheduledThread.Abort();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                    }
                });
                startThread.Start();
            }
            catch (Exception ex)
            {

                Logger.Error(ex);
            }

        }

        /// <summary>
        /// 停止调价
        /// </summary>
        private void mbtnStop_Click(object sender, EventArgs e)
        {
            StopPricing();
        }

        /// <summary>
        /// 停止调价
        /// Stops the pricing run, whether started here (startThread) or by Main's timer
        /// (scheduledThread), and puts the buttons back as they are when no run is active:
        /// caption 开始调价, Tag null, Start enabled, Stop disabled, the locked controls enabled.
        /// Bids already sent stay as they are. Main calls it from its timer when the pricing
        /// window ends.
        /// </summary>
        public void StopPricing()
        {
            try
            {
                // stopRequested makes the loop end by itself after the word in hand; the threads are
                // also aborted because the loop may be sleeping in CyclePricing's 5-minute wait.
                stopRequested = true;
                if (startThread != null && startThread.IsAlive && startThread != Thread.CurrentThread)
                {
                    startThread.Abort();
                }
                if (scheduledThread != null && scheduledThread.IsAlive && scheduledThread != Thread.CurrentThread)
                {
                    scheduledThread.Abort();
                }
                Action reset = new Action(() =>
                {
                    lblNotice.Visible = false;
                    mbtnStart.Text = "开始调价";
                    mbtnStart.Tag = null;
                    PricingControlEnabled(true);
                    // Words still waiting show that the run stopped; finished and failed words
                    // keep their state.
                    for (int index = 0; index < tempList.Count; index++)
                    {
                        if (tempList[index].pricingState == "等待调价" || tempList[index].pricingState == "正在调价")
                        {
                            tempList[index].pricingState = "停止调价";
                            PricingStateColorSet("停止调价", index);
                            tempList.ResetItem(index);
                        }
                    }
                });
                if (this.InvokeRequired)
                {
                    this.Invoke(reset);
                }
                else
                {
                    // Queued behind any update the stopped thread had already posted (e.g. the
                    // 等待调价(mm:ss) caption), so that update cannot overwrite the reset.
                    this.BeginInvoke(reset);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 调价期间锁定/解锁控件
        /// Runs on the UI thread. false at the start of a run: Start is disabled (Main reads a
        /// disabled Start that does not read 开始调价 as "pricing running"), Stop is enabled, and
        /// everything that would reload or change the grid rows the run works on (tempList) is
        /// disabled: the tool box, search, the plan, group, upload/download and "more" buttons.
        /// true at the end: the reverse.
        /// </summary>
        /// <param name="isEnabled">false while a run is active</param>
        private void PricingControlEnabled(bool isEnabled)
        {
            try
            {
                mbtnStart.Enabled = isEnabled;
                mbtnStop.Enabled = !isEnabled;
                mtoolBox.Enabled = isEnabled;
                btnSeach.Enabled = isEnabled;
                mbtnSetPricePlan.Enabled = isEnabled;
                mbtnOneKeyPlanSet.Enabled = isEnabled;
                mbtnSaveGroup.Enabled = isEnabled;
                mbtnUpLoadSet.Enabled = isEnabled;
                mbtnDownLoadSet.Enabled = isEnabled;
                mbtnMore.Enabled = isEnabled;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 设置关键词调价状态
        /// </summary>
        /// <param name="model"></param>
        /// <param name="state">状态可能值：调价成功，正在调价，等待调价，状态无效，获取排名失败，数据异常，同步后重试，到达最高价无排名，出价过低，关键词不存在，同步后重试，到达最高价有排名</param>
        public void SetPricingState(WordAndJustment model, string state)
        {
            try
            {
                var tempModel = tempList.FirstOrDefault(t => t.winfoid == model.winfoid);
                if (tempModel != null)
                {
                    Boolean isPricing = true;
                    var index = tempList.IndexOf(tempModel);
                    this.Invoke(new Action(() =>
                    {
                        //进行变色。
                        isPricing = PricingStateColorSet(state, index);
                        // For the first row, every selected row is cleared, so a selection from an
                        // earlier run does not linger. For later rows, only the row highlighted by
                        // the previous call is cleared.
                        if (index == 0)
                        {
                            var rows = dgvKeywordMng.Rows.OfType<DataGridViewRow>().Where(row => row.Selected);
                            if (rows != null)
                            {
                                foreach (var row in rows)
                                {
                                    row.Selected = false;
                                }
                            }
                        }
                        else
                        {
                            dgvKeywordMng.Rows[lastSelectedRow].Selected = false;
                        }
                        dgvKeywordMng.Rows[index].Selected = true;
                        // Keeps the active row in view with up to nine rows above it. Index 15
                        // scrolls to row 6, and any index up to 9 scrolls to the top.
                        dgvKeywordMng.FirstDisplayedScrollingRowIndex = index > 9 ? index - 9 : 0;
                        lastSelectedRow = index;
                        // The state is written even when isPricing is false. Bid and rank fields
                        // are copied only for states that PricingStateColorSet does not mark as
                        // failures.
                        tempList[index].pricingState = state;
                        //如果出价成功，则更新调价之后新的出价
                        if (isPricing)
                        {
                            tempList[index].Updatetime = DateTime.Now;
                            tempList[index].bid = tempList[index].newbid = model.newbid;
                            tempList[index].Historyrank = model.Historyrank;
                            // Oldprice1 of 0 or null means no earlier price was recorded. The
                            // current bid is used in that case, or unitbid when bid is empty. For
                            // example bid "" and unitbid "1.5" store 1.5 in both Oldprice and
                            // Oldprice1. Otherwise model.Oldprice is copied, not model.Oldprice1.
                            // double.Parse throws on a non-numeric string, and the outer catch
                            // only logs it.
                            tempList[index].Oldprice1 = tempList[index].Oldprice = model.Oldprice1 == 0 || model.Oldprice1 == null ? double.Parse(string.IsNullOrEmpty(model.bid) ? model.unitbid : model.bid) : model.Oldprice;
                            tempList[index].NowRank = model.NowRank;
                            tempList[index].Uprank = model.Uprank;
                            tempList[index].Downrank = model.Downrank;
                            tempList[index].Leftorright = model.Leftorright;
                        }
                        // ResetItem makes the bound grid repaint this row with the updated values.
                        tempList.ResetItem(index);
                    }));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

        }

        /// <summary>
        /// 根据不同状态对调价状态列进行单元格样式设置
        /// </summary>
        /// <param name="state"></param>
        /// <param name="index"></param>
        private Boolean PricingStateColorSet(string state, int index)
        {
            try
            {
                // Invoke blocks until the delegate has run on the UI thread, so isPricing is
                // already set when it is returned. Any exception results in true, which
                // SetPricingState treats as a successful bid.
                Boolean isPricing = true;
                this.Invoke(new Action(() =>
                {
                    switch (state)
                    {
                        case "调价成功":
                            dgvKeywordMng.Rows[index].Cells["pricingState"].Style.ForeColor = Color.Green;
                            break;
                        case "正在调价":
                            dgvKeywordMng.Rows[index].Cells["pricingState"].Style.ForeColor = Color.Blue;
                            break;
                        case "等待调价":
                            dgvKeywordMng.Rows[index].Cells["pricingState"].Style.ForeColor = Color.Gold;
                            break;
                        // These states are red but still count as priced, so SetPricingState
                        // updates the bid fields. The cases in the next group also clear
                        // isPricing.
                        case "到达最高价无排名":
                        case "出价过低":
                        case "关键词不存在,同步后重试":
                            dgvKeywordMng.Rows[index].Cells["pricingState"].Style.ForeColor = Color.Red;
                            break;
                        case "审核未通过":
                        case "状态无效":
                        case "获取排名失败":
                        case "数据异常，同步后重试":
                        case "不在调价设置地区内":
                            dgvKeywordMng.Rows[index].Cells["pricingState"].Style.ForeColor = Color.Red;
                            isPricing = false;
                            break;
                        case "到达最高价有排名":
                            dgvKeywordMng.Rows[index].Cells["pricingState"].Style.ForeColor = Color.Orange;
                            break;
                        default:
                            dgvKeywordMng.Rows[index].Cells["pricingState"].Style.ForeColor = Color.Gray;
                            break;
                    }
                }));
                return isPricing;
            }
            catch (Exception ex)
            {
                Logger.Error("PricingStateColorSet", ex);
                return true;
            }

        }


        #region 分段调价
        /// <summary>
        /// 创建定时调价线程: creates scheduledThread, which runs BeginPricing for timePeriod, and
        /// clears the Start button's Tag. The thread is not started; Main's timer starts it.
        /// </summary>
        public static void CreateScheduledPricing(SmartPricingUc spu, string timePeriod)
        {
            try
            {
                // This only creates scheduledThread and does not start it. The caller has to call
                // scheduledThread.Start.
                spu.mbtnStart.Tag = null;
                scheduledThread = new Thread(() =>
                {
                    BeginPricing(spu, timePeriod);
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        #endregion
        
        #region 隔次循环

        /// <summary>
        /// 开始调价
        /// </summary>
        public static void BeginPricing(SmartPricingUc spu, string timePeriod)
        {
            try
            {
                // Main's timer starts a run without mbtnStart_Click, where the site address is
                // made a bare domain; the own-site test in SmartPricing needs that form.
                if (!string.IsNullOrEmpty(UserInfo.siteurl))
                {
                    UserInfo.siteurl = UserInfo.siteurl.Replace("https://", "").Replace("http://", "").Replace("www.", "").Split('/')[0].Trim();
                }
                recycleCount = 0;
                stopRequested = false;
                spu.Invoke(new Action(() =>
                {
                    // Selected rows are found by comparing the checkbox text to "true". Only rows
                    // that have a pricing tactic and whose winfoid is in tempList are kept. With
                    // no rows checked, every keyword with a non-zero ProgramId1 is used instead.
                    var selRows = spu.dgvKeywordMng.Rows.OfType<DataGridViewRow>().Where(row => row.Cells[0].Value != null && row.Cells[0].Value.ToString().ToLower() == "true");
                    if (selRows != null && selRows.Count() > 0)
                    {
                        list.Clear();
                        var preRows = selRows.Where(t => t.Cells["juestmentTactics"].Value != null && t.Cells["juestmentTactics"].Value.ToString().Trim() != "").ToList();
                        foreach (var item in preRows)
                        {
                            var modelItem = tempList.FirstOrDefault(t => t.winfoid == item.Cells["winfoid"].Value.ToString());
                            if (modelItem != null)
                            {
                                list.Add(modelItem);
                            }
                        }
                    }
                    else
                    {
                        list = tempList.Where(t => t.ProgramId1 != 0).ToList();
                    }
                }));
                string strState = string.Empty;
                if (list == null || list.Count == 0)
                {
                    spu.Invoke(new Action(() =>
                    {

                        spu.mbtnStop.Enabled = false;
                        MessageBox.Show(Resources.noSetPricingPlan, Resources.Tips);
                    }));
                    return;
                }
                // Only userstate "2" starts a run. Any other value marks every keyword 审核未通过 and
                // returns after the list is shown, without restoring the Start button.
                strState = UserInfo.userstate == "2" ? "等待调价" : "审核未通过";
                spu.Invoke(new Action(() =>
                    {
                        // tempList is rebuilt so that it holds only the keywords in this run. Its
                        // indexes then match the grid rows that SetPricingState colours.
                        tempList.Clear();
                        foreach (var item in list)
                        {
                            // A keyword with no newbid starts from 0.3.
                            item.Historyprice = item.Historyprice1 = double.Parse(string.IsNullOrEmpty(item.newbid) ? "0.3" : item.newbid);
                            item.pricingState = strState;
                            tempList.Add(item);
                        }
                        spu.mbtnStop.Enabled = true;
                    }));
                if (strState == "审核未通过")
                {
                    return;
                }
                if (list != null && list.Count > 0)
                {
                    // At most pricingCount keywords are passed as the batch size; a shorter list
                    // passes its own count.
                    if (list.Count <= pricingCount)
                    {
                        SmartPricing(spu, timePeriod,list.Count);
                    }
                    else
                    {
                        SmartPricing(spu, timePeriod,pricingCount);
                    }
                }
                spu.Invoke(new Action(() =>
                {
                    spu.PricingControlEnabled(true);
                    spu.mbtnStart.Text = "开始调价";
                    spu.mbtnStart.Tag = null;
                }));
                if (spu.startThread != null && spu.startThread.IsAlive)
                {
                    spu.startThread.Abort();
                }
                if (scheduledThread != null && scheduledThread.IsAlive)
                {
                    scheduledThread.Abort();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

        }

        #endregion

        /// <summary>
        /// 获取有效的调价列表
        /// </summary>
        /// <returns></returns>
        private static List<WordAndJustment> GetValidPricingList()
        {
            // Keeps keywords that have a plan and whose state is not one of the three failure
            // states counted by GetPricingErrorCount.
            return tempList.Where(t => t.ProgramId1 != 0 && t.pricingState != "状态无效" && t.pricingState != "数据异常，同步后重试" 
                && t.pricingState != "不在调价设置地区内").ToList();
        }

        /// <summary>
        /// 获取调价失败(状态无效、数据异常和不在调价设置地区内)的记录个数。
        /// </summary>
        /// <returns></returns>
        private static int GetPricingErrorCount()
        {
            return tempList.Count(t => t.pricingState == "状态无效" || t.pricingState == "数据异常，同步后重试" || t.pricingState == "不在调价设置地区内");
        }
    }

}
