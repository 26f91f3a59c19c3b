/*
 * Exercises two tool windows of the main app: the price chart, backed by the local keyword and
 * bid-history tables, and the traffic estimate, backed by the live platform. Each test opens its
 * window on the UI thread, drives private controls found by field name, and reads results back
 * through that thread. The chart test seeds and removes its own rows for one user id. The estimate
 * test compares the grid to a direct spider call made with the form's own settings. Each test
 * closes its window in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Spider;
using BdCore.Core;
using BdCore.Model;
using Xunit;

namespace BaiduHelperV2.Tests
{
    /// <summary>
    /// The main window's tools, each in its own window: the price chart and the traffic estimate.
    /// </summary>
    [Collection("stand-ins")]
    public class ToolsTests
    {
        [Fact]
        public void PriceChartListsAKeywordsBidChangesNewestFirst()
        {
            const int userid = 94501;
            // Set before the window opens, since the keyword box is expected to list exactly this
            // user's two seeded words.
            UserInfo.userid = userid;
            var sql = new DirectSql();
            // Rows left by an earlier aborted run are removed first so they cannot inflate the
            // counts asserted below.
            sql.Execute("delete from WordInfo where Userid=" + userid);
            sql.Execute("delete from AdjustmentHistoryLog where Userid=" + userid);
            using (var adapter = TableAdapter<WordInfo>.Open())
            {
                adapter.InsertBatch(new List<WordInfo>
                {
                    new WordInfo { Userid = userid, winfoid = "81", showword = "鲜花速递", planname = "鲜花-北京", unitname = "鲜花速递" },
                    new WordInfo { Userid = userid, winfoid = "82", showword = "生日蛋糕", planname = "蛋糕-全部地域", unitname = "生日蛋糕" },
                });
            }
            DateTime now = DateTime.Now;
            using (var adapter = TableAdapter<AdjustmentHistoryLog>.Open())
            {
                // Bids for 81 are inserted out of time order (1.00 at -2h, 2.00 now, 1.50 at -1h),
                // so the expected 2.00, 1.50, 1.00 proves the grid sorts by justtime descending,
                // and the row for 82 must be left out.
                adapter.InsertBatch(new List<AdjustmentHistoryLog>
                {
                    new AdjustmentHistoryLog { Userid = userid, winfoid = "81", showword = "鲜花速递", bid = "1.00", justtime = now.AddHours(-2) },
                    new AdjustmentHistoryLog { Userid = userid, winfoid = "81", showword = "鲜花速递", bid = "2.00", justtime = now },
                    new AdjustmentHistoryLog { Userid = userid, winfoid = "81", showword = "鲜花速递", bid = "1.50", justtime = now.AddHours(-1) },
                    new AdjustmentHistoryLog { Userid = userid, winfoid = "82", showword = "生日蛋糕", bid = "3.00", justtime = now },
                });
            }
            var window = UiThread.Show(() => new PriceChart.PriceChart());
            try
            {
                var words = window.Field<ComboBox>("mcbKeyword");
                // The keyword box fills after the window shows, so this polls until both seeded
                // words appear.
                UiThread.WaitFor(() => Ui.Read(window, () => words.Items.Count) == 2, "the user's keywords");
                // The grid is read right after this with no wait, so changing the selection must
                // load the history within the same UI call.
                window.Do(() => words.SelectedValue = "81");
                var bids = Ui.Read(window, () => window.Field<DataGridView>("dgvHistory").Rows.Cast<DataGridViewRow>().Select(r => ((AdjustmentHistoryLog)r.DataBoundItem).bid).ToList());
                Assert.Equal(new[] { "2.00", "1.50", "1.00" }, bids);
                // Three, not four: the row for keyword 82 is not counted.
                Assert.Equal("当前共有【3】条记录！", Ui.Read(window, () => window.Field<Control>("mlbCount").Text));
            }
            finally
            {
                window.Do(window.Close);
                sql.Execute("delete from WordInfo where Userid=" + userid);
                sql.Execute("delete from AdjustmentHistoryLog where Userid=" + userid);
            }
        }

        [Fact]
        public void TrafficEstimateShowsThePlatformsEstimateAndRefusesACommaInAWord()
        {
            // The estimate calls the platform, so a logged-in session is needed.
            Ui.EnsureLoggedIn();
            var window = UiThread.Show(() => new EstimationTool.EstimationTool());
            try
            {
                var grid = window.Field<DataGridView>("dgvWords");
                Func<List<string>> shown = () => Ui.Read(window, () => grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["keyword"].Value + " " + r.Cells["EADClick"].Value + " " + r.Cells["ERanking"].Value).ToList());
                string bid = null, region = null;
                window.Do(() =>
                {
                    // Default bid and region are captured in the same UI call as the click, so the
                    // direct spider call below uses identical parameters.
                    bid = window.Field<NumericUpDown>("numClickMaxBid").Value.ToString();
                    region = window.Field<ComboBox>("mcbPromotionArea").SelectedValue.ToString();
                    window.Field<TextBox>("mtxtWords").Text = "鲜花速递\r\n生日蛋糕";
                    window.Field<Button>("mbtnEstimate").PerformClick();
                });
                UiThread.WaitFor(() => shown().Count == 2, "the estimate");
                // Words go to the spider quoted and comma-joined; each row is formatted as
                // keyword, low~high clicks and low~high rank to match the grid cells.
                var expected = BaiduSpider.GetInstance().GetEstimateList("\"鲜花速递\",\"生日蛋糕\"", bid, region).data
                    .Select(e => e.keyword + " " + e.dayclk_low + "~" + e.dayclk_high + " " + e.rank_low + "~" + e.rank_high);
                Assert.Equal(expected, shown());

                // The refusal's message box is modal on the window's thread.
                window.BeginInvoke(new Action(() =>
                {
                    window.Field<TextBox>("mtxtWords").Text = "鲜花,速递";
                    window.Field<Button>("mbtnEstimate").PerformClick();
                }));
                // Waits for the box, closes it and returns its text; the next line shows that a
                // refused input also clears the two earlier rows.
                Assert.Equal("关键词中不能包含冒号、逗号等特殊符号！", Ui.CloseMessageBox());
                Assert.Empty(shown());
            }
            finally
            {
                // A box left open by a failed assertion would block the close, so any remaining
                // boxes are dismissed first.
                Ui.CloseMessageBoxes();
                window.Do(window.Close);
            }
        }
    }
}
