extern alias adplatform;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Login;
using BaiduHelperV2.SmartPricing;
using BaiduHelperV2.Spider;
using BdCore.Core;
using BdCore.Model;
using Newtonsoft.Json;
using Xunit;
using AdPlatform = adplatform::AdPlatform.Program;

namespace BaiduHelperV2.Tests
{
    /// <summary>
    /// The smart pricing panel (SmartPricingUc) in a window of its own, after a login to the ad
    /// platform stand-in and an account sync into the local database, as a user has it.
    /// </summary>
    [Collection("stand-ins")]
    public class SmartPricingTests
    {
        /// <summary>The local user of these tests (the helper service's user id after a login).</summary>
        private const int UserId = 97531;
        private const string Word = "生日蛋糕";
        private static readonly BaiduSpider Spider = BaiduSpider.GetInstance();

        /// <summary>
        /// Target left 2nd with a ceiling of 3.50 from a bid of 2.80. The run must raise the bid,
        /// keep it at or under 3.50 and write the change to the pricing log.
        /// </summary>
        [Fact]
        public void PricingRaisesTheBidTowardTheTargetWithinTheCeilingAndLogsIt()
        {
            long winfoid = WinfoidOf(Word);
            decimal? seedBid = BidOf(winfoid);
            try
            {
                // Left 4th behind rivals at 4.20, 3.60 and 3.10; the plan wants left 2nd at 3.50 at most.
                SetBid(winfoid, 2.80m);
                // Sync comes after SetBid, so the local WordInfo row carries the 2.80 the run
                // starts from.
                SignInAndSync();
                // The plan must come after the sync. The sync deletes JustmentBackup rows and
                // rewrites WordInfo, which would drop an earlier assignment.
                AssignPlan(NewPlan(rank: 2, ceiling: 3.50), winfoid);

                var window = OpenPanel(out SmartPricingUc panel);
                try
                {
                    // The grid is narrowed to this one word before Start is pressed.
                    Search(window, panel, Word);
                    window.Do(() => Get<Button>(panel, "mbtnStart").PerformClick());
                    // The wait holds until the platform bid has risen and at least one log row
                    // exists for the word. Waiting on both means the checks below do not race
                    // either write.
                    UiThread.WaitFor(() => BidOf(winfoid) > 2.80m && LoggedBids(winfoid).Count > 0, "the bid to rise");
                    window.Do(() => Get<Button>(panel, "mbtnStop").PerformClick());
                    // Stop only asks the run to end. Waiting for startThread to finish ensures no
                    // later round changes the bid after it is read below.
                    UiThread.WaitFor(() => !Get<Thread>(panel, "startThread").IsAlive, "the pricing run to end");

                    decimal bid = BidOf(winfoid).Value;
                    // The lower bound 2.81 is "above 2.80" in whole cents. The upper bound is the
                    // plan's ceiling.
                    Assert.InRange(bid, 2.81m, 3.50m);
                    Assert.Contains(LoggedBids(winfoid), b => b > 2.80m && b <= 3.50m);
                }
                finally
                {
                    // This inner finally closes the window even when an assertion fails, and Close
                    // also stops a run that is still going.
                    Close(window, panel);
                }
            }
            finally
            {
                // Runs after the window is closed, so no pricing round can overwrite the restored
                // bid.
                SetBid(winfoid, seedBid);
            }
        }

        /// <summary>
        /// After Stop, the countdown caption must return to 开始调价, Start must be enabled again and
        /// Stop must be disabled.
        /// </summary>
        [Fact]
        public void StopEndsTheRun()
        {
            long winfoid = WinfoidOf(Word);
            decimal? seedBid = BidOf(winfoid);
            try
            {
                SignInAndSync();
                // No target rank: the word is done at once and the run waits for its next round.
                AssignPlan(NewPlan(rank: 0, ceiling: (double)seedBid.Value), winfoid);
                var window = OpenPanel(out SmartPricingUc panel);
                try
                {
                    Search(window, panel, Word);
                    var start = Get<Button>(panel, "mbtnStart");
                    window.Do(() => start.PerformClick());
                    // The 等待调价( prefix is the caption of the countdown between rounds, so the wait
                    // proves the first round has finished.
                    UiThread.WaitFor(() => start.Text.StartsWith("等待调价("), "the run to wait for its next round");

                    window.Do(() => Get<Button>(panel, "mbtnStop").PerformClick());
                    UiThread.WaitFor(() => !Get<Thread>(panel, "startThread").IsAlive, "the pricing thread to end");
                    Thread.Sleep(1500); // a countdown still running would have changed the caption by now
                    string caption = null;
                    // The defaults are the failing values, so if the UI-thread read below did not
                    // run, the asserts fail instead of passing.
                    bool startEnabled = false, stopEnabled = true;
                    // All three values are read in one call on the UI thread, so they describe the
                    // same moment.
                    window.Do(() =>
                    {
                        caption = start.Text;
                        startEnabled = start.Enabled;
                        stopEnabled = Get<Button>(panel, "mbtnStop").Enabled;
                    });
                    Assert.Equal("开始调价", caption);
                    Assert.True(startEnabled);
                    Assert.False(stopEnabled);
                }
                finally
                {
                    Close(window, panel);
                }
            }
            finally
            {
                SetBid(winfoid, seedBid);
            }
        }

