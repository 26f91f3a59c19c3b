extern alias adplatform;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaiduHelperV2.Bodyguard;
using BaiduHelperV2.Common;
using BaiduHelperV2.Guard;
using BaiduHelperV2.Spider;
using BaiduHelperV2.SpreadCenter;
using BdCore.Core;
using BdCore.Model;
using MetroFramework.Controls;
using Xunit;
using AdPlatform = adplatform::AdPlatform.Program;

namespace BaiduHelperV2.Tests
{
    /// <summary>
    /// Main's tabs, each shown in a window of its own: what they list of the user's local
    /// database and what their dialogs add through the ad platform stand-in.
    /// </summary>
    [Collection("stand-ins")]
    public class TabsTests
    {
        /// <summary>
        /// Its lists seed the local tables, and the expected counts are taken from those same
        /// lists, so the assertions hold whatever number of items it returns.
        /// </summary>
        private static readonly BaiduSpider Spider = BaiduSpider.GetInstance();

        /// <summary>Shows a tab's control in a window on a UI thread of its own.</summary>
        private static Form Host<T>(Func<T> create, out T control) where T : Control
        {
            // An out parameter cannot be captured by a lambda, so the control is caught in this
            // local and copied out after Show returns. Show waits for the window's Shown event, so
            // made is set by then.
            T made = null;
            var form = UiThread.Show(() =>
            {
                var f = new Form { Width = 1024, Height = 600 };
                made = create();
                made.Dock = DockStyle.Fill;
                f.Controls.Add(made);
                return f;
            });
            control = made;
            return form;
        }

        /// <summary>
        /// The tests use user ids 94201 to 94208, one for each test. Rows seeded by one test
        /// therefore never count in another's listing, and each cleanup deletes only its own.
        /// </summary>
        [Fact]
        public void PlanAddedInItsDialogIsListedFirst()
        {
            const int userid = 94201;
            // The suffix is the last five digits of the tick count. For example, ticks ending in
            // 12345 give the name 测试计划12345, so a rerun is unlikely to meet an earlier run's plan,
            // and Single below can find this run's plan by name.
            string name = "测试计划" + DateTime.Now.Ticks % 100000;
            // This is set before the tab is made, since the expected count is the number of rows
            // seeded for this id.
            UserInfo.userid = userid;
            Ui.EnsureLoggedIn();
            var plans = Spider.GetListPlanInfo();
            // The fetched plans are restamped with the test's id so they are stored under this
            // account only.
            plans.ForEach(p => p.userid = userid);
            using (var ta = TableAdapter<PlanInfo>.Open())
            {
                // Earlier rows for the id are deleted first; otherwise rows left by a failed run
                // would raise the count above plans.Count.
                ta.Delete(Where.Equal("userid", userid));
                ta.InsertBatch(plans);
            }
            Ui.ClearTabLists();
            PlanUc tab;
            var form = Host(() => new PlanUc(), out tab);
            try
            {
                // The expected text is built from the seeded list. With 5 plans it is
                // 当前共有【5】个推广计划.
                Assert.Equal("当前共有【" + plans.Count + "】个推广计划", Ui.Read(form, () => tab.mlbCount.Text));
                // The dialog is modal on the tab's thread.
                form.BeginInvoke(new Action(() => tab.Field<MetroButton>("mbtnAdd").PerformClick()));
                Form dialog = null;
                // The dialog is assigned inside the condition, which is polled every 50 ms for up
                // to 30 seconds, so it is non-null once WaitFor returns.
                UiThread.WaitFor(() => (dialog = Ui.OpenForms().FirstOrDefault(f => f is AddPlan)) != null, "the new plan dialog");
                // Do runs through Invoke on the dialog's thread and waits. The clicked button here
                // leads to no modal box, as the count check that follows shows.
                dialog.Do(() =>
                {
                    dialog.Field<MetroTextBox>("txtplanname").Text = name;
                    dialog.Field<MetroButton>("btnAddPlan").PerformClick();
                });
                // The count must rise by exactly one: with 5 seeded plans the label must read 【6】.
                UiThread.WaitFor(() => Ui.Read(form, () => tab.mlbCount.Text) == "当前共有【" + (plans.Count + 1) + "】个推广计划", "the plan count");

                string planid = AdPlatform.Read(p => p.Plans.Single(x => x.Name == name).Id.ToString());
                Assert.Equal(name, PlanUc.listplan[0].planname);
                Assert.Equal(planid, PlanUc.listplan[0].planid);
                using (var ta = TableAdapter<PlanInfo>.Open())
                {
                    Assert.Equal(name, ta.Select().Where(Where.Equal("planid", planid)).Single().planname);
                    Assert.Equal(plans.Count + 1, ta.Select().Where(Where.Equal("userid", userid)).Count());
                }
            }
            finally
            {
                // The cleanup steps run whether or not an assertion failed. Message boxes and
                // dialogs are closed before the host window, whose Close waits on the same UI
                // thread through Do.
                Ui.CloseMessageBoxes();
                Ui.OpenForms().OfType<AddPlan>().ToList().ForEach(Ui.Close);
                form.Do(form.Close);
                Ui.ClearTabLists();
                using (var ta = TableAdapter<PlanInfo>.Open()) ta.Delete(Where.Equal("userid", userid));
                // The platform offers no deletion of plans: the stand-in's state is put back directly.
                AdPlatform.Read(p => p.Plans.RemoveAll(x => x.Name == name));
            }
        }

