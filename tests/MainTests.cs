/*
 * Drives the main window the way a user would after a login. Ui.OpenMain opens it, and the tests
 * reach private controls and fields by reflection. Clicks that open modal dialogs or message boxes
 * are posted with BeginInvoke, so the test thread stays free to wait for and answer them. Values
 * are read back on the window's UI thread. Each test sets the static UserInfo.userid first, then
 * seeds that user's local tables or settings through the helpers below. It then checks the
 * AdPlatform's state, the local tables, config files or saved mails. InMain wraps every
 * main-window test so that windows, the login and the user's rows are removed even when an
 * assertion fails.
 */
extern alias adplatform;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BaiduHelperV2.Common;
using BaiduHelperV2.IntelligentCueing;
using BaiduHelperV2.Login;
using BaiduHelperV2.SpreadCenter;
using BaiduHelperV2.Spider;
using BdCore.Core;
using BdCore.Model;
using MetroFramework.Controls;
using Xunit;
using AdPlatform = adplatform::AdPlatform.Program;

namespace BaiduHelperV2.Tests
{
    /// <summary>
    /// The jobs the main window starts: its buttons, its dialogs and its timers, after a login
    /// as BatchLogin hands it over.
    /// </summary>
    [Collection("stand-ins")]
    public class MainTests
    {
        /// <summary>
        /// Same singleton instance the Ui helpers use, so both see one login token.
        /// </summary>
        private static readonly BaiduSpider Spider = BaiduSpider.GetInstance();