        /// <summary>
        /// The site is stored with a scheme and a trailing slash, and the rank check must still
        /// find the account's own ad.
        /// </summary>
        [Fact]
        public void RankPreviewFindsTheOwnAdOfASiteGivenWithHttps()
        {
            SignInAndSync();
            // The plain value is kept so the finally can restore it. Later tests that call
            // SignInAndSync also reset it from the platform.
            string site = UserInfo.siteurl;
            UserInfo.siteurl = "https://" + site + "/";
            var window = OpenPanel(out SmartPricingUc panel);
            try
            {
                Search(window, panel, Word);
                // As a right click on the keyword's row, then 查看百度排名; without Internet Explorer the rank shows in a message.
                typeof(SmartPricingUc).GetField("mouseRightWord", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, Word);
                // BeginInvoke rather than Do, because the click opens a modal message box that
                // blocks the UI thread until AnswerMessageBox answers it.
                window.BeginInvoke(new Action(() => Get<ToolStripMenuItem>(panel, "tsmLookRank").PerformClick()));
                // Matches texts such as 关键词“生日蛋糕”：左侧第2位, with one digit for the rank.
                Assert.Matches("^关键词“" + Word + "”：[左右]侧第\\d位$", AnswerMessageBox(window, DialogResult.OK));
            }
            finally
            {
                UserInfo.siteurl = site;
                Close(window, panel);
            }
        }

        [Fact]
        public void SearchShowsOnlyTheMatchingKeywords()
        {
            List<WordInfo> words = SignInAndSync();
            var window = OpenPanel(out SmartPricingUc panel);
            try
            {
                Search(window, panel, "蛋糕");
                // The expected list comes from the synced words, not from the panel. Listed also
                // checks that the grid and the count label agree with it.
                Assert.Equal(words.Where(w => w.showword.Contains("蛋糕")).Select(w => w.showword).OrderBy(w => w), Listed(window, panel));

                // The advanced search: each combo keeps only the keywords of the entry chosen.
                window.Do(() => Get<Button>(panel, "mbtnAdvanced").PerformClick());
                // Each entry holds the combo's field name, the value chosen in it and the
                // predicate that picks the keywords expected for that value.
                var filters = new List<Tuple<string, string, Func<WordInfo, bool>>>
                {
                    Tuple.Create<string, string, Func<WordInfo, bool>>("mcbbMatchs", "63", w => w.wmatch == "63"),
                    Tuple.Create<string, string, Func<WordInfo, bool>>("mcbbStates", "1", w => w.wordstat == "1"),
                    Tuple.Create<string, string, Func<WordInfo, bool>>("mcbbUnits", "2003", w => w.unitid == "2003"),
                };
                foreach (var filter in filters)
                {
                    // Each filter is followed by an empty search, so the combo alone decides what
                    // is listed.
                    window.Do(() => Get<ComboBox>(panel, filter.Item1).SelectedValue = filter.Item2);
                    Search(window, panel, "");
                    Assert.Equal(words.Where(filter.Item3).Select(w => w.showword).OrderBy(w => w), Listed(window, panel));
                    // The combo goes back to its first entry before the next filter is tried, so
                    // the three filters are checked one at a time and are not combined.
                    window.Do(() => Get<ComboBox>(panel, filter.Item1).SelectedIndex = 0);
                }
            }
            finally
            {
                Close(window, panel);
            }
        }