        [Fact]
        public void PlanEditThePlatformRefusesKeepsItsDialogOpen()
        {
            Ui.EnsureLoggedIn();
            var plan = Spider.GetListPlanInfo()[0];
            // EditPlanInfo is itself a Form, so it is shown directly on the UI thread rather than
            // hosted.
            var dialog = UiThread.Show(() => new EditPlanInfo(plan));
            try
            {
                // A budget that is not a number, then a name of blanks, which the platform refuses.
                dialog.BeginInvoke(new Action(() =>
                {
                    // The click is queued with BeginInvoke and not run with Invoke, because it
                    // leads to a message box that the test thread must be free to read and close.
                    // A budget of "." gives the budget message of the first assertion.
                    dialog.Field<MetroTextBox>("mtxtBudget").Text = ".";
                    dialog.Field<MetroButton>("btnOK").PerformClick();
                }));
                Assert.Equal("每日预算不能低于50元！", Ui.CloseMessageBox());
                dialog.BeginInvoke(new Action(() =>
                {
                    // With the budget emptied, the click gets past the budget check, as the second
                    // message differs from the first. The blank name then goes on to the platform.
                    dialog.Field<MetroTextBox>("mtxtBudget").Text = "";
                    dialog.Field<MetroTextBox>("planname").Text = "  ";
                    dialog.Field<MetroButton>("btnOK").PerformClick();
                }));
                Assert.Equal("修改推广计划失败，请稍后重试！", Ui.CloseMessageBox());
                Assert.Contains(dialog, Ui.OpenForms());
                Assert.Equal(plan.planname, AdPlatform.Read(p => p.Plan(plan.planid).Name));
            }
            finally
            {
                Ui.CloseMessageBoxes();
                if (!dialog.IsDisposed) Ui.Close(dialog);
            }
        }