        [Fact]
        public void SuggestedKeywordsAreAddedToTheChosenUnitWithTheirMatchAndBid()
        {
            const int userid = 94301;
            UserInfo.userid = userid;
            Ui.EnsureLoggedIn();
            // Puts the platform's plans and units in the local tables, so the plan-and-unit dialog
            // below can offer the ids it selects.
            StoreAccount(userid, Spider.GetListPlanInfo(), Spider.GetListUnitInfo());
            // The stand-in suggests the dictionary's words that contain the seed and are not yet the account's.
            var expected = AdPlatform.Read(p => p.Dictionary.Select(w => w.Word).Where(w => w.Contains("鲜花")).Except(p.Keywords.Select(k => k.Showword)).ToList());
            InMain(userid, (main, login) =>
            {
                // Posted, not invoked, because the click opens a window and the test thread must
                // stay free to find it.
                main.BeginInvoke(new Action(() => main.Field<MetroButton>("mbtnIntelligentCueing").PerformClick()));
                var window = (frmIntelligentCueing)Ui.WaitForWindow(f => f is frmIntelligentCueing);
                var grid = window.Field<DataGridView>("dgvNikon");
                window.Do(() =>
                {
                    var tabs = window.Field<MetroTabControl>("mtcIntelligentCueing");
                    tabs.SelectedTab = window.Field<MetroTabPage>("metroTabPage5");
                    window.Field<MetroTextBox>("mtxtWords").Text = "鲜花";
                    window.Field<MetroButton>("mbtnSelect").PerformClick();
                });
                // Suggestions load in the background, so the count is polled until it matches the
                // expected list.
                UiThread.WaitFor(() => Ui.Read(window, () => grid.RowCount) == expected.Count, "the suggestions");
                Assert.Equal(expected.OrderBy(w => w), Ui.Read(window, () => Shown(grid)).OrderBy(w => w));

                // Two rows ticked by clicking them, as a user does.
                var chosen = new List<string>();
                window.Do(() =>
                {
                    // Rows 0 and 2 need at least three suggestions, which the equality check above
                    // has already shown.
                    foreach (int row in new[] { 0, 2 })
                    {
                        // OnCellClick is protected, so it is called by reflection after the
                        // current cell is moved, the way a real click does it. The word is read at
                        // the same moment, so chosen holds exactly the ticked rows.
                        grid.CurrentCell = grid.Rows[row].Cells[1];
                        typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
                        chosen.Add((string)grid.Rows[row].Cells["showword"].Value);
                    }
                });

                // The three dialogs run in turn. Each one is modal and has to close before the
                // next button is posted.
                Dialog(window, "mbtnEditMate", f => f is EditWmatch, d =>
                {
                    d.Field<MetroComboBox>("mcbbWmatch").SelectedItem = "精确";
                    d.Field<MetroButton>("mbtnOK").PerformClick();
                });
                Dialog(window, "mbtnEditPlanAndUnit", f => f is EditPlanAndUnit, d =>
                {
                    // Plan 1002 and unit 2003 have to exist in the rows StoreAccount stored. Unit
                    // 2003 is what the platform check below expects.
                    d.Field<MetroComboBox>("mcbbPlan").SelectedValue = "1002";
                    d.Field<MetroComboBox>("mcbbUnit").SelectedValue = "2003";
                    d.Field<MetroButton>("mbtnOK").PerformClick();
                });
                Dialog(window, "mbtnEditBid", f => f is BatchModifyThePrice, d =>
                {
                    d.Field<MetroTextBox>("mtxtBid").Text = "2.5";
                    d.Field<MetroButton>("mbtnOK").PerformClick();
                });
                window.Do(() => window.Field<MetroButton>("mbtnAdd").PerformClick());
                Assert.Equal("关键词添加成功！", Ui.CloseMessageBox());

                // Ids become strings so they can be compared with the local winfoid column.
                var added = AdPlatform.Read(p => p.Keywords.Where(k => chosen.Contains(k.Showword))
                    .Select(k => new { k.Showword, k.UnitId, k.Wmatch, k.Bid, Id = k.Id.ToString() }).ToList());
                Assert.Equal(chosen.OrderBy(w => w), added.Select(k => k.Showword).OrderBy(w => w));
                // Anonymous types with the same property names and types are equal when their
                // values are. Bid is typed as decimal? to match the platform's property, or the
                // two objects would be of different types.
                Assert.All(added, k => Assert.Equal(new { UnitId = 2003L, Wmatch = "63", Bid = (decimal?)2.5m }, new { k.UnitId, k.Wmatch, k.Bid }));
                using (var ta = TableAdapter<WordInfo>.Open())
                {
                    var stored = ta.Select().Where(Where.Equal("Userid", userid)).ToList();
                    // The local table must hold exactly the ids the platform gave the new
                    // keywords, no more.
                    Assert.Equal(added.Select(k => k.Id).OrderBy(x => x), stored.Select(w => w.winfoid).OrderBy(x => x));
                    Assert.All(stored, w => Assert.Equal(new { unitid = "2003", wmatch = "63" }, new { w.unitid, w.wmatch }));
                }
                // After the add, the two chosen words leave the grid, so its count drops from
                // expected.Count by 2.
                UiThread.WaitFor(() => Ui.Read(window, () => grid.RowCount) == expected.Count - 2, "the added words to leave the list");
                Assert.Empty(Ui.Read(window, () => Shown(grid)).Intersect(chosen));
            }, () => AdPlatform.Read(p => p.Keywords.RemoveAll(k => k.UnitId == 2003 && expected.Contains(k.Showword))));
        }

        [Fact]
        public void SuggestionsThatFailedToLoadAreFetchedAgainByTheNextWindow()
        {
            Ui.EnsureLoggedIn();
            // The static flag makes each new window fetch its categories again.
            frmIntelligentCueing.CategoriesNeedLoading = true;
            // The login has run out: the first window's four fetches are refused.
            UserInfo.Token = "expired";
            var first = UiThread.Show(() => new frmIntelligentCueing());
            // runThread is the window's background fetch. Its end means all four fetches have
            // failed.
            UiThread.WaitFor(() => !first.Field<System.Threading.Thread>("runThread").IsAlive, "the first window's fetches");
            Ui.Close(first);
            // Logging in again restores a valid token before the second window opens.
            Ui.EnsureLoggedIn();
            var second = UiThread.Show(() => new frmIntelligentCueing());
            try
            {
                // Rows only appear if the second window fetched again instead of keeping the first
                // one's failure.
                UiThread.WaitFor(() => Ui.Read(second, () => second.Field<DataGridView>("dgvNikon").RowCount) > 0, "the 执搜词 suggestions");
            }
            finally
            {
                Ui.Close(second);
            }
        }