        [Fact]
        public void KeywordsAddedEditedAndDeletedFromTheMenuReachThePlatformTheGridAndTheTable()
        {
            const string word = "鲜花礼盒";
            // Sorted, because Listed returns its words in order and Assert.Equal compares
            // sequences element by element.
            List<string> before = SignInAndSync().Select(w => w.showword).OrderBy(w => w).ToList();
            var window = OpenPanel(out SmartPricingUc panel);
            try
            {
                // The whole account listed, as an empty search shows it.
                Search(window, panel, "");
                Assert.Equal(before, Listed(window, panel));
                // 添加关键词, into 鲜花-北京 / 玫瑰.
                window.BeginInvoke(new Action(() => Get<ToolStripMenuItem>(panel, "tsmAddKeyword").PerformClick()));
                var add = Ui.WaitForWindow(f => f is SpreadCenter.AddKeyword);
                add.Do(() =>
                {
                    var plans = add.Field<ComboBox>("cbplan");
                    plans.SelectedValue = "1001";
                    // Setting SelectedValue in code does not raise SelectionChangeCommitted. The
                    // protected raiser is invoked so the dialog reacts as it would to a user's
                    // choice before the unit is picked.
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plans, new object[] { EventArgs.Empty });
                    add.Field<ComboBox>("cbunit").SelectedValue = "2001";
                    add.Field<TextBox>("mtxtKeywords").Text = word;
                    add.Field<Button>("btnOK").PerformClick();
                });
                // CloseMessageBox closes the success box and returns its text.
                Assert.Equal("关键词添加成功！", Ui.CloseMessageBox());
                UiThread.WaitFor(() => !Ui.OpenForms().Contains(add), "the dialog to close");
                // Single also proves the word was added exactly once.
                var added = AdPlatform.Read(p => p.Keywords.Single(k => k.Showword == word));
                Assert.Equal(2001, added.UnitId);
                // The grid now holds the old words plus the new one, sorted as Listed returns
                // them.
                Assert.Equal(before.Concat(new[] { word }).OrderBy(w => w), Listed(window, panel));
                // The local row carries the unit as a string, while the platform's UnitId is a
                // number.
                Assert.Equal("2001", StoredWord(added.Id).unitid);

                // 修改关键词: its bid and match type.
                Tick(window, panel, word);
                window.BeginInvoke(new Action(() => Get<ToolStripMenuItem>(panel, "tsmEditKeyword").PerformClick()));
                var edit = Ui.WaitForWindow(f => f is EditKeywords);
                edit.Do(() =>
                {
                    edit.Field<TextBox>("mtxtBid").Text = "2.30";
                    // This combo's values are ints, so the value is given as 63 and not "63".
                    edit.Field<ComboBox>("mcbbWmatch").SelectedValue = 63;
                    edit.Field<Button>("mbtnOK").PerformClick();
                });
                Assert.Equal("关键词修改成功！", Ui.CloseMessageBox());
                UiThread.WaitFor(() => !Ui.OpenForms().Contains(edit), "the dialog to close");
                // Assert.Equal on anonymous objects compares them by value only when their
                // property names and types match. That is why Bid is cast to decimal? to match the
                // platform's type.
                Assert.Equal(new { Bid = (decimal?)2.30m, Wmatch = "63" }, AdPlatform.Read(p => p.Keywords.Where(k => k.Id == added.Id).Select(k => new { k.Bid, k.Wmatch }).Single()));
                var stored = StoredWord(added.Id);
                Assert.Equal(new { bid = "2.30", wmatch = "63" }, new { stored.bid, stored.wmatch });
                // The panel's list shows match type 63 by its name, 精确.
                Assert.Equal("精确", Ui.Read(window, () => SmartPricingUc.tempList.Single(w => w.showword == word).newwmatch));

                // 删除关键词: the word leaves the grid and the table, the others stay.
                Tick(window, panel, word);
                window.BeginInvoke(new Action(() => Get<ToolStripMenuItem>(panel, "tsmDeleteKeyword").PerformClick()));
                // Yes confirms the deletion. The text counts the one ticked word.
                Assert.Equal("确定要删除选中的1个关键词吗？", AnswerMessageBox(window, DialogResult.Yes));
                // The grid has finished updating once tempList is back to the size it had before
                // the add.
                UiThread.WaitFor(() => Ui.Read(window, () => SmartPricingUc.tempList.Count) == before.Count, "the word to leave the grid");
                Assert.Equal(before, Listed(window, panel));
                Assert.Null(StoredWord(added.Id));
            }
            finally
            {
                // Message boxes are closed first, because an open modal box would keep the dialogs
                // and the window from closing.
                Ui.CloseMessageBoxes();
                Ui.OpenForms().Where(f => f is SpreadCenter.AddKeyword || f is EditKeywords).ToList().ForEach(Ui.Close);
                Close(window, panel);
                AdPlatform.Read(p => p.Keywords.RemoveAll(k => k.Showword == word));
            }
        }