        [Fact]
        public void UnitTabListsTheUsersUnits()
        {
            const int userid = 94202;
            string name = "测试单元" + DateTime.Now.Ticks % 100000;
            UserInfo.userid = userid;
            Ui.EnsureLoggedIn();
            var units = Spider.GetListUnitInfo();
            units.ForEach(u => u.userid = userid);
            using (var ta = TableAdapter<UnitInfo>.Open())
            {
                ta.Delete(Where.Equal("userid", userid));
                ta.InsertBatch(units);
                // Another account's unit in the same database.
                ta.CreateUpdate(new UnitInfo { unitid = "t94292", unitname = "别人的单元", userid = userid + 90 });
            }
            Ui.ClearTabLists();
            UnitShow tab;
            // Main binds the unit tab when it loads.
            var form = Host(() => new UnitShow(), out tab);
            try
            {
                // Do waits for the binding to finish, so the label read next already reflects it.
                form.Do(tab.BindUnit);
                Assert.Equal("当前共有【" + units.Count + "】个推广单元", Ui.Read(form, () => tab.mlabUnitCount.Text));
                Ui.AssertListed(units.Select(u => u.unitid), UnitShow.listunit, u => u.unitid, u => u.unitstat);

                // A unit added in its dialog is listed, even when the dialog was closed before the
                // platform answered.
                var plans = Spider.GetListPlanInfo();
                // The user's plans are stored too, because the dialog's plan box is set below.
                // finally removes them by the same user id.
                plans.ForEach(p => p.userid = userid);
                using (var ta = TableAdapter<PlanInfo>.Open()) ta.InsertBatch(plans);
                form.BeginInvoke(new Action(tab.Field<MetroButton>("mbtnAdd").PerformClick));
                var add = Ui.WaitForWindow(f => f is AddUnit);
                // Filling, clicking and closing all run inside the Read callback. This is how the
                // test closes the dialog before the platform's answer, as the comment above
                // describes.
                AdPlatform.Read(p =>
                {
                    add.Do(() =>
                    {
                        add.Field<ComboBox>("cbplan").SelectedValue = "1001";
                        add.Field<TextBox>("txtunitName").Text = name;
                        // The bid is given with two decimals, as text in the dialog's box.
                        add.Field<TextBox>("txtunitbid").Text = "1.50";
                        add.Field<Button>("btnOk").PerformClick();
                    });
                    Ui.Close(add);
                    // Read takes a function with a result, as its other calls show, so a 0 is
                    // returned here and not used.
                    return 0;
                });
                // The new unit may reach the static list after the dialog is gone, so the list is
                // polled by the unique name.
                UiThread.WaitFor(() => Ui.Read(form, () => UnitShow.listunit.Any(u => u.unitname == name)), "the new unit");
            }
            finally
            {
                form.Do(form.Close);
                Ui.ClearTabLists();
                using (var ta = TableAdapter<UnitInfo>.Open())
                {
                    ta.Delete(Where.Equal("userid", userid));
                    ta.Delete(Where.Equal("userid", userid + 90));
                }
                using (var ta = TableAdapter<PlanInfo>.Open()) ta.Delete(Where.Equal("userid", userid));
                AdPlatform.Read(p => p.Units.RemoveAll(u => u.Name == name));
            }
        }

        [Fact]
        public void IdeaTabListsTheUsersCreatives()
        {
            const int userid = 94203;
            UserInfo.userid = userid;
            Ui.EnsureLoggedIn();
            // Both filters are passed empty.
            var ideas = Spider.GetListIdeaInfo("", "");
            ideas.ForEach(i => i.Userid = userid);
            using (var ta = TableAdapter<IdeaInfo>.Open())
            {
                // In this table the column is spelled Userid, unlike the userid of the plan and
                // unit tables. The column name given to Delete must match each table.
                ta.Delete(Where.Equal("Userid", userid));
                ta.InsertBatch(ideas);
            }
            Ui.ClearTabLists();
            IdeaUc tab;
            var form = Host(() => new IdeaUc(), out tab);
            try
            {
                Assert.Equal("当前共有【" + ideas.Count + "】条创意", Ui.Read(form, () => tab.mlbCount.Text));
                // Visible is compared through its string form, so the label must be hidden.
                Assert.Equal("False", Ui.Read(form, () => tab.lbts.Visible.ToString()));
                // The state is stored as text and parsed with int.Parse, which throws if an idea's
                // state is not a number.
                Ui.AssertListed(ideas.Select(i => i.ideaid), IdeaUc.listIdea, i => i.ideaid, i => int.Parse(i.ideastat));
            }
            finally
            {
                form.Do(form.Close);
                Ui.ClearTabLists();
                using (var ta = TableAdapter<IdeaInfo>.Open()) ta.Delete(Where.Equal("Userid", userid));
            }
        }