        [Fact]
        public void AccountSyncStoresTheAccountLocallyAndHandsBackToMain()
        {
            const int userid = 94302;
            UserInfo.userid = userid;
            // Clears every local table for the user, so after the sync the Stored lists can only
            // hold what it wrote.
            ClearAccount(userid);
            InMain(userid, (main, login) =>
            {
                // The login has run out: the plans can't be fetched, which the dialog says, and it can be closed.
                UserInfo.Token = "expired";
                main.BeginInvoke(new Action(() => main.Field<MetroButton>("mbtnSynchronousAccount").PerformClick()));
                // This first dialog gets an expired token, so loading plans fails. It has to
                // report the error and still allow closing.
                var failed = Ui.WaitForWindow(f => f is Cogradient.Cogradient);
                Assert.Equal("网络异常，请检查网络连接后重试！", Ui.CloseMessageBox());
                // Posted because the close asks for confirmation in a modal box, which
                // AnswerMessageBox answers from this thread.
                failed.BeginInvoke(new Action(failed.Field<MetroButton>("mbtnClose").PerformClick));
                Assert.Equal("确定要关闭同步窗口吗？", SmartPricingTests.AnswerMessageBox(failed, DialogResult.OK));
                UiThread.WaitFor(() => !Ui.OpenForms().Contains(failed), "the dialog to close");
                Ui.EnsureLoggedIn();

                main.BeginInvoke(new Action(() => main.Field<MetroButton>("mbtnSynchronousAccount").PerformClick()));
                // The closed dialog is excluded so that only the new sync window can match.
                var sync = Ui.WaitForWindow(f => f is Cogradient.Cogradient && f != failed);
                var start = sync.Field<MetroButton>("mbtnStartCogradient");
                // The start button becomes enabled only once the plans have loaded with the new
                // token.
                UiThread.WaitFor(() => Ui.Read(sync, () => start.Enabled), "the account's plans");
                sync.Do(start.PerformClick);
                UiThread.WaitFor(() => !Ui.OpenForms().Contains(sync), "the sync to finish");
                UiThread.WaitFor(() => Ui.Read(main, () => main.Enabled), "the main window to take clicks again");

                // Ids and Stored both give distinct, sorted strings, so each pair compares equal
                // whatever the order or duplicates. Monitored words can repeat across folders.
                Assert.Equal(AdPlatform.Read(p => Ids(p.Plans.Select(x => x.Id))), Stored("planid", "PlanInfo", userid));
                Assert.Equal(AdPlatform.Read(p => Ids(p.Units.Select(x => x.Id))), Stored("unitid", "UnitInfo", userid));
                Assert.Equal(AdPlatform.Read(p => Ids(p.Keywords.Select(x => x.Id))), Stored("winfoid", "WordInfo", userid));
                Assert.Equal(AdPlatform.Read(p => Ids(p.Ideas.Select(x => x.Id))), Stored("ideaid", "IdeaInfo", userid));
                Assert.Equal(AdPlatform.Read(p => Ids(p.Sublinks.Select(x => x.Id))), Stored("Creativeid", "Sublink", userid));
                Assert.Equal(AdPlatform.Read(p => Ids(p.Folders.Select(x => x.Id))), Stored("Folderid", "Monifolders", userid));
                Assert.Equal(AdPlatform.Read(p => Ids(p.Folders.SelectMany(x => x.Words))), Stored("Winfoid", "Moniwords", userid));
            });
        }