        [Fact]
        public void SavingKeywordsToAnExistingGroupAddsNoDuplicate()
        {
            SignInAndSync();
            // Group details are deleted before their groups, so the first save below creates the
            // user's only group.
            new DirectSql().Execute("delete from JustmentGroupDetails where Userid=" + UserId);
            new DirectSql().Execute("delete from JustmentGroup where Userid=" + UserId);
            var window = OpenPanel(out SmartPricingUc panel);
            try
            {
                Search(window, panel, "蛋糕");
                // The first save creates 蛋糕词 holding 生日蛋糕.
                SaveGroup(window, panel, g => { g.Field<CheckBox>("mckbNewGroup").Checked = true; g.Field<TextBox>("mtxtGroupName").Text = "蛋糕词"; }, "生日蛋糕");
                // Index 0 picks the group just made, since it is the user's only one. 生日蛋糕 is
                // saved into it a second time, together with 蛋糕配送.
                SaveGroup(window, panel, g => g.Field<ComboBox>("mcbbGroupName").SelectedIndex = 0, "生日蛋糕", "蛋糕配送");
                var details = new DirectSql().ExecuteDataTable("select Winfoid from JustmentGroupDetails where Userid=" + UserId).Rows.Cast<DataRow>().Select(r => r[0].ToString()).OrderBy(x => x);
                // Two winfoids and no third row means 生日蛋糕 was not stored twice.
                Assert.Equal(new[] { WinfoidOf("生日蛋糕"), WinfoidOf("蛋糕配送") }.Select(x => x.ToString()).OrderBy(x => x), details);
                // Rows[0] is the only group, and its count must be 2 rather than 3.
                Assert.Equal("2", new DirectSql().ExecuteDataTable("select KeywordCount from JustmentGroup where Userid=" + UserId).Rows[0][0].ToString());
            }
            finally
            {
                Ui.OpenForms().OfType<SaveGroup>().ToList().ForEach(Ui.Close);
                Close(window, panel);
            }
        }

        [Fact]
        public void PricingPlanIsGivenToTheChosenKeywords()
        {
            SignInAndSync();
            var window = OpenPanel(out SmartPricingUc panel);
            try
            {
                Search(window, panel, "蛋糕");
                // Tick clears every other row, so only these two words receive the plan.
                Tick(window, panel, "生日蛋糕", "蛋糕配送");
                window.Do(() => Get<Button>(panel, "mbtnSetPricePlan").PerformClick());
                var plan = Ui.WaitForWindow(f => f is SetPricingPlan);
                plan.Do(() =>
                {
                    plan.Field<ComboBox>("cbleftexpectrankm").SelectedValue = 2;
                    // Every ceiling box gets 3.5, so the plan has a ceiling for each period and
                    // side.
                    foreach (string box in new[] { "leftmorninghighprice", "rightmorninghighprice", "leftafternoonhighprice", "rightafternoonhighprice", "leftnighthighprice", "rightnighthighprice" })
                    {
                        plan.Field<TextBox>(box).Text = "3.5";
                    }
                    plan.Field<Button>("btnOk").PerformClick();
                });
                UiThread.WaitFor(() => !Ui.OpenForms().Contains(plan), "the plan to be saved");
                Dictionary<string, string> planOf = PlanOfEachWord();
                // SignInAndSync cleared all earlier plans, so the two ticked words are the only
                // ones with a plan.
                Assert.Equal(new[] { WinfoidOf("生日蛋糕"), WinfoidOf("蛋糕配送") }.Select(x => x.ToString()).OrderBy(x => x), planOf.Keys.OrderBy(x => x));
                var saved = JsonConvert.DeserializeObject<JustmentBackup>(planOf.Values.First());
                // One value from each end of the form is checked: the morning left rank and the
                // night right ceiling.
                Assert.Equal(new { Rank = 2, Price = 3.5 }, new { Rank = saved.MorningLeftRank, Price = saved.NightRightHighPrice });
            }
            finally
            {
                Ui.OpenForms().OfType<SetPricingPlan>().ToList().ForEach(Ui.Close);
                Close(window, panel);
            }
        }