        [Fact]
        public void GuardTabListsTheUsersMonitorFolders()
        {
            const int userid = 94204;
            UserInfo.userid = userid;
            Ui.EnsureLoggedIn();
            // As the account sync stores them.
            var folders = Spider.GetFolderRightModel().data.listdata.Select(t => new Monifolders
            {
                Folderid = t.folderid, Foldername = t.foldername, Fstat = Convert.ToInt32(t.fstat),
                Moniwordcount = Convert.ToInt32(t.moniwordcount), Clks = Convert.ToInt32(t.clks), Shows = Convert.ToInt32(t.shows),
                Paysum = decimal.Parse(t.paysum), Userid = userid
            }).ToList();
            // Without at least one folder, the check on the count would pass on nothing, and
            // Listmonifolders[0] below would throw.
            Assert.NotEmpty(folders);
            using (var ta = TableAdapter<Monifolders>.Open())
            {
                ta.Delete(Where.Equal("Userid", userid));
                ta.InsertBatch(folders);
            }
            Ui.ClearTabLists();
            GuardUc tab;
            var form = Host(() => new GuardUc(), out tab);
            try
            {
                Assert.Equal("当前共有【" + folders.Count + "】个监控文件夹", Ui.Read(form, () => tab.mlbCount.Text));
                Assert.Equal("False", Ui.Read(form, () => tab.lbts.Visible.ToString()));
                // The state selector gives 0 for every folder.
                Ui.AssertListed(folders.Select(f => f.Folderid), GuardUc.Listmonifolders, f => f.Folderid, f => 0);

                // The first folder's words, as the account sync stores them.
                var word = Spider.GetListWordInfoAll("", "", "")[0];
                // Only the first word of the full list is stored, under the test's user.
                word.Userid = userid;
                using (var ta = TableAdapter<WordInfo>.Open())
                {
                    ta.Delete(Where.Equal("Userid", userid));
                    ta.InsertBatch(new List<WordInfo> { word });
                }
                using (var ta = TableAdapter<Moniwords>.Open())
                {
                    ta.Delete(Where.Equal("Userid", userid));
                    // The word is linked to the first listed folder through its winfoid. That
                    // single link is why the words window must end with exactly one row.
                    ta.CreateUpdate(new Moniwords { Userid = userid, Folderid = GuardUc.Listmonifolders[0].Folderid, Winfoid = word.winfoid });
                }
                // The click is queued, so the test thread can wait for the words window rather
                // than block on it.
                form.BeginInvoke(new Action(() => tab.Field<MetroButton>("mbtnShowWords").PerformClick()));
                var words = Ui.WaitForWindow(f => f is ShowGuardWords);
                // RowCount is read on the words window's own thread and polled until it equals the
                // one linked word.
                UiThread.WaitFor(() => Ui.Read(words, () => words.Field<DataGridView>("dgvWords").RowCount) == 1, "the folder's words");
                Ui.Close(words);
            }
            finally
            {
                form.Do(form.Close);
                Ui.ClearTabLists();
                // The folders, the folder-word links and the word are each deleted by the test's
                // user id.
                using (var ta = TableAdapter<Monifolders>.Open()) ta.Delete(Where.Equal("Userid", userid));
                using (var ta = TableAdapter<Moniwords>.Open()) ta.Delete(Where.Equal("Userid", userid));
                using (var ta = TableAdapter<WordInfo>.Open()) ta.Delete(Where.Equal("Userid", userid));
            }
        }