        [Fact]
        public void SiteCheckListsAnUnreachablePageAndMailsTheAlert()
        {
            const int userid = 94303;
            const string owner = "owner@flowers.example";
            UserInfo.userid = userid;
            Ui.EnsureLoggedIn();
            // The site check reads its URLs from the user's locally stored creatives.
            StoreIdeas(userid);
            // Checked every 1.5 minutes, with the alert mailed to the owner.
            StoreSettings(userid, s => { s.AbnormalRemind = 1; s.RemindInterval = 1.5m; s.MessageEmail = owner; });
            // The mail directory is listed before the check, so the file it adds can be picked out
            // afterwards by Except.
            var mailsBefore = Mails();
            InMain(userid, (main, login) =>
            {
                // The timer ticks each second; the test starts it near the end of its 90 ticks.
                main.Do(() => typeof(Main).GetField("siteCheckTicks", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, 88));
                Assert.Equal("检测到您的推广网址访问异常，已发送提醒邮件至您的邮箱！", Ui.CloseMessageBox());
                var window = Ui.WaitForWindow(f => f is CountCode.websiteDetection);
                Assert.Equal(new object[] { "http://www.example-flowers.com/plants.html" }, Ui.Read(window, () => window.Field<ListBox>("lbUrls").Items.Cast<object>().ToArray()));
                // Single requires exactly one new mail file since the listing above.
                string mail = System.IO.File.ReadAllText(Mails().Except(mailsBefore).Single());
                // The saved mail holds the SMTP RCPT TO line, which names the recipient.
                Assert.Contains("RCPT TO:<" + owner + ">", mail);
                Ui.Close(window);
            });
        }

        [Fact]
        public void TrackingCodeCheckListsTheLandingPagesWithoutTheCode()
        {
            // The stand-in's landing pages carry the tracking code of user 1.
            const int userid = 1;
            UserInfo.userid = userid;
            Ui.EnsureLoggedIn();
            StoreIdeas(userid);
            StoreSettings(userid, s => s.CountcodeRemind = 1);
            // Today's check has not run for the user.
            var record = XElement.Load("Config/DetectRecord.xml");
            record.Elements("dr").Where(d => (string)d.Attribute("ID") == userid.ToString()).Remove();
            record.Save("Config/DetectRecord.xml");
            InMain(userid, (main, login) =>
            {
                // BatchLogin started the check's 30 s timer; the test shortens its wait.
                main.Do(() => main.timerWz.Interval = 200);
                var window = Ui.WaitForWindow(f => f is CountCode.formDetection);
                Assert.Equal(new object[] { "http://www.example-flowers.com/cakes.html" }, Ui.Read(window, () => window.Field<ListBox>("lbUrls").Items.Cast<object>().ToArray()));
                Ui.Close(window);
            });
        }

        [Fact]
        public void LogOffReturnsToTheLoginWindowWithTheTimersStopped()
        {
            const int userid = 94304;
            UserInfo.userid = userid;
            // The shutdown is a day away, so the timer is armed but never fires during the test.
            StoreSettings(userid, s => { s.IsautoShutdown = 1; s.Shutdowntime = DateTime.Now.AddDays(1); });
            InMain(userid, (main, login) =>
            {
                Assert.True(Ui.Read(main, () => main.timerShutdown.Enabled), "the shutdown timer is armed");
                main.BeginInvoke(new Action(() => main.Field<MetroButton>("mbtnLogOff").PerformClick()));
                // Answering Yes confirms the logoff. AssertLoggedOff then checks the result.
                Assert.Equal("确定要注销当前账户吗？", SmartPricingTests.AnswerMessageBox(main, DialogResult.Yes));
                AssertLoggedOff(main, login);
            });
        }

        [Fact]
        public void AutoPricingTimerRunsFromTheLoginWhenItsTimeWindowIsAhead()
        {
            const int userid = 94310;
            UserInfo.userid = userid;
            StoreSettings(userid, s =>
            {
                s.Autojustwords = 1;
                // The window starts one hour from now and is stored as text in the format the
                // settings use. The timer must start even though the start time has not yet come.
                s.Starttime = DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss");
                s.Endtime = DateTime.Now.AddHours(2).ToString("yyyy-MM-dd HH:mm:ss");
            });
            InMain(userid, (main, login) =>
                UiThread.WaitFor(() => Ui.Read(main, () => main.timerZntj.Enabled), "the auto pricing timer"));
        }