        [Fact]
        public void PricingLogListsTheDaysAndTheWordAskedFor()
        {
            SignInAndSync();
            // 101 changes of one word and 2 of another today, and one of the second yesterday.
            var log = Enumerable.Range(0, 101).Select(i => new AdjustmentHistoryLog { Userid = UserId, winfoid = "1", showword = "生日蛋糕", bid = "2.00", justtime = DateTime.Today.AddMinutes(i) })
                .Concat(Enumerable.Range(0, 2).Select(i => new AdjustmentHistoryLog { Userid = UserId, winfoid = "2", showword = "蛋糕配送", bid = "3.00", justtime = DateTime.Today.AddMinutes(200 + i) }))
                .Concat(new[] { new AdjustmentHistoryLog { Userid = UserId, winfoid = "2", showword = "蛋糕配送", bid = "1.00", justtime = DateTime.Today.AddHours(-2) } }).ToList();
            // The rows go straight into the table, so no pricing run is needed to produce them.
            using (var adapter = TableAdapter<AdjustmentHistoryLog>.Open()) adapter.InsertBatch(log);
            var window = UiThread.Show(() => new PriceTrend());
            try
            {
                Func<string> pages = () => Ui.Read(window, () => window.Field<Control>("labcount").Text);
                Func<List<string>> bids = () => Ui.Read(window, () => window.Field<DataGridView>("dgv_xfjl").Rows.Cast<DataGridViewRow>().Select(r => ((AdjustmentHistoryLog)r.DataBoundItem).bid).ToList());
                // Today holds 101 + 2 = 103 rows, shown as two pages; the wait assumes 100 rows
                // per page.
                UiThread.WaitFor(() => pages() == "总页码：2", "today's two pages");
                window.Do(() => window.Field<Button>("tbdown").PerformClick());
                // The second page holds the last 3 of the 103 rows. Yesterday's 1.00 row, at 22:00
                // the day before, is not listed.
                UiThread.WaitFor(() => bids().Count == 3, "the second page");
                Assert.DoesNotContain("1.00", bids());

                // Asked from page 2, the word's query starts on its only page.
                window.Do(() =>
                {
                    window.Field<TextBox>("tbKeywords").Text = "配送";
                    window.Field<Button>("btSelect").PerformClick();
                });
                // The search returns the word's two rows from today, in order. Yesterday's row
                // stays excluded.
                UiThread.WaitFor(() => bids().SequenceEqual(new[] { "3.00", "3.00" }), "the word's changes");
                Assert.Equal("总页码：1", pages());
            }
            finally
            {
                window.Do(window.Close);
            }
        }

        [Fact]
        public void DownloadBringsBackTheUploadedPlans()
        {
            SignInAndSync();
            // Three words share two plans, and the last two words share one plan.
            AssignPlan(NewPlan(rank: 1, ceiling: 3.00), WinfoidOf("生日蛋糕"));
            AssignPlan(NewPlan(rank: 13, ceiling: 1000), WinfoidOf("蛋糕配送"), WinfoidOf("鲜花速递"));
            // PlanOfEachWord zeroes each plan's id before turning it into JSON, so this snapshot
            // can equal the downloaded plans even though they get new ids.
            Dictionary<string, string> uploaded = PlanOfEachWord();
            // Three words have a plan, one entry per word.
            Assert.Equal(3, uploaded.Count);

            var window = OpenPanel(out SmartPricingUc panel);
            try
            {
                // The upload ends in a message box, so the click is posted and the box is answered
                // from here.
                window.BeginInvoke(new Action(() => Get<Button>(panel, "mbtnUpLoadSet").PerformClick()));
                Assert.StartsWith("调价配置上传成功", AnswerMessageBox(window, DialogResult.OK));

                // The local settings are gone, as on another computer.
                new DirectSql().Execute("update WordInfo set ProgramId=null where Userid=" + UserId);
                new DirectSql().Execute("delete from JustmentBackup where Userid=" + UserId);

                window.BeginInvoke(new Action(() => Get<Button>(panel, "mbtnDownLoadSet").PerformClick()));
                // The download asks for confirmation first, then reports success in a second box.
                Assert.Contains("确定要下载吗", AnswerMessageBox(window, DialogResult.Yes));
                Assert.StartsWith("调价配置下载成功", AnswerMessageBox(window, DialogResult.OK));
            }
            finally
            {
                Close(window, panel);
            }
            // Checked after the window is closed. Each word must again hold a plan with the same
            // settings.
            Assert.Equal(uploaded, PlanOfEachWord());
        }

        // ---- the user's steps