        [Fact]
        public void AdditionalCreativeTabListsTheUsersSublinksByState()
        {
            const int userid = 94205;
            UserInfo.userid = userid;
            Ui.EnsureLoggedIn();
            // As the account sync stores them (the fields the tab shows).
            var sublinks = Spider.GetTiveIdeaList().data.listdata.Select(t => new Sublink
            {
                Creativeid = t.creativeid, Planid = t.planid, Planname = t.planname, Unitid = t.unitid, Unitname = t.unitname,
                Pausestat = Convert.ToInt32(t.pausestat), Stat = Convert.ToInt32(t.stat), Userid = userid
            }).ToList();
            // If every sublink had the same state, the state check could not tell one order from
            // another, so at least two distinct states are required.
            Assert.True(sublinks.Select(s => s.Stat).Distinct().Count() > 1, "the stand-in's sublinks differ in state");
            using (var ta = TableAdapter<Sublink>.Open())
            {
                ta.Delete(Where.Equal("Userid", userid));
                ta.InsertBatch(sublinks.OrderByDescending(s => s.Stat).ToList());
            }
            Ui.ClearTabLists();
            AdditionalCreativeUC tab;
            var form = Host(() => new AdditionalCreativeUC(), out tab);
            try
            {
                // Main reloads the tab when it loads.
                form.Do(tab.Reload);
                // Do waits for Reload to finish, so the count and list read next come from this
                // user's seeded rows.
                Assert.Equal("当前共有【" + sublinks.Count + "】个附加创意", Ui.Read(form, () => tab.mlabCount.Text));
                Assert.Equal("False", Ui.Read(form, () => tab.lbts.Visible.ToString()));
                Ui.AssertListed(sublinks.Select(s => s.Creativeid), AdditionalCreativeUC.listsublink, s => s.Creativeid, s => s.Stat);

                // With the platform out of reach, a delete and a pause fail: the user is told, the
                // buttons take clicks again and the list keeps its rows.
                System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:9");
                // The first row's ck cell is checked so that the delete has a selected row to act
                // on.
                form.Do(() => tab.Field<DataGridView>("dgvAdditionalCreative").Rows[0].Cells["ck"].Value = true);
                form.BeginInvoke(new Action(tab.Field<MetroButton>("mbtnDelete").PerformClick));
                // The delete's confirmation is answered Yes so the request is attempted and fails
                // with the proxy moved.
                SmartPricingTests.AnswerMessageBox(form, DialogResult.Yes);
                Assert.Equal("网络异常，请检查网络连接后重试！", Ui.CloseMessageBox());
                // The buttons are polled until they are enabled again, which shows the failed
                // delete did not leave them disabled.
                UiThread.WaitFor(() => Ui.Read(form, () => tab.Field<MetroButton>("mbtnDelete").Enabled), "the buttons");
                form.BeginInvoke(new Action(tab.Field<MetroButton>("mbtnIsEnable").PerformClick));
                // The confirmation shows on the worker's thread.
                var confirm = Ui.WaitForMessageBox();
                // The OK button is clicked through the message box's own Invoke, because the box
                // belongs to the worker's thread and not to the tab's.
                confirm.Invoke(new Action(() => confirm.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick()));
                Assert.Equal("该附加创意已不存在（可能已在推广后台被删除）！", Ui.CloseMessageBox());
                UiThread.WaitFor(() => Ui.Read(form, () => tab.Field<MetroButton>("mbtnIsEnable").Enabled), "the buttons");
                // Neither failed request may remove a row from the static list.
                Assert.Equal(sublinks.Count, AdditionalCreativeUC.listsublink.Count);
            }
            finally
            {
                Ui.CloseMessageBoxes();
                System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:18080");
                form.Do(form.Close);
                Ui.ClearTabLists();
                using (var ta = TableAdapter<Sublink>.Open()) ta.Delete(Where.Equal("Userid", userid));
            }
        }

