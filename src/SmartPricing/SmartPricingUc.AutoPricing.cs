using BaiduHelperV2.Common;
using BaiduHelperV2.Spider;
using BdCore.Core;
using BdCore.Model;
using Newtonsoft.Json;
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
        #region 自动调价

        /// <summary>
        /// 批量智能调价
        /// </summary>
        private static void SmartPricing(SmartPricingUc spu, string timePeriod, int length)
        {
            // Plan ids found invalid are appended here comma-joined, so later words of the same
            // plan are dropped without another database lookup. Contains is a substring test on
            // this joined text, not an exact id match.
            string invalidPlanIds = "";
            string invalidUnitIds = "";
            string strLocalRegion = "";
            PlanAlwaysSituation planSituation = new PlanAlwaysSituation();
            List<PlanAlwaysSituationModel> ads = null;
            string strRegion = "";
            // Full-width commas are normalised before splitting, so an account region list may use
            // either comma form.
            string[] regionArr = UserInfo.region.Replace("，", ",").Split(',');

            try
            {
                for (int i = 0; i < length; i++)
                {
                    try
                    {
                        /* 启动时检查选中的关键词是否有相同的计划，无效状态，有修改清除，重新检查下一个关键词 */
                        if (invalidPlanIds.Contains(list[i].planid))
                        {
                            spu.SetPricingState(list[i], "状态无效");
                            // The word is removed and i is stepped back, so the for-loop increment
                            // lands on the element that slid into this slot.
                            list.RemoveAt(i);
                            length = list.Count;
                            i --;
                            // When every word in tempList already carries an error state, nothing
                            // is left to price, so the whole run ends.
                            if (GetPricingErrorCount() == tempList.Count)
                            {
                                return;
                            }
                            else
                            {
                                // If the removed word was the last in this pass, a new round
                                // starts at once instead of reading past the end.
                                if (i == length - 1)
                                {
                                    CyclePricing(spu, ref length, ref i);
                                }
                                // The for-loop increment lands on the word that slid into this
                                // slot; the checks below are not run for the word before it with
                                // this word's data.
                                continue;
                            }
                        }

                        // 查询计划是否暂停或暂不推广，是则取消调价
                        string dbRegion = "";
                        PlanInfo planInfo = null;
                        using (TableAdapter<PlanInfo> tablePlanInfo = TableAdapter<PlanInfo>.Open())
                        {
                            planInfo = tablePlanInfo.Select().Where(Where.And(
                                Where.Equal("planid", list[i].planid), Where.Equal("userid", UserInfo.userid)))
                                .FirstOrDefault();
                        }
                        // A plan with no local row is reported as a data problem that needs a
                        // sync. Any planstat other than 0 is reported as an invalid status.
                        if (planInfo == null || (planInfo != null && planInfo.planstat != 0))
                        {
                            // 把当前计划下的所有关键词都设为状态无效
                            invalidPlanIds += list[i].planid + ",";

                            // Every word of this plan is flagged before any removal, because the
                            // lambda reads list[i] and would see a different word once the list
                            // shrinks.
                            foreach (WordAndJustment word in list.Where(t => t.planid == list[i].planid))
                            {
                                spu.SetPricingState(word, planInfo == null ? "数据异常，同步后重试" : "状态无效");
                            }

                            // The id is copied to a local first, so the RemoveAll predicate does
                            // not depend on list[i] while the list is being changed.
                            string planId = list[i].planid;
                            list.RemoveAll(t => t.planid == planId);

                            length = list.Count;
                            i--;
                            if (GetPricingErrorCount() == tempList.Count)
                            {
                                return;
                            }
                            else
                            {
                                if (i == length - 1)
                                {
                                    CyclePricing(spu, ref length, ref i);
                                }
                                continue;
                            }
                        }

                        /* 启动时检查选中的关键词是否有相同的单元，暂停或暂不推广状态，有修改清楚，重新检查下一个关键词 */
                        if (invalidUnitIds.Contains(list[i].unitid))
                        {
                            spu.SetPricingState(list[i], "状态无效");
                            list.RemoveAt(i);
                            length = list.Count;
                            i--;
                            if (GetPricingErrorCount() == tempList.Count)
                            {
                                return;
                            }
                            else
                            {
                                if (i == length - 1)
                                {
                                    CyclePricing(spu, ref length, ref i);
                                }
                                continue;
                            }
                        }

                        // 查询单元是否暂停或暂不推广，是则取消调价
                        UnitInfo unitInfo = null;
                        using (TableAdapter<UnitInfo> tableUnitInfo = TableAdapter<UnitInfo>.Open())
                        {
                            unitInfo = tableUnitInfo.Select().Where(Where.And(
                               Where.Equal("unitid", list[i].unitid), Where.Equal("userid", UserInfo.userid)))
                               .FirstOrDefault();
                        }
                        // A missing unit row and a nonzero unitstat are treated like the plan
                        // cases. All words of the unit are dropped together.
                        if (unitInfo == null || (unitInfo != null && unitInfo.unitstat != 0))
                        {
                            // 把当前单元下的所有关键词都设为状态无效
                            invalidUnitIds += list[i].unitid + ",";

                            foreach (WordAndJustment word in list.Where(t => t.unitid == list[i].unitid))
                            {
                                spu.SetPricingState(word, unitInfo == null ? "数据异常，同步后重试" : "状态无效");
                            }

                            // The unit id is copied before RemoveAll for the same reason as the
                            // plan id above.
                            string unitId = list[i].unitid;
                            list.RemoveAll(t => t.unitid == unitId);

                            length = list.Count;
                            i--;
                            if (GetPricingErrorCount() == tempList.Count)
                            {
                                return;
                            }
                            else
                            {
                                if (i == length - 1)
                                {
                                    CyclePricing(spu, ref length, ref i);
                                }
                                continue;
                            }
                        }
                        /* 启动面板时检查选中的对应单元是否有创意，是 --继续， 否-- 取消此关键词，检查下一个关键词 */
                        int ideaCount = 0;
                        // Only ideas with ideastat "0" are counted. A unit with none of them
                        // cannot serve ads, so its words are skipped.
                        using (TableAdapter<IdeaInfo> tableIdeaInfo = TableAdapter<IdeaInfo>.Open())
                        {
                            ideaCount = tableIdeaInfo.Select().Where(Where.And(
                              Where.Equal("Userid", UserInfo.userid),
                              Where.Equal("unitid", list[i].unitid), Where.Equal("ideastat", "0"))).Count();
                        }
                        if (ideaCount <= 0)
                        {
                            // The unit is recorded so that later words of the same unit are caught
                            // by the invalidUnitIds check without another count query.
                            invalidUnitIds += list[i].unitid + ",";

                            foreach (WordAndJustment word in list.Where(t => t.unitid == list[i].unitid))
                            {
                                spu.SetPricingState(word, "状态无效");
                            }

                            string ideaUnitId = list[i].unitid;
                            list.RemoveAll(t => t.unitid == ideaUnitId);

                            // Unlike the other branches, length here is capped at pricingCount.
                            // For example, with 12 words left and pricingCount 10, length becomes
                            // 10.
                            length = list.Count > pricingCount ? pricingCount : list.Count;
                            i--;

                            if (GetPricingErrorCount() == tempList.Count)
                            {
                                return;
                            }
                            else
                            {
                                if (i == length - 1)
                                {
                                    CyclePricing(spu, ref length, ref i);
                                }
                                continue;
                            }
                        }

                        //检查关键词是否有效
                        if (list[i].wordstat == "1" || list[i].wordstat == "2" || list[i].wordstat == "4"
                            || list[i].wordstat == "5" || list[i].wordstat == "6" || list[i].wordstat == "7")
                        {
                            spu.SetPricingState(list[i], "状态无效");
                            list.RemoveAt(i);
                            length = list.Count;
                            i --;
                            if (GetPricingErrorCount() == tempList.Count)
                            {
                                return;
                            }
                            else
                            {
                                if (i == length - 1)
                                {
                                    CyclePricing(spu, ref length, ref i);
                                }
                                continue;
                            }
                        }

                        // With Autoregion 1 the region comes from the plan's wregion, using its
                        // first entry when several are listed. If the plan has none, the first
                        // account region is used, and if that is also blank, the region is
                        // detected from this machine's IP.
                        if (list[i].Autoregion == 1)
                        {
                            // 根据计划或单元设置的地区，获得调价关键词所有下可用的地区 
                            if (string.IsNullOrEmpty(planInfo.wregion))
                            {
                                if (string.IsNullOrWhiteSpace(UserInfo.region))
                                {
                                    //检测本机IP所在地区
                                    GetRegionNo(spu, ref strLocalRegion, ref strRegion);
                                }
                                else
                                {
                                    // 单元所在地区未设置，取账户所在地区(如果账户有多个，取第一个)
                                    strRegion = regionArr[0];
                                }
                            }
                            else
                            {
                                // Full-width commas are normalised before taking the first region.
                                // For example, "1，2" gives "1".
                                if (planInfo.wregion.Contains(",") || planInfo.wregion.Contains("，"))
                                {
                                    planInfo.wregion = planInfo.wregion.Replace("，", ",");
                                    strRegion = planInfo.wregion.Split(',')[0];
                                }
                                else
                                {
                                    strRegion = planInfo.wregion;
                                }
                            }
                        }
                        else
                        {
                            /* 自动获取该词对应的排名信息 */
                            if (list[i].Region == "0")
                            {
                                GetRegionNo(spu, ref strLocalRegion, ref strRegion);
                            }
                            else
                            {
                                strRegion = list[i].Region;
                            }

                            //检查该计划是否设置了地区
                            if (string.IsNullOrEmpty(planInfo.wregion))
                            {
                                if (!string.IsNullOrWhiteSpace(UserInfo.region))
                                {
                                    // With no plan region, the word's region must appear in the
                                    // account region list. Otherwise the whole plan is dropped as
                                    // outside the configured area.
                                    if (!regionArr.Contains(strRegion))
                                    {
                                        invalidPlanIds += list[i].planid + ",";

                                        foreach (WordAndJustment word in list.Where(t => t.planid == list[i].planid))
                                        {
                                            spu.SetPricingState(word, "不在调价设置地区内");
                                        }

                                        string regionPlanId = list[i].planid;
                                        list.RemoveAll(t => t.planid == regionPlanId);

                                        length = list.Count;
                                        i --;

                                        // This value is the count of words already in an error
                                        // state. The run ends only when the list is empty and
                                        // every word has failed.
                                        var errorCount = GetPricingErrorCount();
                                        if (length == 0 && errorCount == tempList.Count)
                                            return;
                                        if (length == 0 && errorCount < tempList.Count)
                                        {
                                            // When this pass is empty but some words are still
                                            // valid, the list is reloaded and counted as another
                                            // cycle.
                                            list = GetValidPricingList();
                                            length = list.Count;
                                            recycleCount ++;

                                            // The pass restarts while the start button's Tag is
                                            // set, or while the cycle count is within
                                            // CycleFrequency. Setting i to -1 makes the increment
                                            // start at 0.
                                            if (spu.mbtnStart.Tag != null || recycleCount <= UserInfo.CycleFrequency)
                                            {
                                                i = -1;
                                            }
                                            continue;
                                        }
                                        // As above: the next word is the one that slid into this slot,
                                        // and after the pass's last word the next round starts.
                                        if (i == length - 1)
                                        {
                                            CyclePricing(spu, ref length, ref i);
                                        }
                                        continue;
                                    }
                                }
                            }
                            else
                            {
                                // The region must be one of the plan's comma-separated regions.
                                if (!planInfo.wregion.Replace("，", ",").Split(',').Contains(strRegion))
                                {
                                    invalidPlanIds += list[i].planid + ",";

                                    foreach (WordAndJustment word in list.Where(t => t.planid == list[i].planid))
                                    {
                                        spu.SetPricingState(word, "不在调价设置地区内");
                                    }

                                    string wregionPlanId = list[i].planid;
                                    list.RemoveAll(t => t.planid == wregionPlanId);

                                    length = list.Count;
                                    i --;
                                    var errorCount = GetPricingErrorCount();
                                    if (length == 0 && errorCount == tempList.Count)
                                        return;
                                    if (length == 0 && errorCount < tempList.Count)
                                    {
                                        list = GetValidPricingList();
                                        length = list.Count;
                                        recycleCount++;

                                        if (spu.mbtnStart.Tag != null || recycleCount <= UserInfo.CycleFrequency)
                                        {
                                            i = -1;
                                        }
                                        continue;
                                    }
                                    if (i == length - 1)
                                    {
                                        CyclePricing(spu, ref length, ref i);
                                    }
                                    continue;
                                }
                            }
                        }

                        // A blank region is sent as "0" to the ranking query.
                        strRegion = strRegion.Trim() == "" ? "0" : strRegion;
                        ads = planSituation.GetListPlanAlwaysSituationlr(
                                        list[i].showword, strRegion, 0, false);

                        // 如果排名为空则再获取一次
                        if (ads.Count == 0)
                        {
                            Thread.Sleep(2000);
                            ads = planSituation.GetListPlanAlwaysSituationlr(
                                list[i].showword, strRegion, 0, false);
                        }

                        if (ads.Count == 0)
                        {
                            // NowRank is set to "无" so the grid and SavePricingData show no rank
                            // for this word.
                            list[i].NowRank = "无";
                            spu.SetPricingState(list[i], "获取排名失败");
                            list.RemoveAt(i);

                            length = list.Count;
                            i --;

                            if (length > 0)
                            {
                                if (i == length - 1)
                                {
                                    CyclePricing(spu, ref length, ref i);
                                }
                                continue;
                            }
                        }
                        else if (!ads.Exists(t => t.url.Contains(UserInfo.siteurl)))
                        {
                            //验证当前关键词的域名是否正确， 不正确则按时段的最高价处理

                            //暂存当前页面上现有关键词的排名
                            var shownWord = wordAndJustList.FirstOrDefault(t => t.showword == list[i].showword);
                            if (shownWord != null)
                            {
                                int uiWordIndex = wordAndJustList.IndexOf(shownWord);
                                switch (timePeriod)
                                {
                                    case "上午": TimePeriodPricing(spu, ref i, uiWordIndex, shownWord.MorningLeftHighPrice, ads); break;
                                    case "下午": TimePeriodPricing(spu, ref i, uiWordIndex, shownWord.AfternoonLeftHighPrice, ads); break;
                                    case "晚上": TimePeriodPricing(spu, ref i, uiWordIndex, shownWord.NightLeftHighPrice, ads); break;
                                }
                            }
                        }
                        else
                        {
                            // 查找该关键词对应的在同一结果页面的位置
                            PlanAlwaysSituationModel pasm = ads.FirstOrDefault(n => n.url.Contains(UserInfo.siteurl.Replace("http://", "").Replace("www.", "").Trim()));
                            if (pasm == null) continue;
                            int index = ads.IndexOf(pasm);
                            var tempWord = wordAndJustList.FirstOrDefault(t => t.wordid == list[i].wordid);
                            if (tempWord == null) continue;

                            // 保存排名
                            int uiWordIndex = wordAndJustList.IndexOf(tempWord);
                            // A previous rank of "无" is stored as history rank 0.
                            wordAndJustList[uiWordIndex].Historyrank = Convert.ToInt32(wordAndJustList[uiWordIndex].NowRank == "无" ? "0" : wordAndJustList[uiWordIndex].NowRank);
                            wordAndJustList[uiWordIndex].Leftorright = pasm.leftorright;
                            wordAndJustList[uiWordIndex].NowRank = pasm.num.ToString();

                            // 竞争对手的排名
                            // 上排的竞争对手
                            if (pasm.leftorright == "左")
                            {
                                // The upper competitor is the first listing whose normalised URL
                                // differs from the site. It can come from either column.
                                PlanAlwaysSituationModel top = ads.FirstOrDefault(n => n.url.Replace("www.", "").Replace("http://", "") != UserInfo.siteurl.Replace("http://", "").Replace("www.", "").Trim());
                                wordAndJustList[uiWordIndex].Uprank = top == null ? "无" : top.url;

                                PlanAlwaysSituationModel rightRival = ads.FirstOrDefault(n => n.url.Replace("www.", "").Replace("http://", "") != UserInfo.siteurl.Replace("http://", "").Replace("www.", "").Trim() && n.leftorright == "右");
                                PlanAlwaysSituationModel firstRight = ads.FirstOrDefault(f => f.leftorright == "右");
                                // If there is no right-column competitor, the first right-column
                                // listing is used, even if it is the site's own.
                                wordAndJustList[uiWordIndex].Downrank = rightRival == null ? (firstRight == null ? "无" : firstRight.url) : rightRival.url;
                            }
                            else // 下排的竞争对手
                            {
                                PlanAlwaysSituationModel upperRival = ads.FirstOrDefault(n => n.url.Replace("www.", "").Replace("http://", "") != UserInfo.siteurl.Replace("http://", "").Replace("www.", "").Trim());
                                // For a right-column position, the last left-column listing is the
                                // fallback when no other site is found.
                                PlanAlwaysSituationModel lastLeft = ads.LastOrDefault(f => f.leftorright == "左");
                                wordAndJustList[uiWordIndex].Uprank = upperRival == null ? (lastLeft == null ? "无" : lastLeft.url) : upperRival.url;

                                PlanAlwaysSituationModel lowerRival = ads.FirstOrDefault(n => n.url.Replace("www.", "").Replace("http://", "") != UserInfo.siteurl.Replace("http://", "").Replace("www.", "").Trim() && n.leftorright == "右");
                                wordAndJustList[uiWordIndex].Downrank = lowerRival == null ? "无" : lowerRival.url;

                            }

                            // If the competitor above is the configured group URL, the whole pass
                            // ends, not just this word.
                            if (wordAndJustList[uiWordIndex].Uprank == UserInfo.Groupurls)
                            {
                                break;
                            }

                            // The target rank and price ceiling are taken from the time period and
                            // from the column (左 or 右) the site currently shows in.
                            switch (timePeriod)
                            {
                                case "上午":
                                    if (ads[index].leftorright.Trim() == "左")
                                    {
                                        LeftOrRightPricing(spu, ads[index], wordAndJustList[uiWordIndex].MorningLeftRank, uiWordIndex, ref i, wordAndJustList[uiWordIndex].MorningLeftHighPrice);
                                    }
                                    else
                                    {
                                        LeftOrRightPricing(spu, ads[index], wordAndJustList[uiWordIndex].MorningRightRank, uiWordIndex, ref i, wordAndJustList[uiWordIndex].MorningRightHighPrice);
                                    }
                                    break;
                                case "下午":
                                    if (ads[index].leftorright.Trim() == "左")
                                    {
                                        LeftOrRightPricing(spu, ads[index], wordAndJustList[uiWordIndex].AfternoonLeftRank, uiWordIndex, ref i, wordAndJustList[uiWordIndex].AfternoonLeftHighPrice);
                                    }
                                    else
                                    {
                                        LeftOrRightPricing(spu, ads[index], wordAndJustList[uiWordIndex].AfternoonRightRank, uiWordIndex, ref i, wordAndJustList[uiWordIndex].AfternoonRightHighPrice);
                                    }
                                    break;
                                case "晚上":
                                    if (ads[index].leftorright.Trim() == "左")
                                    {
                                        LeftOrRightPricing(spu, ads[index], wordAndJustList[uiWordIndex].NightLeftRank, uiWordIndex, ref i, wordAndJustList[uiWordIndex].NightLeftHighPrice);
                                    }
                                    else
                                    {
                                        LeftOrRightPricing(spu, ads[index], wordAndJustList[uiWordIndex].NightRightRank, uiWordIndex, ref i, wordAndJustList[uiWordIndex].NightRightHighPrice);
                                    }
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one word is logged and the loop moves on through the word's
                        // last steps below, which start the next round after the pass's last
                        // word, so one bad word does not stop the round.
                        Logger.Error(ex);
                    }

                    // Once stopRequested is set, the start button is reset on the UI thread and the
                    // run stops.
                    if (stopRequested)
                    {
                        spu.Invoke((Action)(() =>
                        {
                            spu.mbtnStart.Text = "开始调价";
                            spu.mbtnStart.Tag = null;
                        }));
                        return;
                    }

                    // 调价数为5对重新获取进行优化
                    length = list.Count > pricingCount ? pricingCount : list.Count;
                    if (length <= 5 && length > 0)
                    {
                        if (length == 1)
                        {
                            Thread.Sleep(2000);
                        }
                        else
                        {
                            Thread.Sleep(1500);
                        }
                    }

                    // 循环完一次再启动
                    if (i == length - 1)
                    {
                        CyclePricing(spu, ref length, ref i);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 循环
        /// </summary>
        /// <param name="spu"></param>
        /// <param name="length"></param>
        /// <param name="i"></param>
        static private void CyclePricing(SmartPricingUc spu, ref int length, ref int i)
        {
            // Every completed round counts toward CycleFrequency.
            recycleCount++;

            // 是否完成循环调价
            if (UserInfo.Autojustwords == 1 && UserInfo.IsCycleFrequency == 1 && recycleCount > UserInfo.CycleFrequency)
            {
                return;
            }

            // 如果本轮结束之后还是没有，选取下一轮要调价的词
            if (list.Count <= 0)
            {
                // 显示提示：等待调价
                spu.Invoke((Action)(() =>
                {
                    spu.lblNotice.Visible = true;
                }));

                // 读取智能调价时间间隔倒计时
                DateTime endTime = DateTime.Now.AddMinutes(5);
                // This waits 300 one-second ticks, which is the same 5 minutes as endTime, and
                // updates the countdown on each tick.
                for (int k = 0; k < 300; k++)
                {
                    Thread.Sleep(1000);
                    // TimeSpan text looks like "00:04:59.1234567", and Substring(3, 5) keeps the
                    // minutes and seconds, "04:59".
                    string leftTime = (endTime - DateTime.Now).ToString().Substring(3, 5);
                    spu.Invoke((Action)(() =>
                    {
                        spu.mbtnStart.Text = string.Format("等待调价({0})", leftTime);
                    }));
                }


                // After the wait, the words still eligible are loaded for the next round.
                list = GetValidPricingList();

                // 设置 “等待调价” 的颜色为金色显示
                spu.Invoke((Action)(() =>
                {
                    // 查找所有仍可调价的词, 把相应的状态改为“等待调价”
                    var waitingWords = tempList.Where(t => t.pricingState != "状态无效" && t.pricingState != "不在调价设置地区内" && t.pricingState != "数据异常，同步后重试");
                    foreach (WordAndJustment word in waitingWords)
                    {
                        // The grid row is found by the word's position in tempList, so grid rows
                        // must stay in the same order as tempList.
                        var rowIndex = tempList.IndexOf(word);
                        spu.dgvKeywordMng.Rows[rowIndex].Cells["pricingState"].Style.ForeColor = Color.Gold;
                        spu.dgvKeywordMng.Rows[rowIndex].Cells["pricingState"].Value = "等待调价";
                        spu.dgvKeywordMng.RefreshEdit();
                    }

                }));
            }

            // 把按钮文字改为正在调价
            spu.Invoke((Action)(() =>
            {
                spu.mbtnStart.Text = "正在调价";
            }));
            length = list.Count;
            // i is set to -1 so the caller's loop increment restarts at index 0.
            i = -1;
            spu.Invoke((Action)(() =>
            {
                spu.lblNotice.Visible = false;
            }));
        }
        #endregion

        #region 获取地区参数（ID）
        /// <summary>
        /// The IP-based region is looked up once and cached in strLocalRegion, and later calls
        /// reuse it.
        /// </summary>
        private static void GetRegionNo(SmartPricingUc spu, ref string strLocalRegion, ref string strRegion)
        {
            if (strLocalRegion.Trim() == "")
            {
                List<string> addresses = spu.bidBranking.GetIPandAddress();
                var address = addresses.First();
                // The first region whose name appears in the first IP/address string is taken, and
                // its ID is used as the region code.
                // An address naming no known region gives "", which the ranking query sends as "0".
                strLocalRegion = strRegion = RegionInfo.GetRegion().FirstOrDefault(t => address.Contains(t.RegionName))?.ID.ToString() ?? "";
            }
            else
            {
                strRegion = strLocalRegion;
            }
        }
        #endregion

        #region 出价调整

        /// <summary>
        /// 左右侧排名调价
        /// The word's own site is on the results page at pasm (column pasm.leftorright, position
        /// pasm.num). rank and highPrice are the plan's target and ceiling for that column in the
        /// current period. One step per call; the word stays in this pass's list while it still
        /// has to move, so the next pass reads the new rank:
        /// - rank 0 (不排名): no target in this column, the bid is left alone (调价成功).
        /// - below the target (num greater than the target's last position): raise by a step, at
        ///   most to the ceiling; once the bid is at the ceiling and still short, ExceedHighPrice
        ///   0 keeps the ceiling, 1 restores the original bid (原价), state 到达最高价有排名.
        /// - above the target (num less than its first position): lower by a step, not below
        ///   minPricingBid.
        /// - within the target: 调价成功, unless the bid is above the ceiling, which is then
        ///   brought down to it.
        /// A word that is done (or failed) is removed from list and i is stepped back, as the
        /// other removals in SmartPricing do.
        /// </summary>
        private static void LeftOrRightPricing(SmartPricingUc spu, PlanAlwaysSituationModel pasm, int? rank, int uiWordIndex, ref int i, double? highPrice)
        {
            WordAndJustment word = wordAndJustList[uiWordIndex];
            decimal ceiling = GetCeilingBid(highPrice);
            decimal current = GetCurrentBid(word);
            decimal newBid = current;
            string state;
            bool finished;
            int topRank;
            int bottomRank;
            if (pasm == null || !GetTargetRank(rank, out topRank, out bottomRank))
            {
                state = "调价成功";
                finished = true;
            }
            else if (pasm.num > bottomRank)
            {
                if (current >= ceiling)
                {
                    newBid = word.ExceedHighPrice == 1 ? GetOriginalBid(word, current) : ceiling;
                    state = "到达最高价有排名";
                    finished = true;
                }
                else
                {
                    newBid = Math.Min(current + GetPriceStep(current, pasm.num - bottomRank), ceiling);
                    state = "正在调价";
                    finished = false;
                }
            }
            else if (pasm.num < topRank)
            {
                newBid = Math.Min(Math.Max(current - GetPriceStep(current, topRank - pasm.num), minPricingBid), ceiling);
                if (newBid >= current)
                {
                    // Already at the lowest bid: it cannot go further down.
                    newBid = current;
                    state = "调价成功";
                    finished = true;
                }
                else
                {
                    state = "正在调价";
                    finished = false;
                }
            }
            else if (current > ceiling)
            {
                newBid = ceiling;
                state = "正在调价";
                finished = false;
            }
            else
            {
                state = "调价成功";
                finished = true;
            }
            ApplyPricing(spu, word, current, newBid, state, finished, ref i);
        }

        /// <summary>
        /// 未出现在推广结果中时按时段最高价调价
        /// The word's own site is not among the ads on the page (ads). The rank is recorded as
        /// 无 and the bid is raised by a step toward highPrice, the period's left-column ceiling.
        /// Once the bid is at the ceiling, ExceedHighPrice 0 keeps the ceiling and 1 restores the
        /// original bid (原价); the state is then 到达最高价无排名 and the word is done for this round.
        /// </summary>
        private static void TimePeriodPricing(SmartPricingUc spu, ref int i, int uiWordIndex, double? highPrice, List<PlanAlwaysSituationModel> ads)
        {
            WordAndJustment word = wordAndJustList[uiWordIndex];
            int previousRank;
            word.Historyrank = int.TryParse(word.NowRank, out previousRank) ? previousRank : 0;
            word.NowRank = "无";
            word.Leftorright = "";
            // The ad to get past is the last one shown.
            PlanAlwaysSituationModel lastAd = ads == null ? null : ads.LastOrDefault();
            word.Uprank = lastAd == null ? "无" : lastAd.url;
            word.Downrank = "无";

            decimal ceiling = GetCeilingBid(highPrice);
            decimal current = GetCurrentBid(word);
            decimal newBid;
            string state;
            bool finished;
            if (current >= ceiling)
            {
                newBid = word.ExceedHighPrice == 1 ? GetOriginalBid(word, current) : ceiling;
                state = "到达最高价无排名";
                finished = true;
            }
            else
            {
                newBid = Math.Min(current + GetPriceStep(current, 1), ceiling);
                state = "正在调价";
                finished = false;
            }
            ApplyPricing(spu, word, current, newBid, state, finished, ref i);
        }

        /// <summary>
        /// Sends the new bid when it differs from the current one, saves the word, shows its
        /// state, and removes it from this pass's list when it is done. A refused bid ends the
        /// word's turn with the failure state and no change to its bid fields.
        /// </summary>
        private static void ApplyPricing(SmartPricingUc spu, WordAndJustment word, decimal current, decimal newBid, string state, bool finished, ref int i)
        {
            if (newBid != current)
            {
                string error = ModifyPricingBid(word, current, newBid);
                if (error != null)
                {
                    spu.SetPricingState(word, error);
                    RemovePricedWord(ref i);
                    return;
                }
            }
            try
            {
                // SavePricingData writes the first words of list, this one included, from
                // wordAndJustList into WordInfo; it needs wordList.
                GetWordList();
                SavePricingData();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            spu.SetPricingState(word, state);
            if (finished)
            {
                RemovePricedWord(ref i);
            }
        }

        /// <summary>
        /// 修改出价: MOD/word with only the bid. On success the word's bid fields are updated
        /// (the bid before goes to Oldprice/Oldprice1, 上一次出价) and the change is written to
        /// AdjustmentHistoryLog (调价日志). Returns null on success, else the state to show:
        /// 出价过低 when the platform refuses the bid (602), 关键词不存在,同步后重试 when it does not
        /// know the keyword, 数据异常，同步后重试 when there is no reply.
        /// </summary>
        private static string ModifyPricingBid(WordAndJustment word, decimal current, decimal newBid)
        {
            string bidText = newBid.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            KeyWordModel result = spider.MODKeywordSuccess(word.winfoid, "", bidText, "", "");
            if (result == null)
            {
                return "数据异常，同步后重试";
            }
            if (result.listkeyword == null || !result.listkeyword.Exists(t => t.wordid == word.winfoid))
            {
                string code = "";
                try
                {
                    if (result.errorCode != null)
                    {
                        var errorCode = Newtonsoft.Json.Linq.JObject.Parse(result.errorCode.ToString());
                        code = errorCode["code"] == null ? "" : errorCode["code"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
                return code == "602" ? "出价过低" : "关键词不存在,同步后重试";
            }
            word.Oldprice = word.Oldprice1 = (double)current;
            word.bid = word.newbid = bidText;
            word.Updatetime = DateTime.Now;
            try
            {
                using (TableAdapter<AdjustmentHistoryLog> adapter = TableAdapter<AdjustmentHistoryLog>.Open())
                {
                    adapter.CreateUpdate(new AdjustmentHistoryLog
                    {
                        winfoid = word.winfoid,
                        showword = word.showword,
                        bid = bidText,
                        justtime = DateTime.Now,
                        Userid = UserInfo.userid
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// The word at i is done for this pass: it leaves list and i steps back, so the loop's
        /// increment lands on the word that slid into its place.
        /// </summary>
        private static void RemovePricedWord(ref int i)
        {
            if (i >= 0 && i < list.Count)
            {
                list.RemoveAt(i);
                i--;
            }
        }

        /// <summary>
        /// The plan's rank code as positions topRank..bottomRank in a column. 1..10 is one
        /// position; a code above 10 is a range written as its first and last digit (13 = 1-3,
        /// 15 = 1-5, 35 = 3-5, 68 = 6-8), any other one 1-5 as the grid text shows it. false for
        /// 0 (不排名) or no plan.
        /// </summary>
        private static bool GetTargetRank(int? rank, out int topRank, out int bottomRank)
        {
            topRank = 0;
            bottomRank = 0;
            if (rank == null || rank.Value <= 0)
            {
                return false;
            }
            if (rank.Value <= 10)
            {
                topRank = bottomRank = rank.Value;
                return true;
            }
            int first = rank.Value / 10;
            int last = rank.Value % 10;
            if (rank.Value < 100 && first >= 1 && first < last)
            {
                topRank = first;
                bottomRank = last;
            }
            else
            {
                topRank = 1;
                bottomRank = 5;
            }
            return true;
        }

        /// <summary>
        /// The ceiling in yuan: 1000 (不限价) or none means maxPricingBid; kept within
        /// minPricingBid..maxPricingBid.
        /// </summary>
        private static decimal GetCeilingBid(double? highPrice)
        {
            if (highPrice == null || highPrice.Value >= 1000)
            {
                return maxPricingBid;
            }
            decimal ceiling = Math.Round((decimal)highPrice.Value, 2);
            return Math.Min(Math.Max(ceiling, minPricingBid), maxPricingBid);
        }

        /// <summary>
        /// The bid in force: newbid (the own bid, or the unit bid when it has none), else 0.3 as
        /// BeginPricing assumes.
        /// </summary>
        private static decimal GetCurrentBid(WordAndJustment word)
        {
            decimal value;
            foreach (string text in new[] { word.newbid, word.bid, word.unitbid })
            {
                if (decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value) && value > 0)
                {
                    return value;
                }
            }
            return 0.3m;
        }

        /// <summary>
        /// The bid before this run (原价, Historyprice1, set by BeginPricing), else the current one.
        /// It is restored as it was, within what the platform takes (0.01-999.99).
        /// </summary>
        private static decimal GetOriginalBid(WordAndJustment word, decimal current)
        {
            double? original = word.Historyprice1 ?? word.Historyprice;
            if (original == null || original.Value <= 0)
            {
                return current;
            }
            return Math.Min(Math.Max(Math.Round((decimal)original.Value, 2), 0.01m), maxPricingBid);
        }

        /// <summary>
        /// One step is a tenth of the bid, at least 0.10 yuan, times the positions still to go
        /// (at most 3). E.g. bid 2.00, 2 positions short: 0.40.
        /// </summary>
        private static decimal GetPriceStep(decimal bid, int positions)
        {
            decimal step = Math.Max(0.1m, Math.Round(bid * 0.1m, 2));
            return step * Math.Max(1, Math.Min(positions, 3));
        }

        #endregion

        /// <summary>
        /// 保存调价成功后的关键词数据
        /// </summary>
        static void SavePricingData()
        {
            using (TableAdapter<WordInfo> tablewordInfo = TableAdapter<WordInfo>.Open())
            {
                // Only the first pricingCount words are saved, matching the batch size used while
                // pricing.
                for (int i = 0; i < (list.Count > pricingCount ? pricingCount : list.Count); i++)
                {
                    // Words are matched by showword, not by wordid, in both wordList and
                    // wordAndJustList.
                    var stored = wordList.FirstOrDefault(t => t.showword == list[i].showword);
                    if (stored != null)
                    {
                        var shown = wordAndJustList.FirstOrDefault(t => t.showword == list[i].showword);

                        stored.NowRank = string.IsNullOrEmpty(shown.NowRank) ? "无" : shown.NowRank;
                        // A rank of "无" is saved as history rank 0. Any other NowRank must parse
                        // as an integer.
                        stored.Historyrank = stored.NowRank == "无" ? 0 : int.Parse(stored.NowRank);

                        // A null Historyprice1 is saved as 0.
                        stored.Historyprice = decimal.Parse((shown.Historyprice1 ?? 0).ToString());
                        // The new bid becomes both the stored bid and Oldprice, so the next round
                        // compares against it.
                        stored.Oldprice = decimal.Parse(shown.newbid);
                        stored.bid = shown.newbid;
                        stored.Uprank = shown.Uprank;
                        stored.Downrank = shown.Downrank;
                        stored.Updatetime = Convert.ToDateTime(shown.Updatetime);

                        tablewordInfo.CreateUpdate(stored);
                    }
                }
            }
        }

    }
}