        /// <summary>
        /// Logs in to the ad platform stand-in and sets UserInfo as a login does
        /// (BatchLogin.LoginValidate with Main.UpdateUserManager), then syncs the account's plans,
        /// units, creatives and keywords into the local database as Cogradient does, replacing the
        /// user's earlier rows. The user starts with no pricing plans and no pricing log.
        /// Returns the keywords synced.
        /// </summary>
        private static List<WordInfo> SignInAndSync()
        {
            // Runs before userid is set. LogIn only compares tokens and does not depend on the
            // user id.
            LogIn();
            UserInfo.userid = UserId;
            BatchLogin.GetUserSystemSetting();
            var account = Spider.GetUserAccountInfo().data.listData[0];
            // An empty balance counts as 0. The invariant culture makes "12.50" parse the same
            // whatever the machine's culture.
            UserInfo.Balance = Convert.ToDecimal(account.balance == "" ? "0" : account.balance, CultureInfo.InvariantCulture);
            UserInfo.region = account.wregion;
            UserInfo.userstate = account.userstat;
            UserInfo.siteurl = Spider.GetUserInfo().url;

            var sql = new DirectSql();
            // Wiping these six tables is why a test starts with no pricing plans and no pricing
            // log. The table name is formatted straight into the SQL.
            foreach (string table in new[] { "PlanInfo", "UnitInfo", "IdeaInfo", "WordInfo", "JustmentBackup", "AdjustmentHistoryLog" })
            {
                sql.Execute(string.Format("delete from {0} where Userid={1}", table, UserId));
            }
            // Plans, units, creatives and keywords are each fetched and stamped with UserId before
            // their batch insert, so the local rows belong to this user.
            List<PlanInfo> plans = Spider.GetListPlanInfo();
            plans.ForEach(x => x.userid = UserId);
            using (var adapter = TableAdapter<PlanInfo>.Open()) adapter.InsertBatch(plans);
            List<UnitInfo> units = Spider.GetListUnitInfo();
            units.ForEach(x => x.userid = UserId);
            using (var adapter = TableAdapter<UnitInfo>.Open()) adapter.InsertBatch(units);
            List<IdeaInfo> ideas = Spider.GetListIdeaInfo("", "");
            ideas.ForEach(x => x.Userid = UserId);
            using (var adapter = TableAdapter<IdeaInfo>.Open()) adapter.InsertBatch(ideas);
            List<WordInfo> words = Spider.GetListWordInfoAll("", "", "");
            // Each keyword also gets the time of this sync as its Updatetime.
            words.ForEach(x => { x.Userid = UserId; x.Updatetime = DateTime.Now; });
            using (var adapter = TableAdapter<WordInfo>.Open()) adapter.InsertBatch(words);

            // A new login starts with the panel's caches empty (Main.logout clears them).
            SmartPricingUc.wordAndJustList?.Clear();
            SmartPricingUc.wordList?.Clear();
            SmartPricingUc.tempList?.Clear();
            return words;
        }

        /// <summary>Logs in to the ad platform stand-in as the login window does, unless the spider holds the current token.</summary>
        private static void LogIn()
        {
            if (UserInfo.Token == null || UserInfo.Token != AdPlatform.Read(p => p.Account.Token))
            {
                Spider.DownLoadImg();
                Assert.Equal("0", Spider.Login(AdPlatform.Read(p => p.Account.UserName), AdPlatform.Read(p => p.Account.Password), AdPlatform.CaptchaCode()));
            }
        }

        /// <summary>A pricing plan with one target rank and ceiling for every period and column.</summary>
        private static JustmentBackup NewPlan(int rank, double ceiling)
        {
            // Three periods of 0–8, 8–16 and 16–24 cover the whole day, so the same rank and
            // ceiling apply whenever a test runs.
            return new JustmentBackup
            {
                Userid = UserId,
                MorningLeftRank = rank, MorningRightRank = rank, AfternoonLeftRank = rank, AfternoonRightRank = rank, NightLeftRank = rank, NightRightRank = rank,
                MorningLeftHighPrice = ceiling, MorningRightHighPrice = ceiling, AfternoonLeftHighPrice = ceiling,
                AfternoonRightHighPrice = ceiling, NightLeftHighPrice = ceiling, NightRightHighPrice = ceiling,
                MorningStartTime = 0, MorningEndTime = 8, AfternoonStartTime = 8, AfternoonEndTime = 16, NightStartTime = 16, NightEndTime = 24,
                Region = "", Autoregion = 1, ExceedHighPrice = 0,
            };
        }

        /// <summary>Saves the plan and gives it to the keywords, as SetPricingPlan's 保存 does.</summary>
        private static void AssignPlan(JustmentBackup plan, params long[] winfoids)
        {
            long programId;
            using (var adapter = TableAdapter<JustmentBackup>.Open())
            {
                // CreateUpdate returns the new plan's id, which the keywords then store as their
                // ProgramId.
                programId = adapter.CreateUpdate(plan);
            }
            foreach (long winfoid in winfoids)
            {
                // Exactly one updated row is required, so a winfoid missing from the synced
                // WordInfo rows fails here. The winfoid is quoted because the column holds text.
                Assert.Equal(1, new DirectSql().Execute(string.Format("update WordInfo set ProgramId={0} where Userid={1} and winfoid='{2}'", programId, UserId, winfoid)));
            }
        }