        [Fact]
        public void ExtraLinksOfASiteGivenWithHttpsPassTheSiteCheck()
        {
            const int userid = 94208;
            UserInfo.userid = userid;
            Ui.EnsureLoggedIn();
            // The user's site URL is kept here and restored in finally; the test gives it an https
            // scheme while the links use http.
            string site = UserInfo.siteurl;
            UserInfo.siteurl = "https://www.example-flowers.com/";
            var plans = Spider.GetListPlanInfo();
            var units = Spider.GetListUnitInfo();
            plans.ForEach(p => p.userid = userid);
            units.ForEach(u => u.userid = userid);
            // Plans and units are stored without deleting first, and finally removes them by the
            // test's user id.
            using (var ta = TableAdapter<PlanInfo>.Open()) ta.InsertBatch(plans);
            using (var ta = TableAdapter<UnitInfo>.Open()) ta.InsertBatch(units);
            AdditionalCreativeUC tab;
            var form = Host(() => new AdditionalCreativeUC(), out tab);
            try
            {
                form.BeginInvoke(new Action(tab.Field<MetroButton>("mbtnAdd").PerformClick));
                var add = Ui.WaitForWindow(f => f is AddOrModAppendIdea);
                add.Do(() =>
                {
                    // Links of the site; the repeated name stops the save at the next check, before the platform.
                    foreach (var pair in new[] { "1鲜花", "2鲜花", "3蛋糕" })
                    {
                        add.Field<Control>("chainsName" + pair[0]).Text = pair.Substring(1);
                        add.Field<Control>("chainsURL" + pair[0]).Text = "http://www.example-flowers.com/" + pair[0] + ".html";
                    }
                    // The click is queued from inside Do, so the Invoke returns before the message
                    // box opens and the test thread can close it.
                    add.BeginInvoke(new Action(add.Field<MetroButton>("btnOK").PerformClick));
                });
                // Reaching the repeated-name message shows that the links passed the site check
                // before it.
                Assert.Equal("子链名称不能重复！", Ui.CloseMessageBox());
                Ui.Close(add);
            }
            finally
            {
                UserInfo.siteurl = site;
                Ui.CloseMessageBoxes();
                form.Do(form.Close);
                using (var ta = TableAdapter<UnitInfo>.Open()) ta.Delete(Where.Equal("userid", userid));
                using (var ta = TableAdapter<PlanInfo>.Open()) ta.Delete(Where.Equal("userid", userid));
            }
        }

        [Fact]
        public void SearchGuardTabListsTheUsersDefenceLogNewestFirst()
        {
            const int userid = 94206;
            UserInfo.userid = userid;
            var now = DateTime.Now;
            using (var ta = TableAdapter<MaliceLog>.Open())
            {
                ta.Delete(Where.Equal("Userid", userid));
                ta.Delete(Where.Equal("Userid", userid + 90));
                // There are two entries for the user, 2 hours and 5 minutes old, and a newer one
                // for userid + 90. The grid must list only the two, newest first.
                ta.CreateUpdate(
                    new MaliceLog { Userid = userid, MonitorTime = now.AddHours(-2), MonitorInfo = "鲜花速递这几个关键词点击出现异常，此次我们将为您下架此关键词\r\n" },
                    new MaliceLog { Userid = userid, MonitorTime = now.AddMinutes(-5), MonitorInfo = "上架鲜花速递这几个关键词\r\n" },
                    new MaliceLog { Userid = userid + 90, MonitorTime = now, MonitorInfo = "将203.0.113.7这些IP加入到IP过滤\r\n" });
            }
            BodyguardUC tab;
            var form = Host(() => new BodyguardUC(), out tab);
            try
            {
                // The tab reads the log when it is first shown.
                UiThread.WaitFor(() => Ui.Read(form, () => tab.Field<MetroLabel>("mlbLogCount").Text) == "当前共有【2】条记录！", "the log count");
                List<string> shown = null;
                // The grid is read inside Do because its rows belong to the UI thread. The
                // expected texts lack the stored trailing \r\n.
                form.Do(() => shown = tab.Field<DataGridView>("dgvMaliceLog").Rows.Cast<DataGridViewRow>()
                    .Select(r => (string)r.Cells["MonitorInfo"].Value).ToList());
                Assert.Equal(new[] { "上架鲜花速递这几个关键词", "鲜花速递这几个关键词点击出现异常，此次我们将为您下架此关键词" }, shown);
            }
            finally
            {
                form.Do(form.Close);
                using (var ta = TableAdapter<MaliceLog>.Open())
                {
                    ta.Delete(Where.Equal("Userid", userid));
                    ta.Delete(Where.Equal("Userid", userid + 90));
                }
            }
        }