        [Fact]
        public void KeepAliveWithAClearedTokenLogsOff()
        {
            const int userid = 94305;
            UserInfo.userid = userid;
            InMain(userid, (main, login) =>
            {
                // An empty token makes the next keep-alive tick treat the login as expired.
                UserInfo.Token = "";
                // The keep-alive ticks every 2 minutes; the test brings the next tick forward.
                var keepAlive = main.Field<System.Timers.Timer>("_timer");
                // Changing a running System.Timers.Timer's interval restarts its count, so the
                // tick comes after about 100 ms.
                keepAlive.Interval = 100;
                Assert.Equal("登录信息已失效，请重新登录！", Ui.CloseMessageBox());
                AssertLoggedOff(main, login);
            });
        }

        [Fact]
        public void SettingsSaveWhatThePricingPanelShowsAndLoadItAgain()
        {
            const int userid = 94306;
            UserInfo.userid = userid;
            // A new user: no settings yet.
            ClearAccount(userid);
            InMain(userid, (main, login) =>
            {
                // The start time is set to 08:30 today. shownEnd takes the panel's default end
                // time, which is compared with what gets saved.
                DateTime start = DateTime.Today.AddHours(8.5), shownEnd = default(DateTime);
                bool designation = false, endShutdown = false;
                // A new user has no settings, so the panel shows its defaults. The test saves them
                // as they appear, apart from the start time.
                var panel = OpenPricingPanel(main, out Form setup);
                setup.Do(() =>
                {
                    designation = panel.Field<MetroRadioButton>("rbxhsj").Checked;
                    endShutdown = panel.Field<MetroRadioButton>("rbjsgj").Checked;
                    shownEnd = panel.Field<DateTimePicker>("DateEnd").Value;
                    panel.Field<DateTimePicker>("DateStar").Value = start;
                });
                Confirm(setup);
                var saved = Settings(userid);
                // The radio buttons' states are stored as 1 or 0.
                Assert.Equal(new { DesignationTime = designation ? 1 : 0, Justmentendshutdown = endShutdown ? 1 : 0, Year = 1753 },
                    new { saved.DesignationTime, saved.Justmentendshutdown, saved.Shutdowntime.Year });
                Assert.Equal(start, Convert.ToDateTime(saved.Starttime));
                // Only the time of day is compared, because the date saved for the end time may
                // differ from the picker's date.
                Assert.Equal(shownEnd.ToString("HH:mm:ss"), Convert.ToDateTime(saved.Endtime).ToString("HH:mm:ss"));

                // Reopened, the panel shows the saved start and saves 账户状态不正常时提前关机.
                DateTime shownStart = default(DateTime);
                // The settings dialog closed when it saved, so the panel is opened again from the
                // start.
                panel = OpenPricingPanel(main, out setup);
                setup.Do(() =>
                {
                    shownStart = panel.Field<DateTimePicker>("DateStar").Value;
                    panel.Field<MetroCheckBox>("cbbzctqgj").Checked = true;
                });
                Assert.Equal(start, shownStart);
                Confirm(setup);
                // The checkbox ticked on the reopened panel is saved as IsAdvanceShutdown 1.
                Assert.Equal(1, Settings(userid).IsAdvanceShutdown);
            });
        }

        [Fact]
        public void TrackingCodeIsCopiedToTheClipboard()
        {
            const int userid = 94308;
            UserInfo.userid = userid;
            InMain(userid, (main, login) =>
            {
                main.BeginInvoke(new Action(() => main.Field<MetroButton>("btnSetup").PerformClick()));
                var setup = Ui.WaitForWindow(f => f is Setup.BasicSetup);
                string code = null;
                setup.Do(() =>
                {
                    setup.Field<MetroButton>("btnCountCode").PerformClick();
                    var panel = setup.Field<Setup.CountCodeControl>("_countCodeControl");
                    code = panel.Field<MetroTextBox>("txtcode").Text;
                    // Posted from inside Do so that the copy, which opens a message box, runs
                    // after Do returns. The test thread can then close the box.
                    setup.BeginInvoke(new Action(panel.Field<MetroButton>("btnCopyCode").PerformClick));
                });
                // The tracking code shown in the panel includes the user's id.
                Assert.Contains(userid.ToString(), code);
                Assert.Equal("统计代码已复制到剪贴板！", Ui.CloseMessageBox());
                // The clipboard is read on the window's thread, because Clipboard needs an STA
                // thread.
                Assert.Equal(code, Ui.Read(setup, Clipboard.GetText));
            });
        }