        /// <summary>The panel in a window of its own, once it has loaded its keywords.</summary>
        private static Form OpenPanel(out SmartPricingUc panel)
        {
            // The panel is built inside the UI-thread delegate, so it is handed out through this
            // captured variable.
            SmartPricingUc created = null;
            var window = UiThread.Show(() =>
            {
                var form = new Form { Width = 1200, Height = 700 };
                created = new SmartPricingUc(null) { Dock = DockStyle.Fill };
                form.Controls.Add(created);
                return form;
            });
            panel = created;
            // Waits for the panel's keyword list to fill. An account with no keywords would time
            // out here.
            UiThread.WaitFor(() => SmartPricingUc.tempList.Count > 0, "the keywords to load");
            WaitForGrid(panel);
            return window;
        }

        /// <summary>Types the text into the search box and presses 搜索.</summary>
        private static void Search(Form window, SmartPricingUc panel, string text)
        {
            window.Do(() =>
            {
                Get<Control>(panel, "txtSeach").Text = text;
                Get<Button>(panel, "btnSeach").PerformClick();
            });
            // The search runs on searchT, and the grid is filled after it finishes, hence the
            // second wait.
            UiThread.WaitFor(() => !Get<Thread>(panel, "searchT").IsAlive, "the search");
            WaitForGrid(panel);
        }

        /// <summary>Waits until the grid has been filled and the panel is usable again.</summary>
        private static void WaitForGrid(SmartPricingUc panel)
        {
            UiThread.WaitFor(() =>
            {
                Thread fill = Get<Thread>(panel, "fillThread");
                // fillThread is null until the first fill starts. The loading picture being hidden
                // marks the panel as usable.
                return (fill == null || !fill.IsAlive) && !panel.pbLoading.Visible;
            }, "the grid to fill");
        }