        [Fact]
        public void RivalAnalysisListsTheSeedsWordsWithTheRivalsRanksOnce()
        {
            const int userid = 94207;
            UserInfo.userid = userid;
            Ui.EnsureLoggedIn();
            UserInfo.siteurl = Spider.GetUserInfo().url;
            // Earlier rows for the id are deleted so that the second window's history holds
            // exactly the first run's entry.
            new DirectSql().Execute("delete from RivalWordsAnalysis where Userid=" + userid);
            // The keyword tool's words with 玫瑰, and where the rival's ad stands on each.
            var expected = new[] { "情人节玫瑰 左1", "玫瑰花 -", "玫瑰花束 -", "红玫瑰 左1" };
            try
            {
                // There are two windows in turn. The first analyses with an https URL. The second
                // opens the first run's history, then analyses again without the scheme and must
                // still show the four rows once each.
                for (int window = 0; window < 2; window++)
                {
                    CompetitorAnalysis.CompetitorAnalysis tab;
                    var form = Host(() => new CompetitorAnalysis.CompetitorAnalysis(), out tab);
                    // The rows are read from the grid's bound items as keyword and rank pairs,
                    // sorted so that grid order does not matter.
                    Func<List<string>> rows = () => Ui.Read(form, () => tab.Field<DataGridView>("dgvGjcfx").Rows.Cast<DataGridViewRow>()
                        .Select(r => (RivalWordsAnalysis)r.DataBoundItem).Select(r => r.Keywords + " " + r.Rank).OrderBy(r => r).ToList());
                    try
                    {
                        if (window == 1)
                        {
                            // The history entry of the first run shows its saved rows.
                            var history = tab.Field<TreeView>("tvAnalysisOfHistory");
                            UiThread.WaitFor(() => Ui.Read(form, () => history.Nodes.Count) == 1, "the history");
                            form.Do(() =>
                            {
                                history.SelectedNode = history.Nodes[0];
                                // OnDoubleClick is protected, so it is called through reflection
                                // on the selected node's tree to raise DoubleClick as a user
                                // would.
                                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(history, new object[] { EventArgs.Empty });
                            });
                            UiThread.WaitFor(() => rows().SequenceEqual(expected), "the saved rows");
                        }
                        form.Do(() =>
                        {
                            tab.Field<TextBox>("mtxtKeyWord").Text = "玫瑰";
                            // The first time with its scheme, as a user may paste it.
                            tab.Field<TextBox>("mtxtURL").Text = (window == 0 ? "https://" : "") + "www.redrose-rival.com";
                            tab.Field<Button>("mbtnStartAnalysis").PerformClick();
                        });
                        UiThread.WaitFor(() => Ui.Read(form, () => tab.Field<Label>("lbTs").Text) == "关键词分析完成！", "the analysis");
                        // In the second window the same four rows after a rerun show that the
                        // saved rows were replaced rather than added to.
                        Assert.Equal(expected, rows());
                    }
                    finally
                    {
                        // Each window is closed before the next one is made.
                        form.Do(form.Close);
                    }
                }
            }
            finally
            {
                // The analysis rows of the user are deleted even if a window failed.
                new DirectSql().Execute("delete from RivalWordsAnalysis where Userid=" + userid);
            }
        }
    }
}