        [Fact]
        public void MaliciousClickProtectionTurnedOffIsSaved()
        {
            const int userid = 94309;
            UserInfo.userid = userid;
            StoreSettings(userid, s => s.IsMaliceClick = 1);
            // The control is shown in its own window, so no main window or login is involved. Its
            // cleanup is therefore done here instead of by InMain.
            var window = UiThread.Show(() => new Setup.DefendClickControl());
            try
            {
                window.Do(() =>
                {
                    window.Field<CheckBox>("cb_feydj").Checked = false;
                    window.Field<MetroButton>("btSave").PerformClick();
                });
                // The stored setting starts at 1, so a 0 here can only come from the save.
                Assert.Equal(0, Settings(userid).IsMaliceClick);
            }
            finally
            {
                if (!window.IsDisposed) Ui.Close(window);
                ClearAccount(userid);
            }
        }

        [Fact]
        public void CreativeAssistantWritesTheTemplatesCreativeAndAddsIt()
        {
            const int userid = 94307;
            UserInfo.userid = userid;
            Ui.EnsureLoggedIn();
            StoreAccount(userid, Spider.GetListPlanInfo(), Spider.GetListUnitInfo());
            InMain(userid, (main, login) =>
            {
                main.BeginInvoke(new Action(() => main.Field<MetroButton>("mbtnCreativeAssistant").PerformClick()));
                var assistant = Ui.WaitForWindow(f => f is CreativeAssistant.CreativeAssistant);
                string title = null, desc = null;
                assistant.Do(() =>
                {
                    assistant.Field<MetroComboBox>("mcbKeyword").Text = "生日蛋糕";
                    assistant.Field<MetroTextBox>("mtxtPoints").Text = "当天送达，新鲜现做";
                    assistant.Field<MetroButton>("mbtnCompose").PerformClick();
                    title = assistant.Field<MetroTextBox>("mtxtTitle").Text;
                    desc = assistant.Field<MetroTextBox>("mtxtDesc").Text;
                });
                // The composed title and description follow the keyword, in braces, and the
                // entered points.
                Assert.Equal("{生日蛋糕}-当天送达", title);
                Assert.Equal("{生日蛋糕}，当天送达，新鲜现做。欢迎来电咨询！", desc);

                assistant.BeginInvoke(new Action(() => assistant.Field<MetroButton>("mbtnAddIdea").PerformClick()));
                var add = Ui.WaitForWindow(f => f is AddOrModIdea);
                UiThread.WaitFor(() => Ui.Read(add, () => add.Field<MetroComboBox>("cbplan").Items.Count) > 0, "the user's plans");
                add.Do(() =>
                {
                    // Plan 1002 and unit 2003 come from the rows StoreAccount stored for the user.
                    add.Field<MetroComboBox>("cbplan").SelectedValue = "1002";
                    add.Field<MetroComboBox>("cbunit").SelectedValue = "2003";
                    add.Field<MetroTextBox>("txturl").Text = "http://www.example-flowers.com/cakes.html";
                    add.Field<MetroTextBox>("txtmiurl").Text = "http://m.example-flowers.com/cakes.html";
                    add.Field<MetroTextBox>("txtmshowurl").Text = "m.example-flowers.com";
                    add.Field<MetroButton>("btnOK").PerformClick();
                });
                UiThread.WaitFor(() => !Ui.OpenForms().Contains(add), "the creative to be added");
                // On the platform the title and description carry an added {关键词} prefix, compared
                // with what the assistant composed.
                Assert.True(AdPlatform.Read(p => p.Ideas.Any(i => i.UnitId == 2003 && i.Title == "{关键词}{生日蛋糕}-当天送达" && i.Desc1 == "{关键词}{生日蛋糕}，当天送达，新鲜现做。欢迎来电咨询！"
                    && i.Miurl == "http://m.example-flowers.com/cakes.html")));
                // Kept locally too, so the 创意 tab lists it after the next login.
                using (var ta = TableAdapter<IdeaInfo>.Open())
                {
                    Assert.Contains(ta.Select().Where(Where.Equal("Userid", userid)).ToList(), i => i.title == "{关键词}{生日蛋糕}-当天送达");
                }
            }, () => AdPlatform.Read(p => p.Ideas.RemoveAll(i => i.Title.Contains("{生日蛋糕}-当天送达"))));
        }