        /// <summary>
        /// Waits for a message box on the window's UI thread, clicks its button of the given answer
        /// ("OK", "Yes", ... as mono's message box names them) as a user does, and returns its text.
        /// </summary>
        internal static string AnswerMessageBox(Form window, DialogResult answer)
        {
            Form box = null;
            UiThread.WaitFor(() =>
            {
                // OpenForms is read on the window's UI thread. !InvokeRequired keeps only a box
                // owned by that thread, and the type name matches mono's message box form.
                window.Invoke(new Action(() => box = Application.OpenForms.Cast<Form>()
                    .FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired && f.Visible)));
                return box != null;
            }, "a message box");
            // The text is read from the box's private field before the click disposes the box.
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            // The button is found by its caption, which matches the enum name ("OK", "Yes"), and
            // is clicked from the UI thread's queue.
            window.BeginInvoke(new Action(() => box.Controls.OfType<Button>().Single(b => b.Text == answer.ToString()).PerformClick()));
            // Returns only once the box is gone, so the next step does not find the same box
            // again.
            UiThread.WaitFor(() => box.IsDisposed || !box.Visible, "the message box to close");
            return text;
        }

        /// <summary>
        /// Stops a pricing run still going (a test that failed midway), closes the window and
        /// empties the panel's shared caches, as a logout does.
        /// </summary>
        private static void Close(Form window, SmartPricingUc panel)
        {
            // StopPricing is called only while a run is alive, and the thread must end before the
            // window is closed.
            Thread run = Get<Thread>(panel, "startThread");
            if (run != null && run.IsAlive)
            {
                window.Do(() => panel.StopPricing());
                UiThread.WaitFor(() => !run.IsAlive, "the pricing run to end");
            }
            window.Do(() => window.Close());
            // These lists are static, so clearing them keeps one test's keywords out of the next
            // test.
            SmartPricingUc.wordAndJustList?.Clear();
            SmartPricingUc.wordList?.Clear();
            SmartPricingUc.tempList?.Clear();
        }

        /// <summary>Ticks the keywords' rows in the grid, and only those, as a user does.</summary>
        private static void Tick(Form window, SmartPricingUc panel, params string[] words)
        {
            window.Do(() =>
            {
                foreach (DataGridViewRow row in panel.dgvKeywordMng.Rows)
                {
                    // Every row is set, ticked or not, so ticks left by an earlier step are
                    // cleared. Cell 0 holds the tick box.
                    row.Cells[0].Value = words.Contains((string)row.Cells["showword"].Value);
                }
            });
        }

        /// <summary>Ticks the keywords, opens 保存分组, chooses the group and saves.</summary>
        private static void SaveGroup(Form window, SmartPricingUc panel, Action<Form> choose, params string[] words)
        {
            Tick(window, panel, words);
            // BeginInvoke, because the button opens SaveGroup modally.
            window.BeginInvoke(new Action(() => Get<Button>(panel, "mbtnSaveGroup").PerformClick()));
            var dialog = Ui.WaitForWindow(f => f is SaveGroup);
            dialog.Do(() =>
            {
                choose(dialog);
                dialog.Field<Button>("mbtnOK").PerformClick();
            });
            // Saving refreshes the grid, so the grid is also awaited before returning.
            UiThread.WaitFor(() => !Ui.OpenForms().Contains(dialog), "the group to be saved");
            WaitForGrid(panel);
        }

        // ---- what the test reads

        /// <summary>The user's local row of the keyword; null when there is none.</summary>
        private static WordInfo StoredWord(long winfoid)
        {
            using (var adapter = TableAdapter<WordInfo>.Open())
            {
                // FirstOrDefault returns null when the row has been deleted, which the delete step
                // checks.
                return adapter.Select().Where(Where.And(Where.Equal("Userid", UserId), Where.Equal("winfoid", winfoid.ToString()))).FirstOrDefault();
            }
        }

        /// <summary>The keywords the panel lists, as its list, its grid and its count show them.</summary>
        private static List<string> Listed(Form window, SmartPricingUc panel)
        {
            List<string> listed = null, shown = null;
            string count = null;
            window.Do(() =>
            {
                // The list, the grid and the count are read in one UI-thread call, so they
                // describe the same moment.
                listed = SmartPricingUc.tempList.Select(w => w.showword).OrderBy(w => w).ToList();
                shown = panel.dgvKeywordMng.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["showword"].Value).OrderBy(w => w).ToList();
                count = panel.mlblCount.Text;
            });
            Assert.Equal(listed, shown);
            // A list of 3 words expects the label 当前共有【3】条记录！.
            Assert.Equal("当前共有【" + listed.Count + "】条记录！", count);
            return listed;
        }

        /// <summary>The plan (its settings as JSON) of each of the user's keywords that has one.</summary>
        private static Dictionary<string, string> PlanOfEachWord()
        {
            Dictionary<int, string> plans;
            using (var adapter = TableAdapter<JustmentBackup>.Open())
            {
                // Plans are keyed by their id. The id is zeroed before serialising, so two plans
                // with equal settings give equal JSON.
                plans = adapter.Select().Where(Where.Equal("Userid", UserId)).ToDictionary(p => p.ProgramId, p =>
                {
                    p.ProgramId = 0;
                    return JsonConvert.SerializeObject(p);
                });
            }
            DataTable words = new DirectSql().ExecuteDataTable(string.Format("select winfoid,ProgramId from WordInfo where Userid={0} and ProgramId is not null", UserId));
            // Words without a plan are left out by the query. A ProgramId with no plan row would
            // throw KeyNotFoundException here.
            return words.Rows.Cast<DataRow>().ToDictionary(r => r["winfoid"].ToString(), r => plans[Convert.ToInt32(r["ProgramId"])]);
        }

        /// <summary>The bids of the user's pricing log (调价日志) for the keyword.</summary>
        private static List<decimal> LoggedBids(long winfoid)
        {
            DataTable log = new DirectSql().ExecuteDataTable(string.Format("select bid from AdjustmentHistoryLog where Userid={0} and winfoid='{1}'", UserId, winfoid));
            // The invariant culture parses the stored "2.00" regardless of the machine's culture.
            return log.Rows.Cast<DataRow>().Select(r => decimal.Parse(r["bid"].ToString(), CultureInfo.InvariantCulture)).ToList();
        }

        private static long WinfoidOf(string showword)
        {
            return AdPlatform.Read(p => p.Keywords.Single(k => k.Showword == showword).Id);
        }

        /// <summary>The keyword's own bid on the ad platform stand-in.</summary>
        private static decimal? BidOf(long winfoid)
        {
            return AdPlatform.Read(p => p.Keywords.Single(k => k.Id == winfoid).Bid);
        }

        /// <summary>
        /// A null bid leaves the word untouched, which keeps a bid-less word as it was.
        /// </summary>
        private static void SetBid(long winfoid, decimal? bid)
        {
            if (bid != null)
            {
                LogIn();
                // The bid is sent with two decimals, for example 2.8 as "2.80". "200" is the
                // status expected on success.
                Assert.Equal("200", Spider.MODKeywordSuccess(winfoid.ToString(), "", bid.Value.ToString("0.00", CultureInfo.InvariantCulture), "", "").status);
            }
        }

        /// <summary>A field of the panel (its controls and threads), as the designer names it.</summary>
        private static T Get<T>(SmartPricingUc panel, string name)
        {
            // Static is included so shared fields are found too. A wrong name makes GetField
            // return null, and the call below then throws.
            return (T)typeof(SmartPricingUc).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(panel);
        }
    }
}