        // ---- helpers

        /// <summary>
        /// Opens the main window for the user as a login does and runs the job in it; then, however
        /// it ended, closes the windows it left open, newest first, logs off and removes the user's
        /// local rows and what the cleanup names.
        /// </summary>
        private static void InMain(int userid, Action<Main, BatchLogin> job, Action cleanup = null)
        {
            Main main = null;
            BatchLogin login = null;
            try
            {
                // If opening fails, main or login may stay null. CloseMain accepts null for both.
                main = Ui.OpenMain(out login);
                job(main, login);
            }
            finally
            {
                // Message boxes are closed first so their modal loops end before the windows under
                // them close.
                Ui.CloseMessageBoxes();
                // OpenForms lists windows in the order they opened. Reverse closes dialogs before
                // the windows that own them.
                Ui.OpenForms().Where(f => !(f is Main) && !(f is BatchLogin)).Reverse().ToList().ForEach(Ui.Close);
                Ui.CloseMain(main, login);
                // Runs even when the job failed, so the next test never sees this user's rows.
                ClearAccount(userid);
                // The test's own cleanup runs last, after the logout and the local deletes.
                cleanup?.Invoke();
            }
        }

        /// <summary>Opens 设置 from the main window and its pricing panel, once the dialog has read the user's settings.</summary>
        private static Control OpenPricingPanel(Main main, out Form setup)
        {
            // Ss is static. The current reference is kept so the wait below can tell when the new
            // dialog has loaded its own settings.
            var before = Setup.BasicSetup.Ss;
            main.BeginInvoke(new Action(() => main.Field<MetroButton>("btnSetup").PerformClick()));
            setup = Ui.WaitForWindow(f => f is Setup.BasicSetup);
            UiThread.WaitFor(() => Setup.BasicSetup.Ss != before, "the user's settings");
            // An out parameter can't be used inside a lambda, so a local copy is captured instead.
            var dialog = setup;
            setup.Do(() => dialog.Field<MetroButton>("btnPrice").PerformClick());
            // The pricing panel is kept in a private static field of BasicSetup, read here after
            // the button click has created it.
            return (Control)typeof(Setup.BasicSetup).GetField("_pc", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        private static void Confirm(Form setup)
        {
            setup.Do(() => setup.Field<MetroButton>("btnconfirm").PerformClick());
            // The dialog closes once it saves, so its disappearance marks the save as done.
            UiThread.WaitFor(() => !Ui.OpenForms().Contains(setup), "the settings to be saved");
        }

        private static SystemSetting Settings(int userid)
        {
            // Single throws if the user has no settings row or more than one.
            using (var ta = TableAdapter<SystemSetting>.Open()) return ta.Select().Where(Where.Equal("Userid", userid)).Single();
        }

        private static void AssertLoggedOff(Main main, BatchLogin login)
        {
            // Depending on how the logoff ends, the main window may be disposed or only hidden.
            UiThread.WaitFor(() => main.IsDisposed || !main.Visible, "the main window to close");
            UiThread.WaitFor(() => login.Visible, "the login window");
            // The short pause gives a late timer tick time to show a message box before the checks
            // below.
            System.Threading.Thread.Sleep(300);
            Assert.False(main.Field<System.Timers.Timer>("_timer").Enabled, "the keep-alive timer runs");
            Assert.False(main.timerShutdown.Enabled, "the shutdown timer runs");
            Assert.DoesNotContain(Ui.OpenForms(), f => f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>Stores the user's settings: a new user's, changed as given.</summary>
        private static void StoreSettings(int userid, Action<SystemSetting> change)
        {
            // Starts from the defaults a new user gets at login, so only the fields changed by the
            // caller differ.
            var settings = BatchLogin.NewUserSetting();
            settings.Userid = userid;
            change(settings);
            using (var ta = TableAdapter<SystemSetting>.Open())
            {
                // The old row is deleted first, so the user ends up with a single settings row.
                ta.Delete(Where.Equal("Userid", userid));
                ta.CreateUpdate(settings);
            }
        }

        /// <summary>Stores the account's creatives for the user, as the account sync does.</summary>
        private static void StoreIdeas(int userid)
        {
            // Earlier rows are removed so the insert doesn't duplicate creatives from a previous
            // run.
            ClearAccount(userid);
            var ideas = Spider.GetListIdeaInfo("", "");
            ideas.ForEach(i => i.Userid = userid);
            using (var ta = TableAdapter<IdeaInfo>.Open()) ta.InsertBatch(ideas);
        }

        private static List<string> Ids(IEnumerable<long> ids)
        {
            // Distinct and sorted, matching what Stored returns, so the two lists can be compared
            // directly.
            return ids.Select(x => x.ToString()).Distinct().OrderBy(x => x).ToList();
        }

        private static List<string> Stored(string column, string table, int userid)
        {
            // Only the first selected column is used. userid is an int, and the column and table
            // names come from the tests.
            var rows = new DirectSql().ExecuteDataTable(string.Format("select {0} from {1} where Userid={2}", column, table, userid));
            return rows.Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).Distinct().OrderBy(x => x).ToList();
        }

        private static List<string> Mails()
        {
            // If no mail has been saved yet, the directory doesn't exist and the list is empty.
            return System.IO.Directory.Exists("mails") ? System.IO.Directory.GetFiles("mails").ToList() : new List<string>();
        }

        /// <summary>Stores plans and units in the local tables for the user, as the account sync does.</summary>
        private static void StoreAccount(int userid, List<PlanInfo> plans, List<UnitInfo> units)
        {
            // Clears all of the user's tables, settings included, before plans and units are
            // inserted.
            ClearAccount(userid);
            plans.ForEach(p => p.userid = userid);
            units.ForEach(u => u.userid = userid);
            using (var ta = TableAdapter<PlanInfo>.Open()) ta.InsertBatch(plans);
            using (var ta = TableAdapter<UnitInfo>.Open()) ta.InsertBatch(units);
        }

        private static void ClearAccount(int userid)
        {
            var sql = new DirectSql();
            // Each table is filtered by its Userid column, so the rows of other users stay
            // untouched.
            foreach (string table in new[] { "PlanInfo", "UnitInfo", "IdeaInfo", "WordInfo", "Sublink", "Monifolders", "Moniwords", "SystemSetting" })
            {
                sql.Execute(string.Format("delete from {0} where Userid={1}", table, userid));
            }
        }

        private static List<string> Shown(DataGridView grid)
        {
            // The cell is cast to string, so a non-string value in the showword column throws
            // here.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["showword"].Value).ToList();
        }

        /// <summary>Clicks the window's button that opens a modal dialog, fills the dialog in on its thread and waits for it to close.</summary>
        private static void Dialog(Form window, string button, Func<Form, bool> which, Action<Form> fill)
        {
            // Posted because the button opens the dialog modally, which would block a synchronous
            // call.
            window.BeginInvoke(new Action(() => window.Field<MetroButton>(button).PerformClick()));
            var dialog = Ui.WaitForWindow(which);
            // The fill runs on the dialog's own thread, because its controls belong to that
            // thread.
            dialog.Do(() => fill(dialog));
            UiThread.WaitFor(() => !Ui.OpenForms().Contains(dialog), "the dialog to close");
        }
    }
}
